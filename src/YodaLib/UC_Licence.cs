/*
 * Shows the licences in a grid bound through bindingSource1 to a DataTable that RefreshFromDB
 * reloads on load, on Rafraichir and after each save or delete. Rows cannot be added or removed in
 * the grid itself. Enregistrer writes back only the rows whose values changed, and Supprimer
 * deletes the selected licence after a confirmation. Each database action opens m_GP, adds up the
 * codes of its calls, closes it and passes the total to Error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;

namespace YodaLib
{
  /// <summary>
  /// Licences tab of FormTools: the licences of t_licences in a grid, the edited rows saved with
  /// UpdateLicence and the selected one deleted with DeleteLicence. Licences are added from the
  /// company form (LicenceTools.InsertLicenceInDatabase), not here.
  /// </summary>
  public class UC_Licence : UserControl
  {
    private LibSQL_YODA     m_GP = new LibSQL_YODA();
    /// <summary>
    /// Newest licences first; the columns id, Code, Options, DateDebut, DateFin, idSociete, Serial
    /// and Comment read below must be among those returned.
    /// </summary>
    private const string    REQ_SELECT = "SELECT * from t_licences ORDER BY id DESC";

    private DataGridView    DGV1 = new DataGridView { Name = "DGV1", Dock = DockStyle.Fill };
    private BindingSource   bindingSource1 = new BindingSource();
    private FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 44 };

    public UC_Licence()
    {
      // With adding and deleting off, a row of the table can only become Modified, which is the
      // one state buttonSave_Click sends.
      DGV1.AllowUserToAddRows = false;
      DGV1.AllowUserToDeleteRows = false;
      DGV1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      DGV1.DataSource = bindingSource1;
      DGV1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DGV1_DataBindingComplete);

      AddButton("buttonRefresh", "Rafraichir", buttonRefresh_Click);
      AddButton("buttonSave", "Enregistrer", buttonSave_Click);
      AddButton("buttonDelete", "Supprimer", buttonDelete_Click);

      // The grid is added first so that it fills what the button bar leaves.
      Controls.Add(DGV1);
      Controls.Add(panelButtons);
      Load += new EventHandler(UC_Licence_Load);
    }

    private void AddButton(string name, string text, EventHandler click)
    {
      Button b = new Button { Name = name, Text = text, Width = 110, Height = 34 };
      b.Click += click;
      panelButtons.Controls.Add(b);
    }

    //=======================================================================================
    private void UC_Licence_Load(object sender, EventArgs e)
    //=======================================================================================
    {
      GridBinding.Watch(this);
      RefreshFromDB();
    }

    //=======================================================================================
    private void RefreshFromDB()
    //=======================================================================================
    {
      DataTable licenceTable = new DataTable();
      // A new table on each load, so its rows start Unchanged and only edits made afterwards count
      // as changes for Enregistrer.
      int e = m_GP.LoadTable1(REQ_SELECT, licenceTable);
      // Bound even when the load failed, so the grid no longer shows the previous rows.
      bindingSource1.DataSource = licenceTable;
      if (e == 0) return;
      m_GP.Error(e);
      // Nothing else creates t_licences, so a load error offers it, as F_Kanban does for its table.
      if (!Local.MyQuestion(this, "Créer la table t_licences ?", false)) return;
      int err = m_GP.Open();
      err += m_GP.CreateTableLicences();
      m_GP.Close();
      m_GP.Error(err);
      // Reloads only after a successful creation; if the load fails again, the question is asked
      // once more.
      if (err == 0) RefreshFromDB();
    }

    //=======================================================================================
    private void DGV1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    //=======================================================================================
    {
      // UpdateLicence writes neither the id nor the code, so these two are not editable.
      foreach (string col in new string[] { "id", "Code" })
        if (DGV1.Columns.Contains(col)) DGV1.Columns[col].ReadOnly = true;
    }

    //=======================================================================================
    private void buttonRefresh_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      RefreshFromDB();
    }

    //=======================================================================================
    private void buttonSave_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      DataTable licenceTable = bindingSource1.DataSource as DataTable;
      if (licenceTable == null) return;
      // Both EndEdit calls push a cell still being edited into its DataRow, so that row turns
      // Modified and the loop does not miss it.
      DGV1.EndEdit();
      bindingSource1.EndEdit();

      int err = m_GP.Open();
      foreach (DataRow r in licenceTable.Rows)
        {
        // Example: after the Comment of one licence is changed, only that row is Modified and a
        // single UpdateLicence call is made.
        if (r.RowState != DataRowState.Modified) continue;
        err += m_GP.UpdateLicence(Tools.ConvToInt(r["id"]), Tools.ConvToInt(r["Options"]),
                                  SafeRead.DateTime(r["DateDebut"]), SafeRead.DateTime(r["DateFin"]),
                                  Tools.ConvToInt(r["idSociete"]), Tools.ConvToInt(r["Serial"]),
                                  Tools.ConvToString(r["Comment"]));
        }
      m_GP.Close();
      m_GP.Error(err);
      // The reload replaces the table, so a row that failed to save shows its stored values again.
      RefreshFromDB();
    }

    //=======================================================================================
    private void buttonDelete_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      DataGridViewRow Rsel = DGV.DGV_GetSelectedRow(DGV1);
      // With no selected row, nothing is asked or deleted.
      if (Rsel == null) return;
      int id = Tools.ConvToInt(Rsel.Cells["id"].Value);

      bool qst = Local.MyQuestion(this, "Voulez-vous supprimer la licence " + Rsel.Cells["Code"].Value + " ?", false);
      if (!qst) return;
      int err = m_GP.Open();
      err += m_GP.DeleteLicence(id);
      m_GP.Close();
      m_GP.Error(err);
      // Reloads after any deletion that was confirmed, whether it succeeded or not.
      RefreshFromDB();
    }
  }
}
