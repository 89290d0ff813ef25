/*
 * Provides the database layer for companies, contacts, actions, documents, custom fields,
 * licences, kanban tasks, to-do text, sales, cash and bank operations on top of a SQL base class.
 * Each write builds a SQL string by concatenation, passes most text through FilterApos or SafeText
 * to double apostrophes, and hands the string to the base NonQuery or NonQueryB, whose int result
 * goes back to the caller. The table-creation methods treat a result above zero as an error and
 * show it with the statement. Reads go through GetFromLabelInt, ExecReadLine, ExecuteReader or
 * GetValue and map values to objects by position, so each read order must match its CREATE TABLE
 * column order. The company statements change shape with the static YodaLib.CConfigYODA.Groupe
 * flag, so that flag must hold the same value when the table is created and when it is later read
 * or written.
 */
namespace ELMERIA
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data.Common;

    /// <summary>
    /// Adds table-specific statements to FendatraSQL.LibSQL. The connection, statement execution,
    /// error text and the leading key column from CreateTableBegin all come from that base class.
    /// </summary>
    public class LibSQL_YODA : FendatraSQL.LibSQL
    {

        //-----------------------------
        string FilterApos(string str)
            {
            // Doubles each apostrophe so the value can sit inside a single-quoted SQL literal; for
            // example, l'eau becomes l''eau. A null input throws, because Replace is called on it
            // directly.
            return str.Replace("'", "''");
            }
        //-----------------------------
        string SafeText(string str)
            {
            // Same as FilterApos, but null is first mapped to an empty string. A missing value is
            // therefore stored as '' instead of throwing.
            return (str == null) ? "" : FilterApos(str);
            }
        //-----------------------------

        public bool m_Customized = false;
        //-----------------------------
        public void SetCustomized(bool val)
        {
            this.m_Customized = val;
        }


		/// <summary>
		/// Keeps any connection string the base already holds when it passes IsValidString, so a
		/// second call does not replace it. Only when none is set does it apply connstr, or a Jet
		/// OLE DB default pointing at a local .mdb file when connstr is null.
		/// </summary>
		public void SetYodaConnection(string connstr=null)
		{
			if (FendatraLib.Tools.IsValidString(base.GetConnexionString()))
				return;
			
			if(connstr==null)
				connstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=gsm.mdb";
			base.SetConnexionString(connstr);
		}

		//---table custom pour divers champs-----------------------------------------------
		public int CreateTableCustomYoda()
		{
			// ret stays 0 unless NonQuery reports a failure. A positive value shows the whole
			// statement with the base error text and is returned, which is how CreateTables
			// decides to stop.
			int ret = 0;
			string req = "CREATE TABLE `t_custom` (";
			// CreateTableBegin supplies the leading key column, which GetCustom expects at
			// position 0, before champ0.
			req += base.CreateTableBegin('X') + "," ;
			req += "  `champ0` VARCHAR(255),"; 
			req += "  `champ1` VARCHAR(255),"; 
			req += "  `champ2` VARCHAR(255),"; 
			req += "  `champ3` VARCHAR(255),"; 
			req += "  `champ4` VARCHAR(255),"; 
			req += "  `champ5` VARCHAR(255),"; 
			req += "  `champ6` VARCHAR(255),"; 
			req += "  `champ7` VARCHAR(255),"; 
			req += "  `champ8` VARCHAR(255),"; 
			req += "  `champ9` VARCHAR(255),"; 
			req += "  `champ10` VARCHAR(255),"; 
			req += "  `champ11` VARCHAR(255),"; 
			req += "  `champ12` VARCHAR(255),"; 
			req += "  `champ13` VARCHAR(255),"; 
			req += "  `champ14` VARCHAR(255),"; 
			req += "  `champ15` VARCHAR(255),"; 
			req += "  `champ16` VARCHAR(255),"; 
			req += "  `champ17` VARCHAR(255),"; 
			req += "  `champ18` VARCHAR(255),"; 
			req += "  `champ19` VARCHAR(255),"; 
			// Twenty-one text columns, champ0 to champ20, each up to 255 characters; GetCustom
			// reads them back by position in this order.
			req += "  `champ20` VARCHAR(255));";
			ret = base.NonQuery(req);
			if (ret > 0)
			{
				MessageBox.Show(req+"\n" + base.ErrorMsg);				
			}
			return ret;
		}

		public int InsertCustom(CCustom Cust)
		{
			// The id comes from Cust.id rather than from the table, so the caller chooses the key
			// that GetCustom and UpdateCustom later look up.
			string req = "INSERT into t_custom (id, champ0, champ1, champ2,champ3,champ4,champ5,champ6,champ7,champ8";
            req += ",champ9,champ10,champ11,champ12,champ13,champ14, champ15, champ16";
            req += ",champ17,champ18,champ19,champ20) VALUES("; // +0 champ0 
			// Each of the 21 fields goes through SafeText, so null fields become '' and
			// apostrophes are doubled. The values must follow the same order as the column list
			// above.
			req += Cust.id.ToString() + ",'"+SafeText(Cust.champ0) +"'";
            req += ",'" + SafeText(Cust.champ1) + "'";
			req += ",'"+SafeText(Cust.champ2) +"'";
            req += ",'" + SafeText(Cust.champ3) + "'";
            req += ",'" + SafeText(Cust.champ4) + "'";
            req += ",'" + SafeText(Cust.champ5) + "'";
            req += ",'" + SafeText(Cust.champ6) + "'";
            req += ",'" + SafeText(Cust.champ7) + "'";
            req += ",'" + SafeText(Cust.champ8) + "'";
            req += ",'" + SafeText(Cust.champ9) + "'";

            req += ",'" + SafeText(Cust.champ10) + "'";
            req += ",'" + SafeText(Cust.champ11) + "'";
            req += ",'" + SafeText(Cust.champ12) + "'";
            req += ",'" + SafeText(Cust.champ13) + "'";
            req += ",'" + SafeText(Cust.champ14) + "'";
            req += ",'" + SafeText(Cust.champ15) + "'";
            req += ",'" + SafeText(Cust.champ16) + "'";
            req += ",'" + SafeText(Cust.champ17) + "'";
            req += ",'" + SafeText(Cust.champ18) + "'";
            req += ",'" + SafeText(Cust.champ19) + "'";
            req += ",'" + SafeText(Cust.champ20) + "'";
            req += ");";
			return base.NonQuery(req);

		}

		//---------------------------
		public CCustom GetCustom(int id)
		{
			// Finds the row whose id column equals id. A null row means not found, and the caller
			// gets null.
			object [] Row=	GetFromLabelInt("t_custom", id, "id");
			if(Row==null)	return null;

			// step names the field being read, so the error message can say where the row stopped
			// matching what is expected.
			string step = "OK";
			// Cust starts from CCustom(id). Any field the row does not reach keeps the value that
			// constructor gave it.
			CCustom Cust = new CCustom(id);
			int n = 0;
            try
            {
                // nb is the number of columns in the row, and it decides which of the trailing
                // fields exist.
                int nb = Row.Length;

                step = "ID ";
                // Position 0 holds the id, so champ0 sits at 1 and champN at N+1. Cust.id is
                // replaced here by the stored value.
                Cust.id = FendatraLib.SafeRead.Int(Row[n ++]);
				step = "champ0"; Cust.champ0 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ1"; Cust.champ1 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ2"; Cust.champ2 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ3"; Cust.champ3 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ4"; Cust.champ4 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ5"; Cust.champ5 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ6"; Cust.champ6 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ7"; Cust.champ7 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ8"; Cust.champ8 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ9"; Cust.champ9 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ10"; Cust.champ10 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ11"; Cust.champ11 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ12"; Cust.champ12 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ13"; Cust.champ13 = FendatraLib.SafeRead.String(Row[n++]);
				step = "champ14"; Cust.champ14 = FendatraLib.SafeRead.String(Row[n++]);
                // Rows with fewer columns come from tables made with fewer champ columns, so each
                // later field is read only if its position exists. Example: with nb = 18, champ15
                // is read at 16 and champ16 at 17; then nb > 18 fails, and champ17 to champ20 keep
                // their constructor values.
                if(nb>16)  // older base compatitiblity !
				    { step = "champ15"; Cust.champ15 = FendatraLib.SafeRead.String(Row[n++]); }
                if (nb > 17)
                    { step = "champ16"; Cust.champ16 = FendatraLib.SafeRead.String(Row[n++]); }
                if (nb > 18)
                    { step = "champ17"; Cust.champ17 = FendatraLib.SafeRead.String(Row[n++]); }
                if (nb > 19)
                    { step = "champ18"; Cust.champ18 = FendatraLib.SafeRead.String(Row[n++]); }
                if (nb > 20)
                    { step = "champ19"; Cust.champ19 = FendatraLib.SafeRead.String(Row[n++]); }
                if (nb > 21)
                    { step = "champ20"; Cust.champ20 = FendatraLib.SafeRead.String(Row[n++]); }
            }
            catch
            {
	
				// Any read failure shows the step and the index reached. Control then falls
				// through, so a partly filled object is returned instead of null.
				FendatraLib.Local.MsgBox("Donnée incorrecte paramètre "+step + n.ToString());
			}
			return Cust;
		}

		//--------------------------
		public int UpdateCustom(CCustom Cust)
		{
			// Writes all 21 fields without condition, so the table must have every champ column. A
			// row that does not exist is not created, because an UPDATE with no matching id
			// changes no row.
			string req = "UPDATE t_custom SET "; 
			req+=" champ0='"+SafeText(Cust.champ0)+"'";
			req+=", champ1='"+SafeText(Cust.champ1)+"'";
			req+=", champ2='"+SafeText(Cust.champ2)+"'";
			req+=", champ3='"+SafeText(Cust.champ3)+"'";
			req+=", champ4='"+SafeText(Cust.champ4)+"'";
			req+=", champ5='"+SafeText(Cust.champ5)+"'";
			req+=", champ6='"+SafeText(Cust.champ6)+"'";
			req+=", champ7='"+SafeText(Cust.champ7)+"'";
			req+=", champ8='"+SafeText(Cust.champ8)+"'";
			req+=", champ9='"+SafeText(Cust.champ9)+"'";
			req+=", champ10='"+SafeText(Cust.champ10)+"'";
			req+=", champ11='"+SafeText(Cust.champ11)+"'";
			req+=", champ12='"+SafeText(Cust.champ12)+"'";
			req+=", champ13='"+SafeText(Cust.champ13)+"'";
			req+=", champ14='"+SafeText(Cust.champ14)+"'";
			req+=", champ15='"+SafeText(Cust.champ15)+"'";
            req += ", champ16='" + SafeText(Cust.champ16) + "'";
            req += ", champ17='" + SafeText(Cust.champ17) + "'";
            req += ", champ18='" + SafeText(Cust.champ18) + "'";
            req += ", champ19='" + SafeText(Cust.champ19) + "'";
            req += ", champ20='" + SafeText(Cust.champ20) + "'";
            req += " where id=" + Cust.id.ToString() + ";";
			return base.NonQuery(req);
		}



        //#60 efficacité
        public string RequestCreateTableCompany(char Base = 'X')
        {
            // Returns only the statement text. Base goes to CreateTableBegin: 'X' on the NonQuery
            // path and 'B' on the NonQueryB path.
            string req = "CREATE TABLE `t_societes` (";
            req += base.CreateTableBegin(Base) + ",";

            // The groupe column exists only when the Groupe flag is on. GetCompany and the insert
            // and update builders test the same flag, so turning it on or off after the table
            // exists puts every later column out of step.
            if(YodaLib.CConfigYODA.Groupe)
                req += " `groupe` VARCHAR(64),"; // +1

            req += " `nom` VARCHAR(64) NOT NULL, ";// id+2
            req += " `website` VARCHAR(64), `activite` VARCHAR(128), `ca` VARCHAR(16), `effectif` VARCHAR(16), ";// +3 +4 +5
            req += " `status` VARCHAR(16), "; // +6
            // dernierRV and prochainRV are DATE columns. Writers format them with DateSharpToSQL,
            // and GetCompany converts them with SafeRead.DateTime.
            req += " `dernierRV` DATE, "; // +7
            req += " `prochainRV` DATE, "; // +8
            req += " `adresse` VARCHAR(128) NOT NULL, "; // +9
            req += " `cp` VARCHAR(16), "; // +10
            req += " `ville` VARCHAR(48) NOT NULL, "; // +11
            req += " `Pays` VARCHAR(48), "; // +12
            req += " `documents` VARCHAR(128) NOT NULL, "; // +13

            // Latitude, Longitude and Opened are text columns. The insert stores '0' in each,
            // UpdateCompanyLatLong later fills the first two, and GetCompany reads none of the
            // three.
            req += " `Latitude` VARCHAR(48), "; // +14
            req += " `Longitude` VARCHAR(48), "; // +15
            req += " `Opened` VARCHAR(48));"; // +16
            return req;
        }

        /// <summary>
        /// Sends the 'X' statement through NonQuery. A positive return is treated as failure, shown
        /// together with the statement, and returned so that CreateTables stops.
        /// </summary>
        public int CreateTableCompany()
        {
            string req =RequestCreateTableCompany('X');           
            int ret = base.NonQuery(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
                                
             }
             return ret;
        }

        /// <summary>
        /// Same table, built with the 'B' prefix and sent through NonQueryB instead.
        /// </summary>
        public int CreateTableCompanyB()
        {
            string req = RequestCreateTableCompany('B');            
            int ret = base.NonQueryB(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
               
            }
            return ret;
        }
        
        public string RequestCreateCompany(CCompany Comp)
        {
            // ToStringSQL runs before the cuts, so the widths below apply to its output. The steps
            // that follow write the changed values back into Comp's own fields.
            Comp.ToStringSQL();
            // Fields are cut to the widths of their columns in RequestCreateTableCompany, except
            // cp, which is cut to 8 characters.
            Comp.cp = FendatraLib.Tools.CutString(Comp.cp, 8);
            Comp.Nom = FendatraLib.Tools.CutString(Comp.Nom, 64);
            Comp.ca = FendatraLib.Tools.CutString(Comp.ca, 16);
            Comp.effectif = FendatraLib.Tools.CutString(Comp.effectif, 16);
            Comp.status = FendatraLib.Tools.CutString(Comp.status, 16);
            Comp.Website = FendatraLib.Tools.CutString(Comp.Website, 64);
            Comp.activite = FendatraLib.Tools.CutString(Comp.activite, 128);

            string req = "INSERT into t_societes ";
            req+="(";
            // The groupe column name and its value are added under the same flag test, so the
            // column list and the VALUES list stay in the same order.
            if(YodaLib.CConfigYODA.Groupe)
                req +="groupe,";
            req +=  "nom,website, activite, ca, effectif, status, dernierRV, prochainRV, adresse, cp, ville, pays, documents, Latitude, Longitude, Opened) VALUES("; // +0 nom 
			if(YodaLib.CConfigYODA.Groupe)
	            req+="'"+FilterApos(Comp.Groupe)+"',";  
            // Only Groupe, Nom, adresse and ville go through FilterApos here; the other text is
            // inserted as ToStringSQL left it. FilterApos does not map null, so these four fields
            // need values at this point.
            req+="'"+FilterApos(Comp.Nom)+"'";  
			req+=",'"+Comp.Website +"'";
            req += ",'" + Comp.activite + "'";
            req += ",'" + Comp.ca.ToString() + "'";
			req+=",'"+Comp.effectif.ToString()+"'";
			req+=",'"+Comp.status.ToString()+"'";
			// Both dates are formatted by DateSharpToSQL and quoted like text.
			req+=",'"+FendatraLib.Tools.DateSharpToSQL(Comp.dernierRV)+"'";
			req+=",'"+FendatraLib.Tools.DateSharpToSQL(Comp.prochainRV)+"'";
			req+=",'"+FilterApos(Comp.adresse) +"'";
			req+=",'"+Comp.cp +"'";
			req+=",'"+FilterApos(Comp.ville) +"'";
            req += ",'" + Comp.pays + "'";
            req += ",'" + Comp.documents + "'";
			//Latitude,Longitude,Opened
			req+=",'0'";
			req+=",'0'";
			req+=",'0'";
			req+=");";
			return req;
        }
        //-----------------------------------
        public int CreateCompany(CCompany Comp)
        {
            // Builds the insert, which also cuts Comp's fields, and runs it through NonQuery. No
            // id is given, so GetCompanyID finds the new row later by nom and activite.
            string req= RequestCreateCompany(Comp);
            return base.NonQuery(req);
        }
        //-----------------------------------
        public int CreateCompanyB(CCompany Comp)
        {
            // Same statement, sent through NonQueryB.
            string req = RequestCreateCompany(Comp);
            return base.NonQueryB(req);
        }
        //--------------------------
        public int UpdateSocieteActions(int ID, string Action)
        {
            // GetAction looks up by company id, so ID here is a company, and the company is
            // treated as having a single action row that holds its text.
            CAction act = GetAction(ID); 
            // With no row yet, a new action is inserted, and the insert's NonQuery result is
            // returned.
            if (act == null)
                return InsertAction(new CAction(Action, ID));
            // Otherwise the existing row's text is replaced. This path returns 0 whatever
            // UpdateAction reports.
            act.texte = Action;
            UpdateAction(act);
            return 0;

        }
        //-------------------------
        public int UpdateCompanyLatLong(int ID, double X, double Y)
        {
            // X goes to Latitude and Y to Longitude, matching how GetCompanyCoordinates fills pt.X
            // and pt.Y. double.ToString uses the current culture, so the stored text carries that
            // culture's decimal separator and is read back through ConvToDouble.
            string req = "UPDATE t_societes SET "; 
			req+=" Latitude='"+X.ToString()+"'";
			req+=", Longitude='"+Y.ToString()+"'";
			req+=" where id= "+ID.ToString()+";";
			return base.NonQuery(req);
        }
        //-----------------------------------
        public List<object> RecupCompanyList()
        {
                // Returns whatever ExecuteReader gives for the ID column, ordered so that the
                // lowest id comes first.
                string req="SELECT ID FROM t_societes";
				req+=" ORDER BY ID ASC";

                var res = base.ExecuteReader(req);
                return res;
        }

        public List<object> RecupContactList(int Id)
        {
            // IDs of the contacts linked to one company through id_societe; no order is asked for.
            string req = "SELECT ID FROM t_contacts WHERE id_societe = " + Id.ToString();
            var res = base.ExecuteReader(req);
            return res;
        }

        public List<object> RecupActionList(int Id)
        {
            // IDs of the actions linked to one company through id_societe; as with contacts, no
            // order is asked for.
            string req = "SELECT ID FROM t_actions WHERE id_societe = " + Id.ToString();
            var res = base.ExecuteReader(req);
            return res;
        }


        //-------------------------
        public int UpdateCompany(CCompany Comp)
        {
            // ToStringSQL runs before the id check, so both the update and the insert fallback
            // work from its output.
            Comp.ToStringSQL();

            // An id of 0 means the company has never been stored. After a message box, it is
            // inserted through CreateCompany, and the insert result is returned.
            if (Comp.id == 0)
            {
                MessageBox.Show("Windows error No 345\r\nPlease contact info@vendor.example");
                return CreateCompany(Comp);
            }
            string req = "UPDATE t_societes SET "; 
		
			// groupe is set only under the Groupe flag, matching the table layout. Here it goes
			// through SafeText, so a null Groupe becomes ''.
			if(YodaLib.CConfigYODA.Groupe)
				req += " groupe='" + SafeText(Comp.Groupe) + "',";
				
			// Latitude, Longitude and Opened are not in this SET list, so an update keeps the
			// coordinates saved by UpdateCompanyLatLong.
			req += " nom='"+FilterApos(Comp.Nom)+"'";
			req+=", website='"+Comp.Website +"'";
            req += ", activite='" + Comp.activite + "'";
            req += ", ca = '" + Comp.ca + "'";
			req+=", effectif = '"+Comp.effectif+"'";
			req+=", adresse='"+FilterApos(Comp.adresse) +"'";
			req+=", cp = '"+Comp.cp +"'";
			req+=", ville='"+FilterApos(Comp.ville) +"'";
            req += ", pays='" + Comp.pays + "'";
            req += ", documents='" + Comp.documents + "'";
			req+=", dernierRV='"+FendatraLib.Tools.DateSharpToSQL(Comp.dernierRV)+"'";
			req+=", prochainRV='"+FendatraLib.Tools.DateSharpToSQL(Comp.prochainRV)+"'";
			req+=", status = '"+Comp.status+"'";
			req+=" where id="+Comp.id.ToString() +";";
			return base.NonQuery(req);
        }

        /// <summary>
        /// Matches on both nom and activite, with GetValue asked to be verbose. A null result, or a
        /// value that does not unbox as int, leaves ID at 0, which the caller must read as not
        /// found.
        /// </summary>
        public int GetCompanyID(string Name, string Activity)
        {
            int ID = 0;
            object ret=GetValue("SELECT id FROM t_societes where nom = '" + SafeText(Name) + "' AND activite='" + SafeText(Activity)+"'", true);
            if (ret != null)
            {
                try
                {
                    // The (int) cast needs the boxed value to be exactly an int; any other boxed
                    // type lands in the empty catch.
                    ID = (int)ret;
                }
                catch
                {
                }
            }
            return ID;
        }

        public CAction GetAction(int CompID)
        {
            // Looks up by id_societe, not by the action's own id, so CompID is a company id. When
            // several rows match, the base decides which one comes back.
            object[] Row = GetFromLabelInt("t_actions", CompID, "id_societe");
            if (Row == null) return null;

            CAction Act = new CAction();
            int n = 0;
            try
            {
                int nb = Row.Length;
                // Columns are read in table order: id, then id_societe, then texte.
                Act.id = FendatraLib.SafeRead.Int(Row[n ++]);
                Act.id_societe = FendatraLib.SafeRead.Int(Row[n ++]);
                Act.texte = FendatraLib.SafeRead.String(Row[n ++]);
            }
            catch
            {

                // A failed read shows the index reached, and the partly filled action is still
                // returned.
                FendatraLib.Local.MsgBox("Donnée incorrecte  " +  n.ToString());
            }
            return Act;
        }

        //-------------------------
        public CCompany GetCompany(int ID)
        {
            // Row holds the table's columns in creation order; null means no company has this id.
            object [] Row=	GetFromLabelInt("t_societes", ID, "id");
			if(Row==null) 
					return null;
            string step = "OK";
            CCompany Comp = new CCompany();
			int n=0;
			try
			{
               
				int nb = Row.Length;

				// Position 0 is the id. With the Groupe flag on, groupe follows at 1 and every
				// later field moves up by one.
				step = "ID "; Comp.id = FendatraLib.SafeRead.Int(Row[n ++]);

				//nv version
				if(YodaLib.CConfigYODA.Groupe)
				{
					step = "Groupe "; Comp.Groupe = FendatraLib.SafeRead.StringSQL(Row[n ++]);
				}
				step = "Nom "; Comp.Nom = FendatraLib.SafeRead.StringSQL(Row[n ++]);
				// From Website on, each field is read only while the row still has a column at n,
				// so rows shorter than the current layout leave the rest at CCompany defaults.
				// Example with Groupe off and nb = 3: id at 0, Nom at 1, Website at 2; then n = 3,
				// and activite and everything after it are skipped.
				step = "Website "; if (nb > n) Comp.Website = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "Activite "; if (nb > n) Comp.activite = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "CA "; if (nb > n) Comp.ca = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "Effectif"; if (nb > n) Comp.effectif = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "Statut"; if (nb > n) Comp.status = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                // The two dates go through SafeRead.DateTime. The text fields go through
                // SafeRead.StringSQL, except documents, which uses SafeRead.String.
                step = "Dernier RV"; if (nb > n) Comp.dernierRV = FendatraLib.SafeRead.DateTime(Row[n  ++]);
                step = "Prochain RV"; if (nb > n) Comp.prochainRV = FendatraLib.SafeRead.DateTime(Row[n  ++]);
                step = "Adresse "; if (nb > n) Comp.adresse = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "CP "; if (nb > n) Comp.cp = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "Ville "; if (nb > n) Comp.ville = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                step = "Pays "; if (nb > n) Comp.pays = FendatraLib.SafeRead.StringSQL(Row[n ++]);
                // Reading stops after documents. Latitude and Longitude are fetched separately by
                // GetCompanyCoordinates.
                step = "Document "; if (nb > n) Comp.documents =FendatraLib.SafeRead.String(Row[n ++]);
			
            }
            catch
			{

				// On failure, the message names the field and the index, and the partly filled
				// company is still returned.
				FendatraLib.Local.MsgBox("Donnée incorrecte paramètre "+step + n.ToString());
			}
			return Comp;
        }


		/// <summary>
		/// Returns the stored Latitude as X and Longitude as Y. Any failure, such as a null result,
		/// fewer than two values or text that ConvToDouble cannot handle, is swallowed, leaving the
		/// default point (0, 0) or only X set.
		/// </summary>
		public PointF GetCompanyCoordinates(int ID)
		{
			PointF pt = new PointF();
            List<object> Res = ExecuteReader("SELECT Latitude, Longitude from t_societes WHERE ID =" + ID.ToString());
			try
			{
                // The double is narrowed to float for PointF, so only about seven significant
                // digits survive.
                pt.X = (float)FendatraLib.Tools.ConvToDouble(Res[0]);
                pt.Y = (float)FendatraLib.Tools.ConvToDouble(Res[1]);
                    
			}
		catch
			{}		
			return pt;
		}


        //-----------------------------------
        public CCompany GetCompanyByName(string Name)
        {
            // Apostrophes are doubled before GetFromLabel, and a null Name throws here. The first
            // column of the found row is the id; it is unboxed as int and passed to GetCompany for
            // a full read.
            Name = FilterApos(Name);
            object[] Row = GetFromLabel("t_societes", Name, "nom");
            if (Row == null) return null;
            return GetCompany((int)Row[0]);
        }


        //#168
        //--------------------------
        public int SetStatus(int ID, string NewStatus)
        {
            // Changes only the status column and leaves the rest of the company row as it was.
            // NewStatus goes through SafeText, so null is stored as ''.
            return NonQuery("UPDATE t_societes SET status = '" + SafeText(NewStatus) + "' WHERE id = " + ID.ToString());
        }
		//----------Contacts------------

        private string RequestCreatContact(CContact Cont)
        {
            // FilterSQL is applied through ref to the contact's own nom, prenom, poste and mail
            // fields, so those fields are rewritten before the statement is built. Passing them by
            // ref requires them to be fields, not properties.
            ContactStringSQL(ref Cont.nom, ref Cont.prenom, ref Cont.poste, ref Cont.mail);
            string req = "INSERT into t_contacts (nom, prenom, poste, mail, tel1, tel2, listes, id_societe) VALUES("; // +0 nom 
            // nom, prenom and poste then also go through FilterApos, which throws on null. mail,
            // both phones and listes go through SafeText, which turns null into ''.
            req += "'" + FilterApos(Cont.nom) + "'";
            req += ",'" + FilterApos(Cont.prenom) + "'";
            req += ",'" + FilterApos(Cont.poste) + "'";
            req += ",'" + SafeText(Cont.mail) + "'";
            req += ",'" + SafeText(Cont.tel1) + "'";
            req += ",'" + SafeText(Cont.tel2) + "'";
            req += ",'" + SafeText(Cont.listes) + "'";
            // id_societe is written as a bare number. It links the contact to its company for
            // GetAllContactID, GetCompanyContact and GetFirstContact.
            req += "," + Cont.id_societe.ToString();
            req += ");";
            return req;
        }

        public int InsertContact(CContact Cont)
        {
            // Only forwards to CreateContact, so both names produce the same statement.
            return CreateContact(Cont);
        }
        //----------------------------------
        public int CreateContact(CContact Cont)
        {
            string req= RequestCreatContact(Cont);
            return base.NonQuery(req);
        }

        public int CreateContactB(CContact Cont)
        {
            // Same statement as CreateContact, sent through NonQueryB.
            string req = RequestCreatContact(Cont);
            return base.NonQueryB(req);
        }


        //-----------------------------
        public int UpdateContact(CContact Cont)
        {

           // An id of 0 means the contact is new, so it is inserted instead, and the insert result
           // is returned.
           if (Cont.id == 0) return CreateContact(Cont);
            string req = "UPDATE t_contacts SET "; 
			// Unlike the insert, nom, prenom and poste are not passed through ContactStringSQL
			// here, only through FilterApos.
			req+=" nom = '"+FilterApos(Cont.nom)+"'";
            req += ", prenom = '" + FilterApos(Cont.prenom) + "'";
            req += ", poste = '" + FilterApos(Cont.poste) + "'";
			req+=", mail = '"+SafeText(Cont.mail) +"'";
			req+=", tel1 = '"+SafeText(Cont.tel1) +"'";
			req+=", tel2 = '"+SafeText(Cont.tel2) +"'";
			req+=", listes = '"+SafeText(Cont.listes)+"'";
			req+=", id_societe = '"+Cont.id_societe.ToString() +"'";
			req+=" where id="+Cont.id.ToString() +";";
            return base.NonQuery(req);
        }



	/// <summary>
	/// The column order after the leading CreateTableBegin column must stay as it is, because
	/// GetContact reads nom at 1 through id_societe at 8 by position.
	/// </summary>
	public string  RequestCreateTableContacts()
		{
			string req ="";
			req = "CREATE TABLE `t_contacts` (";
			req += base.CreateTableBegin('X') + "," ;
			req += "  `nom` VARCHAR(48) NOT NULL,"; 
			req += "  `prenom` VARCHAR(48) NOT NULL,"; 
			req += "  `poste` VARCHAR(48) NOT NULL,"; 
			req += "  `mail` VARCHAR(64) NOT NULL,"; 
            req += "  `tel1` VARCHAR(24),";
            req += "  `tel2` VARCHAR(24),";
			req += "  `listes` VARCHAR(24),";
			req += "  `id_societe` INTEGER)";
            return req;
        }

        //-------------------------
        public int CreateTableLicences()
        {
            // Drops any existing t_licences first, so every stored licence is lost. The drop's
            // result is not checked, so a missing table does not stop the create.
            string req = "DROP table t_licences ";
            int ret = (int)base.NonQuery(req);

            req = "CREATE TABLE t_licences (";
            req += base.CreateTableBegin('X') + ",";
            req += "  Code VARCHAR(32),";
            req += "  Options INTEGER ";
            req += ", DateDebut DATE ";
            req += ", DateFin DATE ";
            req += ", idSociete INTEGER ";
            req += ", Serial INTEGER ";
            req += ", Comment VARCHAR(48))";
            
            // Only the create result is returned, and it is not shown in a message box, unlike
            // most of the other table builders.
            int err = base.NonQuery(req);
            return err;
        }

        public int InsertLicence(FendatraLib.Pro.CLicense Licence, DateTime Start, DateTime End)
        {
            // Code, Options, idSociete, Serial and Comment come from the licence, while the two
            // dates come from the arguments. Serial is joined without quotes, so its text form
            // must be a number.
            string req = "INSERT INTO t_licences (Code, Options, DateDebut, DateFin, idSociete, Serial, Comment) VALUES (";
            req += "'" + SafeText(Licence.Code) + "'";
            req += "," + Licence.Options.ToString();
            req += ", '" + FendatraLib.Tools.DateSharpToSQL(Start) + "'";
            req += ", '" + FendatraLib.Tools.DateSharpToSQL(End) + "'";
            req += ", " + Licence.idSociete.ToString();
            req += ", " + Licence.Serial;
            req += ", '" + SafeText(Licence.Comment) + "'"; 
			req +=")";
			return base.NonQuery(req);
        }

        public int UpdateLicence(int id, int options, DateTime dateDebut, DateTime dateFin, int idSociete, int serial, string comment)
        {
            // Rewrites every column except Code for the row with this ID.
            string req = "UPDATE t_licences SET ";
            req += "Options = " + options.ToString();
            req += ", DateDebut='" + FendatraLib.Tools.DateSharpToSQL(dateDebut) + "'";
            req += ", DateFin='" + FendatraLib.Tools.DateSharpToSQL(dateFin) + "'";
            req += ", idSociete=" + idSociete.ToString();
            req += ", Serial=" + serial.ToString();
            req += ", Comment='" + SafeText(comment) + "'";

            req += " WHERE ID = " + id.ToString() + ";";
            return base.NonQuery(req);
        }

        public int DeleteLicence(int id)
        {
            // Deletes the licence by its own ID; no other table is touched.
            string req = "DELETE FROM t_licences WHERE ID=" + id.ToString();
            return base.NonQuery(req);

        }

        //-------------------------
        public void CreateTableKanban()
        {
            
            // Opens the connection itself, drops t_kanban without checking the result, and creates
            // it again. It then closes the connection and only afterwards hands the create result
            // to base.Error.
            string req = "DROP table t_kanban ";
            int Open = base.Open(null);
            int ret = base.NonQuery(req);

            req = "CREATE TABLE t_kanban (";
            req += base.CreateTableBegin('X') + ",";
            // DateCreation, Societe, Tache, Statut and Developpeur follow the leading key column;
            // InsertKanban and UpdateKanban use these same names.
            req += "  DateCreation DATE ";
            req += ", Societe VARCHAR(48) ";
            req += ", Tache VARCHAR(220) ";
            req += ", Statut VARCHAR(48) ";
            req += ", Developpeur VARCHAR(48))";

            int err = base.NonQuery(req);
            base.Close();
            base.Error(err);
        }

        public int InsertKanban(string date, string societe, string tache, string statut, string dev)
        {
            string req = "INSERT INTO t_kanban (DateCreation, Societe, Tache, Statut, Developpeur) VALUES (";
            // The date arrives as text and is parsed by CPeriod.StringToDate, then rewritten by
            // DateSharpToSQL, so it must be in a format StringToDate accepts.
            DateTime day = FendatraLib.CPeriod.StringToDate(date);
            req += "'" + FendatraLib.Tools.DateSharpToSQL(day) + "'";
            req += ", '" + SafeText(societe) + "'";
            req += ", '" + SafeText(tache) + "'";
            req += ", '" + SafeText(statut) + "'";
            req += ", '" + SafeText(dev) + "'";
            req += ")";
            return base.NonQuery(req);
        }

        public int UpdateKanban(int id, string date, string societe, string tache, string statut, string dev)
        {
            string req = "UPDATE t_kanban SET ";
            // Same date handling as InsertKanban. All five data columns of the row with this id
            // are rewritten.
            DateTime day = FendatraLib.CPeriod.StringToDate(date);
            req += "DateCreation = '" + FendatraLib.Tools.DateSharpToSQL(day) + "'";
            req += ", Societe = '" + SafeText(societe) + "'";
            req += ", Tache = '" + SafeText(tache) + "'";
            req += ", Statut = '" + SafeText(statut) + "'";
            req += ", Developpeur = '" + SafeText(dev) + "'";

            req += " WHERE ID = " + id.ToString() + ";";
            return base.NonQuery(req);
        }

        public int DeleteKanban(int id)
        {
            string req = "DELETE FROM t_kanban WHERE id=" + id.ToString();
            return base.NonQuery(req);

        }

		//#39
		//--------------------------
		public int CreateTableContacts()
		{
			// Builds the contacts table through NonQuery; a positive result shows the statement
			// with the error text and is returned, so CreateTables stops.
			string req = RequestCreateTableContacts();
            int ret = base.NonQuery(req);
			if(ret>0)
			{
				MessageBox.Show(req+"\n" + base.ErrorMsg);				
			}

            return ret;
		}



        //-------------------------
        public int CreateTableContactsB()
        {
            string req = RequestCreateTableContacts();
            // Same statement as CreateTableContacts, but sent through NonQueryB, still with the
            // 'X' key prefix.
            int ret = base.NonQueryB (req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }

            return ret;
        }


		public string RequestCreateTableAction(bool SQL=false)
            {
            string req = "";


            // Both CreateTableAction and CreateTableActionB use this statement with the 'X' key
            // prefix, unlike the company and document builders, which pass 'B' on their NonQueryB
            // path.
            req = "CREATE TABLE `t_actions` (";
            req += base.CreateTableBegin('X');
            req += ",";
            req += "  `id_societe` INTEGER,";
            // texte is TEXT, so action text is not cut to any width before insert.
            req += "  `texte` TEXT);";

            return req;
            }

		//-------------
        public int CreateTableAction()
        {
            string req= RequestCreateTableAction();

            int ret = base.NonQuery(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }

            return ret;
        }

		//-------------
		public int CreateTableActionB()
        {
            string req = RequestCreateTableAction();

            int ret = base.NonQueryB(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }

            return ret;
        }
        //-------------------------
        public int UpdateAction(CAction Act)
        {
            // Also rewrites id_societe, so an action can be moved to another company. texte goes
            // through FilterApos and must not be null.
            string req = "UPDATE t_actions SET "; 
			req+=" id_societe = " + Act.id_societe.ToString() ;
			req+=", texte = '"+FilterApos(Act.texte)+"'";
			req+=" WHERE id="+Act.id.ToString();
			return base.NonQuery(req);
        }

        //----------------Actions-------------
        public string RequestInsertAction(CAction Act)
        {
            // id_societe is written as a bare number and texte has its apostrophes doubled; the
            // key is left to the table.
            string req = "INSERT into t_actions (id_societe, texte) VALUES(";				
			req+=Act.id_societe.ToString()+",";
			req += "'" + FilterApos(Act.texte) + "');";
            return req;
        }

		//-----------------
		public int InsertAction(CAction Act)
		{
            string req = RequestInsertAction(Act);
			return base.NonQuery(req);

		}
        //----------------Actions-------------
        public int InsertActionB(CAction Act)
        {
            string req= RequestInsertAction(Act);
            return base.NonQueryB(req);
        }

        public int DeleteAction(int ID)
        {
            string req =  "DELETE FROM t_actions WHERE id=" + ID.ToString();
            return base.NonQuery(req);
        }


		//-----------------------------
		public void ContactStringSQL(ref string FName, ref string LName,ref string Poste, ref string Mail)
		{
			// Applies FilterSQL to each of the four strings through ref, replacing the caller's
			// variables with the filtered text.
			FName = FendatraLib.Tools.FilterSQL(FName);
			LName = FendatraLib.Tools.FilterSQL(LName);
			Poste = FendatraLib.Tools.FilterSQL(Poste);
			Mail = FendatraLib.Tools.FilterSQL(Mail);
		}
		//----------------------------
		public List<CContact> GetAllContactID(int id)
		{
			// Returns null, not an empty list, when the query gives nothing back or finds no
			// contact, so callers must test for null.
			string req ="SELECT ID FROM t_contacts WHERE id_societe = " +id.ToString();
			List<object> Cols = base.ExecuteReader(req);
            if (Cols == null)
                return null;
            if (Cols.Count == 0) return null;
			List<CContact> ContList = new List<CContact>();
			foreach(object c in Cols)
			{
				// Each value is unboxed as int and loaded through GetContact. A contact that
				// GetContact cannot find is added to the list as a null entry.
				int ContactID = (int) c;
				CContact C = GetContact(ContactID);
				ContList.Add(C);
			}
			return ContList;
		}

        //---------------------------
        public CContact GetCompanyContact(int id)
        {
            // Orders by ID, so the contact with the lowest id is the one treated as the company's
            // contact.
            string req = "SELECT ID FROM t_contacts WHERE id_societe = " + id.ToString()+" ORDER by ID ASC";
            List<object> Cols = base.ExecuteReader(req);
            if (Cols == null) return null ;
			if (Cols.Count == 0) return null ;
            int ContactID = (int)Cols[0];
            return GetContact(ContactID);
        }
        //--------------------------
		public CContact GetContact(int ContID)
		{
			// select * returns the key column first, then the columns in
			// RequestCreateTableContacts order; the index reads below rely on that order.
			string req = "select * from t_contacts where id="+ContID.ToString()+";" ;
            List<object> Cols = base.ExecReadLine(req);
            if (Cols == null) 
				return null;
            if (Cols.Count == 0) 
				return null;
			CContact Cont = new CContact();
            // The id is taken from the argument, not from Cols[0].
            Cont.id=ContID;
			Cont.nom =(string) Cols[1];
			Cont.prenom =(string)  Cols[2];
			Cont.poste =(string)  Cols[3];
			Cont.mail =(string)  Cols[4];
			Cont.tel1 =(string)  Cols[5];
			Cont.tel2 =(string)  Cols[6];
			// listes may hold a value that is not a string, such as DBNull for an empty column,
			// and that case is turned into ''.
			if(Cols[7] is string)
				Cont.listes =(string)  Cols[7];
			else
				Cont.listes ="";
			// id_societe is unboxed directly, so it must arrive as a boxed int.
			Cont.id_societe =(int)  Cols[8];
            return Cont;
		}

               public CContact GetFirstContact(int CompID)
               {
                    // Takes GetValue's first id for this company. There is no ORDER BY, so which
                    // contact comes back is up to the database, whereas GetCompanyContact asks for
                    // the lowest id. A value that is not a boxed int ends in the catch, and null
                    // is returned.
                    object ret = GetValue("SELECT id FROM t_contacts WHERE id_societe=" + CompID.ToString(), true);
                    if (ret == null) return null;
                    try
                    {
                        int ID = (int)ret;
                        return GetContact(ID);
                    }
                    catch
                    {
                    }
                    return null;
               }
        //---------------------------------------------


        public int InsertDocument(CDocument MyDoc)
        {
            // Writes name and description through SafeText, without the width cuts that
            // RequestCreateDocument applies.
            string req = "INSERT into t_documents (nom, creation, description) VALUES(";
            req += "'" + SafeText(MyDoc.m_Name) + "',";
            req += "'" + FendatraLib.Tools.DateSharpToSQL(MyDoc.m_Creation) + "',";
            req += "'" + SafeText(MyDoc.m_Description) + "');";
            return base.NonQuery(req);		

       }




        public CDocument GetDocument(int Id)
        {
            // Needs the key plus nom, creation and description. A shorter row, or any failed cast,
            // returns null rather than a partly filled document.
            var Cols = ExecReadLine("SELECT * FROM t_documents WHERE id = " + Id.ToString());
            if (Cols == null) return null;
            if (Cols.Count < 4) return null;

            CDocument Doc = new CDocument();
            try
            {
                Doc.m_ID = (int)Cols[0];
                Doc.m_Name = (string)Cols[1];
                Doc.m_Creation = FendatraLib.SafeRead.DateTime(Cols[2]);
                Doc.m_Description = FendatraLib.Tools.ConvToString(Cols[3]);
             }
            catch
            {
                return null;
            }
            return Doc;
        }




        //-------------
        string RequestCreateDocument(CDocument Doc)
        {
            // ToStringSQL2 prepares the text first. The name is then cut to 45 characters, its
            // column width, and the description to 16.
            Doc.ToStringSQL2();
            Doc.m_Name = FendatraLib.Tools.CutString(Doc.m_Name, 45);
            Doc.m_Description = FendatraLib.Tools.CutString(Doc.m_Description, 16);

            string req = "INSERT into t_documents ";
            req += "(";
            req += "nom, description, creation";
            req += ") VALUES(";
            // Name and description are quoted as ToStringSQL2 left them; this method does no
            // apostrophe doubling of its own.
            req += "'" + Doc.m_Name + "'";
            req += ",'" + Doc.m_Description + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Doc.m_Creation) + "'";
            req += ");";
            return req;
        }
        //-----------------------------------
        public int CreateDocument(CDocument Doc)
        {
            string req = RequestCreateDocument(Doc);
            return base.NonQuery(req);
        }

        public int CreateDocumentB(CDocument Doc)
        {
            string req = RequestCreateDocument(Doc);
            return base.NonQueryB(req);
        }

        //-----------------------
		public int DeleteDocument(int ID)
		{
			string req =  "DELETE FROM t_documents WHERE id=" + ID.ToString();
            return base.NonQuery(req);
		}




        //-
		public string RequestCreateTableDocuments(char Base = 'X')
            {
            // Base goes to CreateTableBegin, so the 'X' and 'B' callers differ only in the key
            // prefix; GetDocument expects nom, creation and description at positions 1 to 3.
            string req = "CREATE TABLE `t_documents` (";
            req += base.CreateTableBegin(Base) + ",";
            req += "  `nom` VARCHAR(45),";
            req += "  `creation` DATE,";
            req += "  `description` VARCHAR(80));";
            return req;
            }

		//-------------
		public int CreateTableDocuments()
		{
			string req = RequestCreateTableDocuments('X');
            int ret= base.NonQuery(req);
			if(ret>0)
			{
				MessageBox.Show(req+"\n" + base.ErrorMsg);				
			}
			return ret;
		}

        //-------------
        public int CreateTableDocumentsB()
        {
            string req = RequestCreateTableDocuments('B');
            int ret = base.NonQueryB(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }
            return ret;
        }
        //---------------------
		public List<object> RecupDocumentList()
		{
                // All document ids, in no requested order.
                string req="SELECT ID FROM t_documents";
                var res = base.ExecuteReader(req);
                return res;
		}

        public int UpdateDocument(CDocument Doc)
        {
            // Only the description changes; name and creation date stay as stored.
            string req = "UPDATE t_documents SET description= '" + SafeText(Doc.m_Description) + "' WHERE id=" + Doc.m_ID.ToString() + ";";
            return base.NonQuery(req);
        }

        //--------------Code Postals------------------

        public int CreateTableCodeZone()
        {
            // t_codezone has no CreateTableBegin key: id holds the zone number and numero the
            // code. Several codes can share one id, and nothing stops the same pair from being
            // stored twice.
            int ret = 0;
            string req = "CREATE TABLE `t_codezone` ";

            req += "(  `id` INTEGER ,";
            req += "  `numero` INTEGER);";
            ret = base.NonQuery(req);
            // After a successful create, the first pair's insert result becomes the return value.
            // A failure in either step shows the base error text.
            if (ret == 0)
			{
				ret = InsertCodeZone(2, 73000); 
			}

            if (ret > 0)
            {
                MessageBox.Show( base.ErrorMsg);
            }
            // The remaining pairs are inserted whatever ret is, and their results are not checked.
            // If the table already existed, these pairs may be added again next to the old rows.
            InsertCodeZone(2, 73100); InsertCodeZone(2, 73120); InsertCodeZone(2, 73121); InsertCodeZone(2, 73130); 
            InsertCodeZone(1, 73150); InsertCodeZone(1, 73151); InsertCodeZone(1, 73152); InsertCodeZone(1, 73153); 
            InsertCodeZone(2, 73160); InsertCodeZone(2, 73200); InsertCodeZone(4, 73210); InsertCodeZone(2, 73220); 
            InsertCodeZone(2, 73260); InsertCodeZone(2, 73270); InsertCodeZone(7, 73300); InsertCodeZone(9, 73320); 
            InsertCodeZone(8, 73321); InsertCodeZone(2, 73370); InsertCodeZone(2, 73400); InsertCodeZone(2, 73420); 
            InsertCodeZone(2, 73440); InsertCodeZone(7, 73450); InsertCodeZone(7, 73480); InsertCodeZone(2, 73490); 
            InsertCodeZone(2, 73500); InsertCodeZone(2, 73530); InsertCodeZone(2, 73550); InsertCodeZone(2, 73570); 
            InsertCodeZone(2, 73571); InsertCodeZone(2, 73590); InsertCodeZone(2, 73600); InsertCodeZone(2, 73620); 
            InsertCodeZone(2, 73640); InsertCodeZone(8, 73660); InsertCodeZone(4, 73700); InsertCodeZone(2, 73710); 
            InsertCodeZone(2, 73790); InsertCodeZone(2, 73800);
            InsertCodeZone(6, 74000); 
            InsertCodeZone(6, 74100); InsertCodeZone(6, 74120); InsertCodeZone(6, 74130); InsertCodeZone(6, 74160); 
            InsertCodeZone(6, 74170); InsertCodeZone(6, 74200); InsertCodeZone(6, 74210); InsertCodeZone(6, 74220); 
            InsertCodeZone(6, 74230); InsertCodeZone(6, 74300); InsertCodeZone(5, 74310); InsertCodeZone(6, 74340); 
            // 74410 is inserted twice with the same id, so it is stored as two rows; GetCodeZone
            // still gets 6 for it.
            InsertCodeZone(6, 74400); InsertCodeZone(6, 74410);  InsertCodeZone(6, 74410); InsertCodeZone(6, 74430);
            InsertCodeZone(6, 74440); InsertCodeZone(6, 74450); InsertCodeZone(6, 74470); InsertCodeZone(6, 74490);
            InsertCodeZone(5, 74500); InsertCodeZone(6, 74550); InsertCodeZone(6, 74700); InsertCodeZone(6, 74800);
            InsertCodeZone(6, 74920); InsertCodeZone(6, 74930); InsertCodeZone(6, 74940); InsertCodeZone(6, 74960);

            return ret;
  		}
		//----------------
		public int InsertCodeZone(int id, int Num)
        {
            string req = "INSERT into t_codezone (id, numero) VALUES(";
            req += id.ToString() + ",";
            req += Num.ToString();
            req += ");";
            // Both values are written as bare integers, and the result is NonQuery's.
            return base.NonQuery(req);
        }

		//--------------------
		public int GetCodeZone(string CodePostal, bool Verbose)
		{
			int Num;
			// Text that int.TryParse rejects, including null and empty, returns 0 before any
			// query. Example: "73150" parses to 73150, the query finds id 1 in the seeded rows,
			// and 1 is returned.
			if(!int.TryParse(CodePostal, out Num))
				return 0;
			object ret = GetValue("SELECT id FROM t_codezone WHERE numero="+Num.ToString(), Verbose);
			// GetValue's result is taken directly when it is an int, or converted when it is text;
			// null or any other type gives 0, so 0 also means not found.
			if(ret is int)
				return (int) ret;
			if(ret is string)
				return System.Convert.ToInt32(ret);
			
			return 0;
		}




        //----------------

        //------------------------
        public List<string> GetTableCompanyColumns()
        {
            // Lists column names in GetCompany's read order, starting with groupe only under the
            // Groupe flag. It leaves out Latitude, Longitude and Opened, and ends with actions,
            // which t_societes does not define.
            List<string> Cols = new List<string>();
            if(YodaLib.CConfigYODA.Groupe)
                  Cols.Add("groupe");
               Cols.Add("nom");
           Cols.Add("website");
            Cols.Add("activite");
            Cols.Add("ca");
            Cols.Add("effectif");
            Cols.Add("status");
            Cols.Add("dernierRV");
            Cols.Add("prochainRV");
            Cols.Add("adresse");
            Cols.Add("cp");
            Cols.Add("ville");
            Cols.Add("pays");
            Cols.Add("documents");
            Cols.Add("actions");
            return Cols;
        }
        //---------------
        public List<string> GetTableContactsColumns()
        {
            // The contact columns after the key, in the same order as the table and as
            // GetContact's reads.
            List<string> Cols = new List<string>();
            Cols.Add("nom");
            Cols.Add("prenom");
            Cols.Add("poste");
            Cols.Add("mail");
            Cols.Add("tel1");
            Cols.Add("tel2");
            Cols.Add("listes");

            return Cols;
        }
        //----------------physcalisé
        public int CreateTableToDo()
        {
        // id is a plain INTEGER with no CreateTableBegin key, so InsertToDo must be given the id,
        // and lookups match on that caller-chosen value.
        int ret = 0;
            string req = "CREATE TABLE `t_todo` ";
            req += "(  `id` INTEGER, ";
		
			req+="`texte` TEXT);";

            ret = base.NonQuery(req);
        if (ret > 0)
        {
            MessageBox.Show(req+"\n" + base.ErrorMsg);
        }
        return ret;
        }
    //--------
    public int InsertToDo(int id, string Text)

        {
            string req = "INSERT into t_todo (id, texte) ";
            req += "VALUES(";
            req += id.ToString();
			// The text goes through SafeText, so null is stored as ''.
			req+=",'"+SafeText(Text)+"'";
            req += ");";
            return base.NonQuery(req);
        }

        //------------
        public int UpdateToDo(int id, string Text)
        {
            // Uses FilterApos, so unlike InsertToDo, a null Text throws here.
            string req = "UPDATE t_todo SET texte= '" + FilterApos(Text) + "' WHERE id=" + id.ToString() + ";";
            return base.NonQuery(req);
        }

        //--------
        public string GetToDo(int ID)
        {
            string req = "";
            string rep = "";

            // Returns null when there is no row. Otherwise it returns column 1, the texte column,
            // unboxed as string.
            req = "select * from t_todo where id=" + ID.ToString() + ";";
            var Cols = ExecReadLine(req);

            if (Cols == null)
            {
                return null;
            }
            if (Cols.Count == 0)
            {
                return null;
            }
            rep = (string)Cols[1];
            return rep;
        }

    //-----------------------------
    //----------------physical
    string RequestCreateTableVentes(char Base = 'X')
        {
            // Columns after the key are id_societe, type, devis, debut, fin, estimation, montant,
            // reel and commentaire. GetVente reads indices 1 to 9 in that order, and the three
            // amounts are DOUBLE.
            string req = "CREATE TABLE t_ventes (";
            req += base.CreateTableBegin(Base) + ",";
            req += " id_societe INTEGER , type VARCHAR(32), devis DATE, debut DATE, fin DATE, estimation DOUBLE, montant DOUBLE, reel DOUBLE, commentaire TEXT);";
            return req;
        }

    public int CreateTableVentes()
    {
		// Uses the default 'X' prefix and NonQuery; CreateTableVentesB passes 'B' and uses
		// NonQueryB.
		string req = RequestCreateTableVentes();
            int ret = base.NonQuery(req);
		if(ret>0)
		{
			MessageBox.Show(req+"\n" + base.ErrorMsg);				
		}
        return ret;
    }

        //-----------------------
        public int CreateTableVentesB()
        {
            string req = RequestCreateTableVentes('B');
            int ret = base.NonQueryB(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }
            return ret;
        }
        //--------
        string RequestCreateVente(CVente Vente)
        {
            // ToStringSQL2 runs first, then type is cut to its 32-character column width.
            Vente.ToStringSQL2();
            Vente.typ = FendatraLib.Tools.CutString(Vente.typ, 32);

            string req = "INSERT into t_ventes ";
            req += "(";
            req += "id_societe, type, devis, debut, fin, estimation, montant, reel, commentaire) VALUES(";
            req += "'" + Vente.societe.ToString() + "'";
            req += ",'" + Vente.typ + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Vente.Devis) + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Vente.Debut) + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Vente.Fin) + "'";
            // Amounts are formatted by DecimalToSQL and left unquoted, as numeric literals.
            req += "," + FendatraLib.Tools.DecimalToSQL(Vente.estimation);
            req += "," + FendatraLib.Tools.DecimalToSQL(Vente.montant);
            req += "," + FendatraLib.Tools.DecimalToSQL(Vente.reel);
            req += ",'" + SafeText(Vente.commentaire) + "'";
            req += ");";
            return req;
        }
        //----------------
        public int InsertVenteB(CVente Vente)
        {
            // Insert path through NonQueryB only; InsertVente2 covers the NonQuery path.
            string req =RequestCreateVente(Vente);
            return base.NonQueryB(req);

        }
     //-------------------------
        public int CreateTableCash()
        {
            int ret = 0;
            string req = "CREATE TABLE t_cash ( ";
         
            req += base.CreateTableBegin('X') + ", ";
            // Columns after the key are id_societe, famille, reference, PUV, quantite and jour,
            // the order InsertCash writes.
            req += "id_societe INTEGER , famille VARCHAR(64), reference VARCHAR(64), PUV DOUBLE, quantite DOUBLE, jour DATE);";

            ret = base.NonQuery(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }
            return ret;
        }




        //----------------------------------
        public List<object> RecupVenteList(int CompanyID)
        {
            // Ids of the sales linked to one company, in no requested order.
            string req = "SELECT ID FROM t_ventes WHERE id_societe =" + CompanyID.ToString();
            var res = base.ExecuteReader(req);
            return res;
        }




        public int InsertVente2(int Societe, string Type , DateTime Devis , DateTime Begin , DateTime End, decimal Estim, 
            decimal Value, decimal Reel , string Commentaire="")
        {
            // Takes each column as a separate argument instead of a CVente. commentaire defaults
            // to an empty string, and the text goes through SafeText.
            string req = "INSERT into t_ventes (id_societe, type, devis, debut, fin, estimation, montant, reel, commentaire) ";
            req += "VALUES(" + Societe.ToString();
            req += ",'" + SafeText(Type) + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Devis) + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Begin) + "'";
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(End) + "'";
            req += "," + FendatraLib.Tools.DecimalToSQL(Estim);
            req += "," + FendatraLib.Tools.DecimalToSQL(Value);
            req += "," + FendatraLib.Tools.DecimalToSQL(Reel);
            req += ",'" + SafeText(Commentaire) + "'";
            req += ");";
            return base.NonQuery(req);		
        }



        public int UpdateVente2(int ID, string Type, DateTime Devis, DateTime Begin, DateTime End, decimal Offer,
            decimal Value, decimal Reel, string Commentaire="")
        {

            // Offer is stored in the estimation column. Every column except id_societe is
            // rewritten.
            string req = "UPDATE t_ventes SET ";
            req += "type = '" + SafeText(Type) + "'";
            req += ", devis = '" + FendatraLib.Tools.DateSharpToSQL(Devis) + "'";
            req += ", debut = '" + FendatraLib.Tools.DateSharpToSQL(Begin) + "'";
            req += ", fin = '" + FendatraLib.Tools.DateSharpToSQL(End) + "'";
            req += ", estimation = " + FendatraLib.Tools.DecimalToSQL(Offer);
            req += ", montant = " + FendatraLib.Tools.DecimalToSQL(Value);
            req += ", reel = " + FendatraLib.Tools.DecimalToSQL(Reel); ;
            req += ", commentaire = '" + SafeText(Commentaire) + "'"; ;
            req += " WHERE id = " + ID.ToString();
            return base.NonQuery(req);		
        }


        public int UpdateVenteComment(int ID, string Commentaire="")
        {
            // Changes only commentaire. An omitted argument stores '' and so clears any earlier
            // comment.
            string req = "UPDATE t_ventes SET ";
            req += " commentaire = '" + SafeText(Commentaire) + "'";
            req += " WHERE id = " + ID.ToString();
            return base.NonQuery(req);
        }

        public int CloseVente(int ID)
        {
            // reel = montant copies the amount inside the database for this row. fin becomes the
            // current local date and time, as DateSharpToSQL formats it.
            string req = "UPDATE t_ventes SET ";
            req += "reel = montant";
            req += ", fin = '" + FendatraLib.Tools.DateSharpToSQL(DateTime.Now) + "'";
            req += " WHERE id = " + ID.ToString();
            return base.NonQuery(req);
        }




        public CVente GetVente(int ID)
        {
            // select * gives the key first, then the columns in RequestCreateTableVentes order.
            // The id is taken from the argument.
            string req = "select * from t_ventes where id=" + ID.ToString() + ";";
            var Cols = ExecReadLine(req);
            if (Cols == null) return null;
            if (Cols.Count == 0) return null;
            CVente Vente = new CVente();
            Vente.id = ID;
            // Values are taken by position; societe and typ are unboxed directly, so they must
            // arrive as int and string.
            Vente.societe = (int)Cols[1];
            Vente.typ = (string)Cols[2];
            Vente.Devis = FendatraLib.SafeRead.DateTime(Cols[3]);
            Vente.Debut = FendatraLib.SafeRead.DateTime(Cols[4]);
            Vente.Fin = FendatraLib.SafeRead.DateTime(Cols[5]);

            // A DOUBLE column arrives as a boxed double, and unboxing must name that exact type.
            // Each amount is therefore unboxed as double and then converted to decimal;
            // (decimal)Cols[6] would throw.
            Vente.estimation = (decimal)(double)Cols[6];
            Vente.montant = (decimal)(double)Cols[7];
            Vente.reel = (decimal)(double)Cols[8];
            Vente.commentaire = (string)Cols[9];
            return Vente;
        }


        public int InsertCash( int Societe, string Famille, string Reference, decimal PUV, decimal Qty,
         DateTime Day)
        {
            // PUV and quantite go through DecimalToSQL unquoted, while jour is formatted by
            // DateSharpToSQL and quoted.
            string req = "INSERT into t_cash (id_societe, famille, reference, PUV, quantite, jour) ";
            req += "VALUES(" + Societe.ToString();
            req += ",'" + SafeText(Famille) + "'";
            req += ",'" + SafeText(Reference) + "'";
            req += "," + FendatraLib.Tools.DecimalToSQL(PUV);
            req += "," + FendatraLib.Tools.DecimalToSQL(Qty);
            req += ",'" + FendatraLib.Tools.DateSharpToSQL(Day) + "'";
            req += ");";
            return base.NonQuery(req);
        }



        //--------------------------------------
        public int CreateTables()
        {
            // Opens the connection, then creates the six main tables in order, each only if the
            // one before returned 0.
            int ret = 0;
            base.Open(null);

            ret = CreateTableCompany();
            // A positive result from the company table returns at once. A negative one skips the
            // later creates through the == 0 tests and is returned at the end; for example, -1
            // from the company table gives -1 with nothing else created.
            if (ret > 0) return ret;
            if (ret == 0) ret = CreateTableContacts();
            if (ret == 0) ret = CreateTableDocuments();
            if (ret == 0) ret = CreateTableAction();
            if (ret == 0) ret = CreateTableCustomYoda();
            if (ret == 0) ret = CreateTableVentes();
            return ret;
        }

        //-----------------
        public int CreateSqlTables()
        {
            // Builds a separate layout with an explicit AUTO_INCREMENT id and primary key for
            // t_societes and t_contacts. This t_societes differs from RequestCreateTableCompany,
            // both in its columns and in their widths.
            int ret = 0;

            string req = "CREATE TABLE t_societes (";
            req += "  id INT NOT NULL AUTO_INCREMENT,";
            req += "  nom VARCHAR(45) NOT NULL,";
            req += "  website VARCHAR(64) NOT NULL, activite VARCHAR(64), ca VARCHAR(16), effectif VARCHAR(16),";
            req += "  status VARCHAR(16),";
            req += "  dernierRV DATE,";
            req += "  prochainRV DATE,";
            req += "  adresse VARCHAR(64) NOT NULL,";
            req += " cp VARCHAR(8),";
            req += "  ville VARCHAR(64) NOT NULL,";
            req += "  pays VARCHAR(64) NOT NULL,";
            req += "  documents VARCHAR(128) NOT NULL,";
            req += "  PRIMARY KEY (id));";

            ret = base.NonQuery(req);
            // A failure on t_societes returns before t_contacts is tried.
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
                return ret;
            }

            req = "CREATE TABLE t_contacts (";
            req += "  `id` INT NOT NULL AUTO_INCREMENT,";
            req += "  `nom` VARCHAR(45) NOT NULL,";
            req += "  `prenom` VARCHAR(45) NOT NULL,";
            req += "  `poste` VARCHAR(45) NOT NULL,";
            req += "  `mail` VARCHAR(64) NOT NULL,";
            req += "  `tel1` VARCHAR(24),";
            req += "  `tel2` VARCHAR(24),";
            req += "  `listes` VARCHAR(24),";
            req += "  `id_societe` INTEGER,";
            req += "  PRIMARY KEY (id));";
            ret = base.NonQuery(req);
            if (ret > 0)
            {
                MessageBox.Show(req+"\n" + base.ErrorMsg);
            }
            return ret;
        }

        //--
        public int InsertBank(string table, YodaLib.CSale v)
        {
            // table is joined into the statement as given, so it must name a table with
            // CreateBank's layout: t_bank or t_expenses here. v.date is text parsed by
            // CPeriod.StringToDate.
            string req = "INSERT INTO " + table + " (jour, montant, societe, vente, payzen) VALUES (";
            DateTime day = FendatraLib.CPeriod.StringToDate(v.date);
            req += "'" + FendatraLib.Tools.DateSharpToSQL(day) + "'";
            req += ", " + FendatraLib.Tools.DecimalToSQL(v.montant);
            req += ", '" + SafeText(v.company) + "'";
            req += ", '" + SafeText(v.vente) + "'";
            req += ", '" + SafeText(v.payzen) + "'";
            req += ")";
            return base.NonQuery(req);
        }

        public int InsertSaleBank(YodaLib.CSale v)
        {
            // Sales go to t_bank and expenses to t_expenses; both share InsertBank and
            // CreateBank's layout.
            return InsertBank("t_bank", v);

        }
        public int InsertExpenseBank(YodaLib.CSale v)
        {
            return InsertBank("t_expenses", v);
        }

        //Credit Account
        public YodaLib.CSale GetOperation(string req)
        {
            // Runs the caller's full query and maps the returned values by position to
            // CreateBank's layout: key, jour, montant, societe, vente, then payzen. A null result
            // or no values give null.
            var Cols = ExecuteReader(req);
            if (Cols == null)
                return null;
            if (Cols.Count == 0)
                return null;
            YodaLib.CSale v = new YodaLib.CSale();
            v.id = (int)Cols[0];
            v.date = Cols[1].ToString();
            v.montant = FendatraLib.Tools.ConvToDecimal(Cols[2]);
            v.company = (string)Cols[3];
            v.vente = (string)Cols[4];
            // facture and statut are not stored in these tables, so this method sets both to "0".
            v.facture = "0";
            v.statut = "0";
            // payzen is read only when a sixth value exists; a result without it leaves payzen at
            // its CSale default.
            if (Cols.Count > 5)
                v.payzen = FendatraLib.Tools.ConvToString(Cols[5]);

            return v;
        }


        //------
        public YodaLib.CSale GetSaleBank(string sdate, string company)
        {
            // The window runs from the parsed day to exactly 24 hours later. BETWEEN includes both
            // ends, so a row dated on the following day also matches.
            DateTime day = FendatraLib.CPeriod.StringToDate(sdate);
            DateTime endday = day + new TimeSpan(24, 0, 0);

            string req = "SELECT * from t_bank WHERE (societe = '" + SafeText(company) + "') AND ";
            req += " jour " + IntervalDate(day , endday);
            return GetOperation(req);

        }

        public YodaLib.CSale GetSaleBankByID(int ID)
        {
            // Looks up one bank operation by its key, with the same column mapping as GetSaleBank.
            string req = "SELECT * from t_bank WHERE ID = " +ID.ToString();
            return GetOperation(req);
        }



        //---------------------------
        string IntervalDate(  DateTime date1 , DateTime date2)
        {
            // Both dates are cut to yyyy-MM-dd, so their time part is dropped. MySQL connections
            // get quoted strings; other connections get #...# delimiters, which the Jet/Access SQL
            // dialect uses for date literals.
            string ret = " BETWEEN ";
            string strdate1 = date1.ToString("yyyy-MM-dd");
            string strdate2 = date2.ToString("yyyy-MM-dd");
            if(base.GetConnexionMySQL())
                    ret += "'" + strdate1 + "' AND '" + strdate2 + "'";
            else
                    ret += "#" + strdate1 + "# AND #" + strdate2 + "#";
    
            return ret;
        }

        //Debit Account
        public YodaLib.CSale GetExpenseBank(string sdate, string company)
        {
            // Same window as GetSaleBank, applied to t_expenses.
            DateTime day = FendatraLib.CPeriod.StringToDate(sdate);
            DateTime endday = day + new TimeSpan(24, 0, 0);

            string req = "SELECT * from t_expenses WHERE (societe = '" + SafeText(company) + "') ";
            req += " AND jour " + IntervalDate(day, endday);
            return GetOperation(req);

        }
        public int UpdateSaleBank(YodaLib.CSale sale)
        {
            // Rewrites every data column of the row whose ID is sale.id; the date is parsed from
            // text the same way InsertBank does it.
            string req = "UPDATE t_bank SET ";
            DateTime day = FendatraLib.CPeriod.StringToDate(sale.date);
            req += "jour = '" + FendatraLib.Tools.DateSharpToSQL(day) + "'";
            req += ", montant = " + FendatraLib.Tools.DecimalToSQL(sale.montant);
            req += ", societe = '" + SafeText(sale.company) + "'";
            req += ", vente = '" + SafeText(sale.vente) + "'";
            req += ", payzen = '" + SafeText(sale.payzen) + "'";

            req += " WHERE ID = " + sale.id.ToString() + ";";
            return base.NonQuery(req);
        }

        //-------------------------
        public int CreateBank(string table)
        {
            // Opens the connection and drops the named table without checking the result, so
            // existing rows are lost. It then recreates the table with jour, montant, societe,
            // vente and payzen after the key, returns only the create result, and leaves the
            // connection open for the caller to close.
            string req = "DROP table " + table;
            int Open = base.Open(null);

            int ret = base.NonQuery(req);

            req = "CREATE TABLE " + table + " (";
            req += base.CreateTableBegin('X') + ",";
            req += "  jour DATE ";
            req += ", montant DOUBLE ";
            req += ", societe VARCHAR(220) ";
            req += ", vente VARCHAR(48) ";
            req += ", payzen VARCHAR(48))";

            return base.NonQuery(req);
        }

        public void CreateBankCredit()
        {
            // Passes the result to base.Error before closing, the reverse of the order
            // CreateTableKanban uses.
            int err = CreateBank("t_bank");
            base.Error(err);
            base.Close();
        }



        public void CreateBankExpenses()
        {
            // Same sequence as CreateBankCredit, for the t_expenses table.
            int err = CreateBank("t_expenses");
            base.Error(err);
            base.Close();
        }








    } // class
} // namespace
