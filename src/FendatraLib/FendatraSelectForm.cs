using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Modal chooser: Set the items, optionally SetRadio (radio buttons instead of a list) and
    /// m_DefaultSelection (the text chosen at opening), then ShowDialog. GetResult gives the
    /// chosen index and GetString its text; -1 and null when nothing was chosen or the dialog
    /// was cancelled.
    /// </summary>
    public class FendatraSelectForm : Form
    {
        private const int MARGIN = 12;
        private const int WIDTH = 320;
        public string m_DefaultSelection;
        private List<string> m_Items = new List<string>();
        private bool m_Radio = false;
        private int m_Result = -1;
        private ListBox m_List;
        private List<RadioButton> m_Radios = new List<RadioButton>();
        private Button m_ButtonOK = new Button();
        private Button m_ButtonCancel = new Button();

        public FendatraSelectForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            m_ButtonOK.Text = "OK";
            m_ButtonOK.Click += (s, e) => { m_Result = Selected(); DialogResult = DialogResult.OK; };
            m_ButtonCancel.Text = Local.Msg("Annuler", "Cancel");
            m_ButtonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = m_ButtonOK;
            CancelButton = m_ButtonCancel;
        }

        public void Set(List<string> items)
        {
            m_Items = new List<string>(items);
        }

        public void Set(string[] items)
        {
            m_Items = new List<string>(items);
        }

        public void SetRadio()
        {
            m_Radio = true;
        }

        public void SetColors(Form f)
        {
            BackColor = f.BackColor;
            ForeColor = f.ForeColor;
        }

        public int GetResult()
        {
            return m_Result;
        }

        public string GetString()
        {
            if (m_Result < 0) return null;
            return m_Items[m_Result];
        }

        // The controls are built at opening, once the items, the mode and the default are known.
        protected override void OnLoad(EventArgs e)
        {
            Controls.Clear();
            m_Radios.Clear();
            m_Result = -1;
            int def = m_Items.IndexOf(m_DefaultSelection);
            int y = MARGIN;
            if (m_Radio)
            {
                for (int i = 0; i < m_Items.Count; i++)
                {
                    RadioButton r = new RadioButton();
                    r.Text = m_Items[i];
                    r.Checked = i == def;
                    r.Location = new Point(MARGIN, y);
                    r.Width = WIDTH - 2 * MARGIN;
                    Controls.Add(r);
                    m_Radios.Add(r);
                    y += r.Height;
                }
            }
            else
            {
                m_List = new ListBox();
                m_List.Items.AddRange(m_Items.ToArray());
                m_List.SelectedIndex = def;
                m_List.Location = new Point(MARGIN, y);
                m_List.Size = new Size(WIDTH - 2 * MARGIN, m_List.ItemHeight * Math.Min(Math.Max(m_Items.Count, 3), 20) + 8);
                m_List.DoubleClick += (s, ev) => m_ButtonOK.PerformClick();
                Controls.Add(m_List);
                y += m_List.Height;
            }
            y += MARGIN;
            m_ButtonOK.Location = new Point(WIDTH - MARGIN - m_ButtonOK.Width, y);
            m_ButtonCancel.Location = new Point(m_ButtonOK.Left - 8 - m_ButtonCancel.Width, y);
            Controls.Add(m_ButtonOK);
            Controls.Add(m_ButtonCancel);
            ClientSize = new Size(WIDTH, y + m_ButtonOK.Height + MARGIN);
            base.OnLoad(e);
        }

        private int Selected()
        {
            if (!m_Radio) return m_List.SelectedIndex;
            return m_Radios.FindIndex(r => r.Checked);
        }
    }
}
