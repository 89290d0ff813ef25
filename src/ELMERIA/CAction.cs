/*
 * Holds an action text tied to a company id and parses it from an 'id;text;company' line.
 */
using System;
using SoltiLib;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ELMERIA
{
    public class CAction
    {
        public int id;
        public int id_societe;
        public string texte = "";

        public CAction(string tx, int ID)
        {
            texte = tx; id_societe = ID;
        }
        public CAction()
        {
        }
        public static CAction FromText(string Line, int ID)
        {
            CAction Action = new CAction();

            // A line with no ';' yields null, exactly three fields fill the action, and any other
            // count returns an empty one with id 0.
            string[] Token = Line.Split(';');
            if (Token.Length == 1) return null; // 1ère ligne = noms de colonne
            if (Token.Length == 3)
            {
                Action.id = SoltiLib.Tools.ConvToInt(Token[0]);
                Action.texte = Token[1];
                // ID 0 takes the company from the third field; any other ID overrides it.
                if (0 == ID) Action.id_societe = SoltiLib.Tools.ConvToInt(Token[2]);
                else Action.id_societe = ID;
            }
            return Action;
        }
    }
}
