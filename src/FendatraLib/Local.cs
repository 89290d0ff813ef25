using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// French/English texts and message boxes. The language is decided once, from the UI culture.
    /// </summary>
    public class Local
    {
        protected Local() { }

        // Title of the message boxes: the program's name.
        static readonly string Caption = typeof(Local).Assembly.GetName().Name;

        static bool m_LanguageSet = false;
        static bool m_French = true;

        // Numbered labels of the forms (FormContact buttons and tabs, UC_ControlCompany labels).
        static readonly Dictionary<int, string[]> m_Texts = new Dictionary<int, string[]>
        {
            { 31, new[] { "Supprimer", "Delete" } },
            { 32, new[] { "Photo", "Photo" } },
            { 33, new[] { "Imprimer", "Print" } },
            { 34, new[] { "Téléphone", "Phone" } },
            { 35, new[] { "Mail", "Mail" } },
            { 36, new[] { "Nouvelle\r\naction", "New action" } },
            { 37, new[] { "Enregistrer", "Save" } },
            { 38, new[] { "Fermer", "Close" } },
            { 39, new[] { "Actions", "Actions" } },
            { 40, new[] { "Echanges", "Exchanges" } },
            { 41, new[] { "Ventes", "Sales" } },
            { 45, new[] { "Groupe", "Group" } },
            { 46, new[] { "Société", "Company" } },
            { 47, new[] { "Activité", "Activity" } },
            { 48, new[] { "CA", "Turn over" } },
            { 49, new[] { "Effectif", "Headcount" } },
            { 50, new[] { "Statut", "Status" } },
        };

        /// <summary>
        /// Decides the language from the UI culture; only the first call counts.
        /// </summary>
        public static void SetLocal()
        {
            if (m_LanguageSet) return;
            m_French = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr";
            m_LanguageSet = true;
        }

        public static bool IsFrench()
        {
            SetLocal();
            return m_French;
        }

        /// <summary>
        /// The text for the language in force; the French one when there is no English text.
        /// </summary>
        public static string Msg(string fr, string en)
        {
            if (IsFrench() || en == null) return fr;
            return en;
        }

        /// <summary>
        /// Shows the text for the language in force, followed by extra (a name, a value...).
        /// </summary>
        public static void MsgBox(string fr, string en = null, string extra = null)
        {
            MessageBox.Show(Msg(fr, en) + extra, Caption);
        }

        /// <summary>
        /// Yes/No question; true on Yes. def chooses the default button (true: Yes, false: No).
        /// </summary>
        public static bool MyQuestion(IWin32Window owner, string text, bool def = false)
        {
            MessageBoxDefaultButton button = def ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            DialogResult dr = MessageBox.Show(owner, text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, button);
            return dr == DialogResult.Yes;
        }

        public static bool MyQuestion(IWin32Window owner, string fr, string en, bool def = false)
        {
            return MyQuestion(owner, Msg(fr, en), def);
        }

        /// <summary>
        /// A short notice that closes itself after a moment; the caller goes on at once.
        /// </summary>
        public static void Popup(IWin32Window owner, string text)
        {
            Form f = ShowNotice(owner, text);
            Timer t = new Timer { Interval = 1500 };
            t.Tick += (s, e) => { t.Stop(); t.Dispose(); f.Close(); };
            t.Start();
        }

        /// <summary>
        /// Shows a small borderless window with text, centred on owner (or on the screen), without
        /// waiting. Used by Popup and SoltiWait, which decide when it closes.
        /// </summary>
        internal static Form ShowNotice(IWin32Window owner, string text)
        {
            Label label = new Label
            {
                Text = text,
                AutoSize = true,
                Padding = new Padding(20, 12, 20, 12),
                Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 11F, FontStyle.Bold),
            };
            Form f = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                StartPosition = FormStartPosition.Manual,
                BackColor = SystemColors.Info,
            };
            f.Controls.Add(label);

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            if (owner is Control c && c.IsHandleCreated && c.Visible)
                area = c.RectangleToScreen(c.ClientRectangle);
            Size size = f.GetPreferredSize(Size.Empty);
            f.Location = new Point(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2);

            f.Show();
            f.Refresh();
            return f;
        }

        /// <summary>
        /// Numbered UI label in the language in force; empty for an unknown number.
        /// </summary>
        public static string Text(int id)
        {
            string[] texts;
            if (!m_Texts.TryGetValue(id, out texts)) return "";
            return Msg(texts[0], texts[1]);
        }
    }
}
