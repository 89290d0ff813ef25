/*
 * Replaces button and grid column captions with labels from the Societes section of the
 * configuration. The key is COL_ plus the given name, and the current text is kept when
 * Tools.IsValidString rejects the stored value.
 */
using System.Windows.Forms;
using YodaLib;
using SoltiLib;

namespace YodaLib
{
    public static class YodaInit
    {
        static public string GetLabel(string Name, string DefValue)
        {
            string S = CConfigYODA.GetValue("Societes", Name);
            if (!Tools.IsValidString(S))
                S = DefValue;
            return S;
        }
        static public void ChangeButtonText(Button Btn, string Txt)
        {
            Btn.Text = GetLabel("COL_" + Txt, Btn.Text);
        }
        static public void ChangeColText(DataGridViewColumn Col, string Txt)
        {
            Col.HeaderText = GetLabel("COL_" + Txt, Col.HeaderText);
        }
    }
}
