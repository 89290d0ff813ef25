using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Small modal dialog asking for one or two strings. The Get* methods show the dialog
    /// themselves and return the typed text; the caller may then read DialogResult.
    /// GetString is a one-line entry and returns null when cancelled (its callers test the
    /// result or DialogResult). GetString2 is a wider multi-line entry (descriptions, long
    /// prompts) and, like GetStringTupple, gives back the defaults when closed without OK,
    /// since its callers use the answer as it comes.
    /// </summary>
    public class FendatraMessageForm : Form
    {
        private const int MARGIN = 12;
        private Button m_ButtonOK = new Button();
        private Button m_ButtonCancel = new Button();
        private bool m_ShowCancel = false;

        public FendatraMessageForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            m_ButtonOK.Text = "OK";
            m_ButtonOK.DialogResult = DialogResult.OK;
            m_ButtonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = m_ButtonOK;
        }

        public void SetTitle(string t)
        {
            Text = t;
        }

        public void ShowCancelButton(string text)
        {
            m_ButtonCancel.Text = text;
            m_ButtonCancel.Width = Math.Max(m_ButtonOK.Width, TextRenderer.MeasureText(text, Font).Width + 16);
            m_ShowCancel = true;
            CancelButton = m_ButtonCancel;
        }

        public void SetColors(Color back, Color button)
        {
            BackColor = back;
            m_ButtonOK.BackColor = button;
            m_ButtonCancel.BackColor = button;
        }

        public string GetString(string prompt, string def)
        {
            string[] r = Ask(360, false, prompt, def);
            return r == null ? null : r[0];
        }

        public string GetString2(string prompt, string def)
        {
            string[] r = Ask(520, true, prompt, def);
            return r == null ? def : r[0];
        }

        public Tuple<string, string> GetStringTupple(string p1, string d1, string p2, string d2)
        {
            string[] r = Ask(360, false, p1, d1, p2, d2);
            if (r == null) return Tuple.Create(d1, d2);
            return Tuple.Create(r[0], r[1]);
        }

        // Lays out one prompt and one text box per (prompt, default) pair, shows the dialog and
        // returns the texts, or null when it was not closed with OK.
        private string[] Ask(int width, bool multiLine, params string[] pairs)
        {
            Controls.Clear();
            int n = pairs.Length / 2;
            TextBox[] boxes = new TextBox[n];
            int y = MARGIN;
            for (int i = 0; i < n; i++)
            {
                Label l = new Label();
                l.Text = pairs[2 * i];
                l.Location = new Point(MARGIN, y);
                l.Size = TextRenderer.MeasureText(l.Text, Font, new Size(width - 2 * MARGIN, 0), TextFormatFlags.WordBreak);
                l.Width = width - 2 * MARGIN;
                Controls.Add(l);
                y += l.Height + 4;

                TextBox t = new TextBox();
                t.Text = pairs[2 * i + 1] ?? "";
                t.Multiline = multiLine;
                t.ScrollBars = multiLine ? ScrollBars.Vertical : ScrollBars.None;
                t.Location = new Point(MARGIN, y);
                t.Size = new Size(width - 2 * MARGIN, multiLine ? 60 : t.Height);
                Controls.Add(t);
                boxes[i] = t;
                y += t.Height + MARGIN;
            }

            m_ButtonOK.Location = new Point(width - MARGIN - m_ButtonOK.Width, y);
            Controls.Add(m_ButtonOK);
            if (m_ShowCancel)
            {
                m_ButtonCancel.Location = new Point(m_ButtonOK.Left - 8 - m_ButtonCancel.Width, y);
                Controls.Add(m_ButtonCancel);
            }
            ClientSize = new Size(width, y + m_ButtonOK.Height + MARGIN);
            ActiveControl = boxes[0];

            if (ShowDialog() != DialogResult.OK) return null;
            string[] r = new string[n];
            for (int i = 0; i < n; i++) r[i] = boxes[i].Text;
            return r;
        }
    }
}
