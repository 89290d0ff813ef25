using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;
using SoltiDoc;
using YodaLib;

namespace YODA
{
    /// <summary>
    /// New document of the Exchanges tab: a model of the DOC folder is copied for the company,
    /// its §TAG§ fields filled from the company and the contact, recorded in t_documents and
    /// opened. Models are the files of DOC that are not documents (a document name starts with
    /// its number, see CExcelDoc.GetNextDocumentName).
    /// </summary>
    public class F_DocumentChoice : System.Windows.Forms.Form
    {
        private const string DIR_DOC = "DOC";

        private CCompany m_Company = null;
        private CDocData m_Data = null;
        private CConfigYODA.Custom m_Format = CConfigYODA.Custom.NONE;

        private ListBox listBoxModels;
        private TextBox textBoxName;
        private CheckBox checkBoxSale;
        private Button buttonCreate;
        private Button buttonCancel;

        public F_DocumentChoice()
        {
            Text = "Nouveau document";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 330);

            Label labelModel = new Label { Text = "Modèle", Location = new Point(12, 12), AutoSize = true };
            listBoxModels = new ListBox { Location = new Point(12, 32), Size = new Size(336, 180), Sorted = true };
            listBoxModels.SelectedIndexChanged += listBoxModels_SelectedIndexChanged;
            listBoxModels.DoubleClick += buttonCreate_Click;

            Label labelName = new Label { Text = "Nom du document", Location = new Point(12, 222), AutoSize = true };
            textBoxName = new TextBox { Location = new Point(12, 242), Size = new Size(336, 22) };
            checkBoxSale = new CheckBox { Text = "Créer ensuite une vente", Location = new Point(12, 270), AutoSize = true };

            buttonCreate = new Button { Text = "Créer", Location = new Point(192, 296), Size = new Size(75, 26) };
            buttonCreate.Click += buttonCreate_Click;
            buttonCancel = new Button { Text = "Annuler", Location = new Point(273, 296), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { labelModel, listBoxModels, labelName, textBoxName, checkBoxSale, buttonCreate, buttonCancel });
            AcceptButton = buttonCreate;
            CancelButton = buttonCancel;
        }

        /// <summary>The company and contact of the new document; lists the models.</summary>
        public void Set(CCompany comp, CDocData data)
        {
            m_Company = comp;
            m_Data = data;

            listBoxModels.Items.Clear();
            Regex Document = new Regex(@"^\d{10,}_");
            foreach (string FilePath in Directory.GetFiles(CExcelDoc.MyPath2(DIR_DOC)))
            {
                string Name = Path.GetFileName(FilePath);
                if (!Document.IsMatch(Name))
                    listBoxModels.Items.Add(Name);
            }
        }

        /// <summary>
        /// Standard installations put the company name in the document names; customised ones,
        /// which come with their own models, name documents after the model only.
        /// </summary>
        public void SetFileNameFormat(CConfigYODA.Custom c)
        {
            m_Format = c;
        }

        /// <summary>True when the document was created with "Créer ensuite une vente" ticked.</summary>
        public bool NewSale()
        {
            return DialogResult == DialogResult.OK && checkBoxSale.Checked;
        }

        /// <summary>Records a new document of the DOC folder in t_documents.</summary>
        public void SaveDocument(string file)
        {
            LibSQL_YODA GP = new LibSQL_YODA();
            GP.Open();
            int Err = GP.InsertDocument(new CDocument(file, ""));
            GP.Close();
            GP.Error(Err);
        }

        /// <summary>
        /// Creates the company's document from model (a file of the DOC folder), named with the
        /// typed name or else the model's, records it and opens it. Errors are shown.
        /// </summary>
        public void CreateDoc(string model)
        {
            string DocPath = CExcelDoc.MyPath2(DIR_DOC);
            string Src = DocPath + model;
            if (!File.Exists(Src))
            {
                Local.MsgBox("Modèle introuvable : ", "Model not found: ", Src);
                return;
            }

            string Ext = Path.GetExtension(model);
            string Title = textBoxName.Text.Trim();
            if (Title.Length == 0)
                Title = Path.GetFileNameWithoutExtension(model);
            string Company = (m_Format == CConfigYODA.Custom.NONE) ? m_Company.Nom : null;
            string Name = CExcelDoc.GetNextDocumentName(Title + Ext, m_Company.id, Company);
            string Dst = DocPath + Name;

            int Err;
            switch (Ext.ToLower())
            {
                case ".xlsx":
                    Err = BuildExcel(Src, Dst, Tags(m_Company, m_Data, Name));
                    break;
                case ".docx":
                case ".doc":
                    Err = BuildWord(Src, Dst, Tags(m_Company, m_Data, Name));
                    break;
                case ".msg":
                    Err = BuildOutlook2(m_Company, Src, DocPath, Name, true, m_Data);
                    break;
                case ".txt":
                    Err = BuildText(Src, Dst, Tags(m_Company, m_Data, Name));
                    break;
                default:
                    // Excel 97 workbooks and other files are copied as they are.
                    Err = BuildText(Src, Dst, null);
                    break;
            }
            if (Err != 0)
                return;

            SaveDocument(Name);
            DialogResult = DialogResult.OK;
            // Outlook shows the mail itself.
            if (Ext.ToLower() != ".msg")
                FendatraProcess.Start(Dst, null);
        }

