using System;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;

namespace YodaLib
{
  /// <summary>
  /// Edits one task of t_kanban. Without GetData the dialog creates a new task; after GetData
  /// it updates the task of that id. F_Kanban reloads its list once the dialog is closed.
  /// </summary>
  public class F_KanbanModif : Form
  {
    private LibSQL_YODA     m_GP = new LibSQL_YODA();
    private int             m_id = -1;                  // -1 = nouvelle tâche

    // Lengths of the t_kanban columns: longer text would be refused by the base.
    private DateTimePicker  dateTimePickerDate = new DateTimePicker { Name = "dateTimePickerDate", Format = DateTimePickerFormat.Short };
    private TextBox         textBoxClient = new TextBox { Name = "textBoxClient", MaxLength = 48 };
    private TextBox         textBoxTache = new TextBox { Name = "textBoxTache", MaxLength = 220, Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 100 };
    private ComboBox        comboBoxStatut = new ComboBox { Name = "comboBoxStatut", MaxLength = 48 };
    private TextBox         textBoxDev = new TextBox { Name = "textBoxDev", MaxLength = 48 };
    private Button          buttonOK = new Button { Name = "buttonOK", Text = "Valider" };
    private Button          buttonCancel = new Button { Name = "buttonCancel", Text = "Annuler", DialogResult = DialogResult.Cancel };

    public F_KanbanModif()
    {
      Text = "Nouvelle tâche";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MaximizeBox = false;
      MinimizeBox = false;

      // The first digit of the status gives the colour of the task in F_Kanban; 5 = archived.
      comboBoxStatut.Items.AddRange(new object[] { "1.A faire", "2.En cours", "3.Bloqué", "4.Terminé", "5.Archivé" });
      comboBoxStatut.Text = "1.A faire";

      int y = 15;
      AddLine("Date", dateTimePickerDate, ref y);
      AddLine("Client", textBoxClient, ref y);
      AddLine("Tâche", textBoxTache, ref y);
      AddLine("Statut", comboBoxStatut, ref y);
      AddLine("Développeur", textBoxDev, ref y);

      buttonOK.SetBounds(300, y + 5, 100, 32);
      buttonOK.Click += new EventHandler(buttonOK_Click);
      buttonCancel.SetBounds(410, y + 5, 100, 32);
      ClientSize = new Size(520, y + 50);
      Controls.Add(buttonOK);
      Controls.Add(buttonCancel);
      AcceptButton = buttonOK;
      CancelButton = buttonCancel;

      Load += new EventHandler(F_KanbanModif_Load);
    }

    private void AddLine(string caption, Control c, ref int y)
    {
      Label l = new Label();
      l.Text = caption;
      l.SetBounds(10, y + 3, 100, 20);
      c.SetBounds(115, y, 395, c.Height);
      Controls.Add(l);
      Controls.Add(c);
      y += c.Height + 10;
    }

    //=======================================================================================
    public void GetData(int id, string date, string client, string tache, string statut, string dev)
    //=======================================================================================
    {
      m_id = id;
      Text = "Tâche " + id.ToString();
      // The date comes from the grid cell text; an unreadable one keeps today.
      DateTime day;
      if (DateTime.TryParse(date, out day)) dateTimePickerDate.Value = day;
      textBoxClient.Text = client;
      textBoxTache.Text = tache;
      comboBoxStatut.Text = statut;
      textBoxDev.Text = dev;
    }

    //=======================================================================================
    private void F_KanbanModif_Load(object sender, EventArgs e)
    //=======================================================================================
    {
      CConfigYODA.ChangeAppearance(this);
    }

    //=======================================================================================
    private void buttonOK_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      string date = dateTimePickerDate.Value.ToShortDateString();
      int err = m_GP.Open();
      if (m_id < 0) err += m_GP.InsertKanban(date, textBoxClient.Text, textBoxTache.Text, comboBoxStatut.Text, textBoxDev.Text);
      else          err += m_GP.UpdateKanban(m_id, date, textBoxClient.Text, textBoxTache.Text, comboBoxStatut.Text, textBoxDev.Text);
      m_GP.Close();
      m_GP.Error(err);
      // On error the dialog stays open so the input is not lost.
      if (err != 0) return;
      DialogResult = DialogResult.OK;
      Close();
    }
  }
}
