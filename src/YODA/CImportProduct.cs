/*
 * Imports a delimited text file of companies and their contacts into the database through the
 * LibSQL_YODA handle stored by Set, which must be called before LoadFile. LoadFile copies the file
 * to a temporary path and reads it line by line, replacing quotes and vertical tabs with spaces.
 * Each line is parsed twice: CompanyFromText reads company fields and an action text, and
 * ContactFromText reads contact fields further along the same line. Both parsers share the static
 * m_Columns, m_Token and m_ErrorMsg through GetNext, so each parse overwrites the previous one's
 * state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ELMERIA;
using SoltiLib;
using YodaLib;
using System.Threading;

namespace YODA
{
    public static class CImportProduct
    {
		const int MAX_IMPORT = 20000;

		// -----------------------------------------------------------------------
		public static void Set(LibSQL_YODA GSM)
		{
			// LoadFile opens and closes this handle itself, so it only needs to be set once.
			m_GP = GSM;
		}

		// -----------------------------------------------------------------------
		public static void LaunchThread()
		{
			// Each call starts a new thread, and m_Thread keeps only the latest one.
			m_Thread = new Thread(MethodeThread);
			m_Thread.Start();
		}
		// -----------------------------------------------------------------------
		public static void MethodeThread()
		{
			// Subtracts one because LoadFile starts the count at 1. The value is read when the
			// thread runs, so it may already be past the line that launched it.
			MessageBox.Show("Importation de " + (m_LineCount - 1).ToString() + " enregistrements réussie");
		}
		// -----------------------------------------------------------------------
		private static bool IsHeaderProduct(string Line)
		{
			// Both words must appear: "Nom;Famille;Mini" is a header, "Nom;Famille" is not.
			if (!Line.Contains("Famille"))
				return false;
			if (!Line.Contains("Mini"))
				return false;
			return true;
		}
		// -----------------------------------------------------------------------
		private static int InsertCompany(CCompany Obj, string Line)
		{
			// A positive return is treated as failure and reported with the line and the handle's
			// message; the code is returned either way.
			int Ret = m_GP.CreateCompany(Obj);

			if (Ret > 0)
			{
				Local.MsgBox("Erreur sur la ligne " + m_LineCount.ToString() + "\r\n", "Error line\r\n", Line);
				Local.MsgBox(m_GP.ErrorMsg);
				return Ret;
			}
			return Ret;
		}
		// -----------------------------------------------------------------------
		private static string MessageFilter(string Line)
		{
			// Each character becomes a space rather than being removed, so the line length and
			// separator positions do not change.
			Line = Line.Replace("\x0B", " ");
			Line = Line.Replace("'", " ");
			Line = Line.Replace("\"", " ");
			return Line;
		}
		// -----------------------------------------------------------------------
		private static string GetNext(int col)
		{
			// col is a logical field index, and m_Columns maps it to a token position. With
			// Columns [0,1,-1], col 2 gives "". A col beyond the list throws, and the callers
			// catch that as a format error.
			int nCol = m_Columns[col];

			if (nCol == -1)
				return "";
			if (nCol >= m_Token.Length)
				return "";
			return m_Token[nCol];
		}
		/// <summary>
		/// Une ligne est uns societé
		/// </summary>
		/// <param name="Line"></param>
		/// <param name="Num"></param>
		/// <param name="Columns"></param>
		/// <param name="Sep"></param>
		/// <param name="Action"></param>
		/// <returns></returns>
		// -----------------------------------------------------------------------
		public static CCompany CompanyFromText(string Line, int Num, List<int> Columns, char Sep, 
			ref CAction Action)
		{
			m_Columns = Columns;
			CCompany Obj = new CCompany();

			m_Token = Line.Split(Sep);
			if (m_Token.Length == 0)
				return null;
			int i = 0;
			int NbToken = m_Token.Length;
				
			try
			{
				// With Groupe set, logical field 0 is the group and every later field shifts by
				// one.
				if (CConfigYODA.Groupe)
					Obj.Groupe = GetNext(i++);
				Obj.Nom = GetNext(i++);
				Obj.Website = GetNext(i++);
				Obj.activite = GetNext(i++);
				Obj.ca = GetNext(i++);
				Obj.effectif = GetNext(i++);
				Obj.status = GetNext(i++);
				// These two fields are skipped without being read, but they still advance the
				// index.
				i++;//lmIdentity
				i++;//mini
				Obj.adresse = GetNext(i++);
				Obj.cp = GetNext(i++);
				Obj.ville = GetNext(i++);
				Obj.pays = GetNext(i++);
				Obj.documents = GetNext(i++);
				// Returned through the ref parameter. This is logical field 13 (14 with Groupe),
				// so contact fields start right after it.
				Action.texte = GetNext(i++);
			}
			catch
			{
				// i is the logical index reached, but m_Token[i] treats it as a token position.
				m_ErrorMsg = "Format incorrect ligne " + Num.ToString() + " colonne " + i.ToString() + "\r\n";
				if (NbToken > i) 
					m_ErrorMsg += "Champ " + m_Token[i].ToString() + " incorrect\r\n";
				else
					m_ErrorMsg += "Colonne " + i.ToString() + " manquante\r\n";

				m_ErrorMsg = m_ErrorMsg + Line + "\r\n";
				Obj = null;
			}
			return Obj;
		}
		// -----------------------------------------------------------------------
		public static CContact ContactFromText(string Line, int Num, List<int> Columns, char Sep)
		{
			m_Columns = Columns;
			CContact Obj = new CContact();
			m_Token = Line.Split(Sep);
			if (m_Token.Length == 0)
				return null;
			// 14 is the first logical field after the company block; 15 when the group column is
			// present.
			int i = 14;
				
			if (CConfigYODA.Groupe)
				i = 15;
			int NbToken = m_Token.Length;
				
			try
			{
				Obj.nom = GetNext(i++);
				Obj.prenom = GetNext(i++);
				Obj.poste = GetNext(i++);

				// poste is cut to 48, and the phones and lists to 24.
				Obj.poste = Tools.CutString(Obj.poste, 48);

				Obj.mail = GetNext(i++);
				Obj.tel1 = GetNext(i++);
				Obj.tel1 = Tools.CutString(Obj.tel1, 24);
				Obj.tel2 = GetNext(i++);
				Obj.tel2 = Tools.CutString(Obj.tel2, 24);
				Obj.listes = GetNext(i++);
				Obj.listes = Tools.CutString(Obj.listes, 24);
			}
			catch
			{
				m_ErrorMsg = "Format incorrect ligne " + Num.ToString() + " colonne " + i.ToString() + "\r\n";
				if (NbToken > i) 
					m_ErrorMsg += "Champ " + m_Token[i].ToString() + " incorrect\r\n";
				else
					m_ErrorMsg += "Colonne " + i.ToString() + " manquante\r\n";
				m_ErrorMsg = m_ErrorMsg + Line + "\r\n";
				Obj = null;
			}
			return Obj;
		}
		// -----------------------------------------------------------------------
		public static int LoadFile(string Name, List<int> Format, char Separator, bool Header = false)
		{
			int CptErr = 0;
			int Err = 0;
			StreamReader reader = null;
            string CurrentLine = "";
            int CountCompanyExist = 0;
			int ret;

			// Starting at 1 makes the first-line header check apply. The count only advances after
			// a company is stored, so lines that fail to parse are also header-checked.
			m_LineCount = 1;
			if (Format == null)
			{
				Format = new List<int>();
				// The default mapping is identity, so logical field n reads token n, for 30
				// fields.
				for (int i = 0; i < 30; i++)
					Format.Add(i);
			}

			// A positive result aborts before the file is touched.
			ret = m_GP.Open(null);
			if (ret > 0)
				return ret;
                
            try
			{
				string FileTemp = "TEMP/import.txt";

				// Reading goes through an overwritten copy, not the file named by the caller.
				File.Copy(Name, FileTemp, true);

                if (CConfigYODA.ImportCSV_UTF7 == 0)
                    reader = new StreamReader(FileTemp, Encoding.UTF8);
                else
					reader = new StreamReader(FileTemp, Encoding.UTF7);
				// The line shown as column names by F_Import is not imported.
				if (Header)
					SoltiFile.MyReadLine(reader, 13000);

				while (true)
				{
					CurrentLine = SoltiFile.MyReadLine(reader, 13000);

					if (CurrentLine == null)
						break;
					// For a header row, a line containing "Id" triggers a warning, and the row is
					// skipped without advancing the count.
					if (m_LineCount == 1)
					{
						if (IsHeaderProduct(CurrentLine))
						{
							if (CurrentLine.Contains("Id"))
							{
								MessageBox.Show("Les identifiants de la colonne 'Id' sont ignorés");
							}
							continue;
						}
					}
					CurrentLine = MessageFilter(CurrentLine);

					CAction Action = new CAction();
					CCompany NewObj = CompanyFromText(CurrentLine, m_LineCount, Format, Separator, 
						ref Action);

					if (NewObj == null)
					{
						Local.MsgBox("Impossible d'analyser la société\r\n" + m_ErrorMsg);
						// Post-increment means values 0 to 3 pass, so the loop stops on the fifth
						// parse failure.
						if (CptErr++ > 3)
							break;
					}
					if (NewObj != null)
					{
						CContact NewContact;


						// With ImportSocietes at 0, companies are matched by name. An existing
						// company is reused and counted, and the action and contact attach to it.
						if (CConfigYODA.ImportSocietes == 0)
						{
							CCompany CompanyTmp = m_GP.GetCompanyByName(NewObj.Nom);
							if (CompanyTmp == null)
								Err = m_GP.CreateCompany(NewObj);
							else
								CountCompanyExist++;
						}
						else
							Err = m_GP.CreateCompany(NewObj);

						if (Err != 0)
						{
							m_GP.Error();
							Local.MsgBox("Impossible de créer la société\r\n" + CurrentLine);
							break;
						}

						// Re-reading by name is the only way this code obtains the stored
						// company's id.
						NewObj = m_GP.GetCompanyByName(NewObj.Nom);
						Action.id_societe = NewObj.id;
						m_GP.InsertAction(Action);

						if (m_LineCount++ % 500 == 0)
							LaunchThread();

						// Receives the already incremented count, one higher than the company
						// parse got.
						NewContact = ContactFromText(CurrentLine, m_LineCount, Format, Separator);
						if (NewContact != null)
						{
							CCompany CpyTemp = m_GP.GetCompanyByName(NewObj.Nom);
							NewContact.id_societe = CpyTemp.id;
							Err = m_GP.CreateContact(NewContact);
							if (Err != 0)
							{
								m_GP.Error();
								Local.MsgBox("Impossible de créer le contact\r\n" + CurrentLine);
								break;
							}
						}
						else
							Local.MsgBox("Impossible d'analyser le contact\r\n" + m_ErrorMsg);
					}
				}
				reader.Close();
				Err = 0;
			}
			catch (Exception e)
			{
				if (reader != null)
					reader.Close();
				Local.MsgBox("Erreur ", "Error ", e.Message);
				MessageBox.Show(CurrentLine);
				Err = 1;
			}
			m_GP.Close();
			// Undoes the initial 1, giving the number of companies processed.
			m_LineCount--;
			if (Err == 0)
				Local.MsgBox(m_LineCount.ToString() + " lignes importées", 
					m_LineCount.ToString() + "lines imported", "");

			// Shown whether or not the import failed.
			if (CConfigYODA.ImportSocietes == 0)
			{
				MessageBox.Show(CountCompanyExist.ToString() + " contacts sont ajoutés à une enteprise existante");
			}
			return Err;
		}

		//------------------------------GLOBALE -----------------------

		static private LibSQL_YODA m_GP = null;
		static private int m_LineCount = 0;
		static private Thread m_Thread = null;

		static List<int> m_Columns = null;
		static string[] m_Token = null;
		static string m_ErrorMsg = "";
	}
}