        /// <summary>
        /// Makes the Outlook mail docName in path from the model .msg (Outlook automation, late
        /// bound): §TAG§ fields filled, addressed to data.Mail, saved, and shown when display is
        /// true. Returns 0, or 1 after showing the error.
        /// </summary>
        public static int BuildOutlook2(CCompany comp, string model, string path, string docName, bool display, CDocData data)
        {
            try
            {
                List<KeyValuePair<string, string>> T = Tags(comp, data, docName);
                object App = SoltiCom.Create("Outlook.Application");
                object Mail = SoltiCom.Call(App, "CreateItemFromTemplate", model);
                if (!string.IsNullOrEmpty(data.Mail))
                    SoltiCom.Set(Mail, "To", data.Mail);
                SoltiCom.Set(Mail, "Subject", ReplaceTags((string)SoltiCom.Get(Mail, "Subject"), T, false));
                SoltiCom.Set(Mail, "HTMLBody", ReplaceTags((string)SoltiCom.Get(Mail, "HTMLBody"), T, true));
                SoltiCom.Call(Mail, "SaveAs", path + docName, 3); // 3 = olMSG
                if (display)
                    SoltiCom.Call(Mail, "Display", false);
            }
            catch (Exception Ex)
            {
                Local.MsgBox("Impossible de créer le mail ", "Cannot create the mail ", path + docName + "\r\n" + SoltiCom.Error(Ex));
                return 1;
            }
            return 0;
        }

        private static int BuildExcel(string src, string dst, List<KeyValuePair<string, string>> tags)
        {
            CExcelDoc Doc = new CExcelDoc();
            if (Doc.OpenExcelDocument(src) != 0)
            {
                Local.MsgBox("Erreur sur ", "Error on ", src);
                return 1;
            }
            int Err = 0;
            foreach (KeyValuePair<string, string> T in tags)
                Err += Doc.Replace2(T.Key, T.Value, false);
            Err += Doc.SaveAs(dst);
            Doc.CloseExcelDocument(false);
            return Err;
        }

        /// <summary>Word document through Word automation (late bound).</summary>
        private static int BuildWord(string src, string dst, List<KeyValuePair<string, string>> tags)
        {
            object App = null;
            object Doc = null;
            try
            {
                App = SoltiCom.Create("Word.Application");
                Doc = SoltiCom.Call(SoltiCom.Get(App, "Documents"), "Open", src);
                foreach (KeyValuePair<string, string> T in tags)
                {
                    object Find = SoltiCom.Get(SoltiCom.Get(Doc, "Content"), "Find");
                    // Execute(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike,
                    // MatchAllWordForms, Forward, Wrap = wdFindContinue, Format, ReplaceWith, Replace = wdReplaceAll)
                    SoltiCom.Call(Find, "Execute", T.Key, false, false, false, false, false, true, 1, false, T.Value, 2);
                }
                SoltiCom.Call(Doc, "SaveAs", dst);
            }
            catch (Exception Ex)
            {
                Local.MsgBox("Impossible de créer le document Word ", "Cannot create the Word document ", dst + "\r\n" + SoltiCom.Error(Ex));
                return 1;
            }
            finally
            {
                SoltiCom.Quit(Doc, "Close", false);
                SoltiCom.Quit(App, "Quit", false);
            }
            return 0;
        }

        /// <summary>Text file with its fields filled, or a plain copy when tags is null.</summary>
        private static int BuildText(string src, string dst, List<KeyValuePair<string, string>> tags)
        {
            try
            {
                if (tags == null)
                {
                    File.Copy(src, dst);
                    return 0;
                }
                // The model is written back in its own encoding: UTF-8, or else Latin-1 (where
                // '§' is the same byte as in the Windows code page).
                byte[] Bytes = File.ReadAllBytes(src);
                Encoding Enc = new UTF8Encoding(false, true);
                string Text;
                try
                {
                    Text = Enc.GetString(Bytes);
                }
                catch (DecoderFallbackException)
                {
                    Enc = Encoding.GetEncoding("iso-8859-1");
                    Text = Enc.GetString(Bytes);
                }
                File.WriteAllText(dst, ReplaceTags(Text, tags, false), Enc);
            }
            catch (Exception Ex)
            {
                Local.MsgBox("Impossible de créer ", "Cannot create ", dst + "\r\n" + Ex.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>The §TAG§ fields of the models and their values.</summary>
        private static List<KeyValuePair<string, string>> Tags(CCompany comp, CDocData data, string fileName)
        {
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("§SOCIETE§", comp.Nom),
                new KeyValuePair<string, string>("§ADRESSE§", comp.adresse),
                new KeyValuePair<string, string>("§CP§", comp.cp),
                new KeyValuePair<string, string>("§VILLE§", comp.ville),
                new KeyValuePair<string, string>("§NOM§", data.Nom),
                new KeyValuePair<string, string>("§PRENOM§", data.Prenom),
                new KeyValuePair<string, string>("§MAIL§", data.Mail),
                new KeyValuePair<string, string>("§TEL1§", data.Tel1),
                new KeyValuePair<string, string>("§TEL2§", data.Tel2),
                new KeyValuePair<string, string>("§NOMBRE§", data.Nombre),
                new KeyValuePair<string, string>("§DATE§", DateTime.Now.ToString("d")),
                new KeyValuePair<string, string>("§FICHIER§", fileName),
            };
        }

        private static string ReplaceTags(string text, List<KeyValuePair<string, string>> tags, bool html)
        {
            foreach (KeyValuePair<string, string> T in tags)
            {
                string Value = T.Value ?? "";
                text = text.Replace(T.Key, html ? WebUtility.HtmlEncode(Value) : Value);
            }
            return text;
        }

        private void listBoxModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxModels.SelectedItem != null)
                textBoxName.Text = Path.GetFileNameWithoutExtension((string)listBoxModels.SelectedItem);
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            if (listBoxModels.SelectedItem == null)
            {
                Local.MsgBox("Choisissez un modèle", "Choose a model");
                return;
            }
            // A created document sets DialogResult, which closes the dialog.
            CreateDoc((string)listBoxModels.SelectedItem);
        }
    }
}
