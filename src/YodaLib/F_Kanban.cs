/*
 * Shows the t_kanban table in a read-only grid and lets the user filter, edit, add, delete and
 * export its rows. Every load goes through RefreshFromDB, which adds the Tout/Actif/Archives
 * status filter and the sort order, binds the resulting DataTable to the grid through
 * bindingSource1, colours the status column and restores saved column widths. Searches build a
 * WHERE query from one of five combo boxes. Edit, delete and new-task actions reload the
 * unfiltered base query afterwards. Quitting saves the column widths and the chosen radio button
 * so that the next F_Kanban_Load can restore them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;
  
namespace YodaLib
{
  public partial class F_Kanban : Form
  {
    /// <summary>
    /// Shared data-access object; each database call in this form is bracketed by m_GP.Open and
    /// m_GP.Close, and error codes are passed to m_GP.Error.
    /// </summary>
    private LibSQL_YODA     m_GP = new LibSQL_YODA();
    /// <summary>
    /// Holds the query built by the most recent Search. Refreshes after an edit, delete or new task
    /// use m_reqSelect instead, so those refreshes show the list without the search condition.
    /// </summary>
    private string          m_LastLoadRequest = "";
    /// <summary>
    /// Base query for unfiltered loads. The trailing space lets RefreshFromDB append " WHERE " or "
    /// ORDER BY " directly.
    /// </summary>
    private string          m_reqSelect = "SELECT * from t_kanban ";

    public F_Kanban()
    {
      InitializeComponent();
      // The grid stays bound to bindingSource1 for the form's lifetime; RefreshFromDB replaces
      // only the binding source's DataSource with each newly loaded table.
      DGV1.DataSource = bindingSource1;
    }

    //=======================================================================================
    private void Search(int NumCombo, string Name)
    //=======================================================================================
    {
      // An empty search box shows a message and runs no query, so the grid keeps its current
      // contents.
      if (!Tools.IsValidString(Name))
        {
        MessageBox.Show("Merci de saisir un paramètre de recherche.");
        return;
        }

      m_LastLoadRequest = "SELECT * from t_kanban WHERE ";
      // Doubles each single quote so the text stays inside the quoted SQL literal, e.g. O'Neil
      // becomes O''Neil.
      string safeName = Name.Replace("'", "''");
     
      // NumCombo follows the column order of the search buttons: 0 ID, 1 Client, 2 Tâche, 3
      // Statut, 4 Developpeur. Each pair of button and combo box passes the same number.
      switch (NumCombo)
        {
        // The ID search compares exactly on the converted number; e.g. "12" gives "SELECT * from
        // t_kanban WHERE id =12". The other searches use like '%text%' to match substrings.
        case 0: m_LastLoadRequest += "id =" + Tools.ConvToInt(Name); break;
        case 1: m_LastLoadRequest += "Societe like '%"    + safeName +"%'"; break;
        case 2: m_LastLoadRequest += "Tache like '%"      + safeName +"%'"; break;
        case 3: m_LastLoadRequest += "Statut like '%"     + safeName +"%'"; break;
        case 4: m_LastLoadRequest += "Developpeur like '%"+ safeName +"%'"; break;
        }
      // RefreshFromDB then appends the status filter and ORDER BY to this WHERE clause.
      RefreshFromDB(m_LastLoadRequest);
    }

    //=======================================================================================
    public void CreateKanban()
    //=======================================================================================
    {
      // The table is created only after the user confirms; declining does nothing.
      bool qst = Local.MyQuestion(this, "Voulez-vous créer la table t_kanban ?", false);
      if ( qst ) m_GP.CreateTableKanban();
    }

    //======================================================================================= 
    private void F_Kanban_Load(object sender, EventArgs e)
    //=======================================================================================
    {
      CConfigYODA.ChangeAppearance(this);
      DGV1.ReadOnly = true;

      // Reads the value that buttonQuit_Click saved. Any other value leaves all three radio
      // buttons unchecked, and RefreshFromDB then applies no status filter, just as with Tout.
      string txt = Persistant2.Get("kabanradio.txt");

      switch(txt) 
        {
        case "all"      : radioButtonAll.Checked = true; break;
        case "active"   : radioButtonActive.Checked = true; break;
        case "archives" : radioButtonArchives.Checked = true; break;
        }
      RefreshFromDB(m_reqSelect);
    }
     
    //=======================================================================================
    private void RefreshFromDB(string Cmd)
    //=======================================================================================
    {
      // The status filter is joined to any existing condition. E.g. a Tâche search for "x" with
      // Actif checked gives "... WHERE Tache like '%x%' AND  statut NOT like '5%'  ORDER BY id
      // DESC".
      if ( radioButtonArchives.Checked ||  radioButtonActive.Checked )
        {
        // The check is a case-sensitive substring test for "WHERE"; both query sources in this
        // form write it in capitals.
        if ( Cmd.Contains("WHERE") ) Cmd += " AND ";
        else                         Cmd += " WHERE ";
       
        // Archives keeps rows whose statut starts with the character 5, and Actif keeps all other
        // rows.
        if ( radioButtonArchives.Checked ) Cmd += " statut like '5%' ";
        if ( radioButtonActive.Checked )   Cmd += " statut NOT like '5%' ";
        }
      // Added last so that it follows every WHERE condition; rows come back highest id first.
      Cmd += " ORDER BY id DESC ";
      DataTable kanbanTable = new DataTable();
      // A nonzero return means the load failed. The new table is still bound on the next line, so
      // the grid shows whatever LoadTable1 put into it.
      int e = m_GP.LoadTable1(Cmd, kanbanTable);
      bindingSource1.DataSource = kanbanTable;
      if (e != 0)
      {
        m_GP.Error(e);
        // After a failed load, the user is offered the chance to create the kanban table.
        bool qst =  Local.MyQuestion(this, "Créer la table kanban ?", false);
        if ( qst ) m_GP.CreateTableKanban();
      }
      else
      {
        // Colouring runs only after a successful load.
        ColorDGV();
      }
      // Column widths are stored under the "kanban" key, which F_Kanban_FormClosing and
      // buttonQuit_Click also use when they save the widths.
      FendatraGrid.LoadColWidth3(DGV1, "kanban");
    }

    //=======================================================================================
    private void ColorDGV()
    //=======================================================================================
    {
      // Column 4 is the status column, as read in buttonUpdate_Click. Its first character picks
      // the cell colour.
      foreach (DataGridViewRow row in DGV1.Rows)
        {
        string s = row.Cells[4].Value.ToString(); // Erreur en statut
        if ( Tools.IsValidString(s) )
          {
          Color c = Color.White;
          // E.g. "3 - ..." turns the cell red. A first character other than 1 to 4 leaves it
          // white, which also clears a colour set earlier.
          switch ( s[0] )
            {
            case '1' : c= Color.Yellow; break;
            case '2' : c= Color.Orange; break;
            case '3' : c= Color.Red; break;
            case '4' : c= Color.Lime; break; 
            } 
          row.Cells[4].Style.BackColor = c;
          }
        }
    }

    //======================================================================================= 
    private void buttonEdit_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      // A null row means nothing is selected, so the handler returns without acting.
      DataGridViewRow Rsel = DGV.DGV_GetSelectedRow(DGV1); 
      if ( Rsel == null ) return; 
      // Column 2 holds the client, as either a company name or a numeric id; EditCompany accepts
      // both.
      string Client = Rsel.Cells[2].Value.ToString();
      EditCompany(Client);
    }

    //======================================================================================= 
    private void buttonUpdate_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      // Récupération des valeurs de la ligne sélectionnée
      DataGridViewRow Rsel = DGV.DGV_GetSelectedRow(DGV1); 
      if ( Rsel == null ) return; 
      // Cells are read by position 0 to 5, so they depend on the column order that SELECT *
      // returns from t_kanban.
      int    cell_id      = (int)Rsel.Cells[0].Value;
      string cell_Date    =     Rsel.Cells[1].Value.ToString();
      string cell_Client  =     Rsel.Cells[2].Value.ToString();
      string cell_Tache   =     Rsel.Cells[3].Value.ToString();
      string cell_Statut  =     Rsel.Cells[4].Value.ToString();
      string cell_Dev     =     Rsel.Cells[5].Value.ToString();
     
      // Recherche du nom du client si le clientid est juste le numero
      if ( cell_Client.Length < 5 )
        {
        m_GP.Open();
        CCompany C = m_GP.GetCompany( Tools.ConvToInt(cell_Client) );
        if ( C != null ) cell_Client = C.Nom;
        m_GP.Close();
        }

      // modification de la saisie
      F_KanbanModif f_KanbanModif = new F_KanbanModif();
      // The row values are passed into the form before it is shown modally. The grid is reloaded
      // after the dialog closes, whatever the user did in it.
      f_KanbanModif.GetData(cell_id,cell_Date, cell_Client, cell_Tache, cell_Statut, cell_Dev);
      f_KanbanModif.ShowDialog();
      RefreshFromDB(m_reqSelect);
    }

    //=======================================================================================
    private void buttonDelete_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      // Récupération de la ligne sélectionnée.
      DataGridViewRow Rsel = DGV.DGV_GetSelectedRow(DGV1); 
      if ( Rsel == null ) return; 
      int    cell_id    = (int)Rsel.Cells[0].Value;
      string cell_Tache = Rsel.Cells[3].Value.ToString();

      // Suppression
      bool qst = Local.MyQuestion(this, "Voulez-vous supprimer la tâche ?" + cell_Tache, false);
      if ( !qst ) return;
      // The error code from Open is passed to m_GP.Error only after the connection has been
      // closed.
      int err = m_GP.Open();
      m_GP.DeleteKanban(cell_id);
      m_GP.Close();
      m_GP.Error(err);

      // Refresh
      RefreshFromDB(m_reqSelect);
    }

    //======================================================================================= 
    private void buttonRefresh_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      // RAZ des combobox
      foreach (Control c in this.Controls)
        {
        // Only combo boxes placed directly on the form are cleared; panelButtons holds only
        // buttons, so all five search boxes are top-level.
        if ( c is ComboBox ) ((ComboBox)c).Text = "";
        }
      
      // Refresh 
      RefreshFromDB(m_reqSelect);
    }

    //======================================================================================= 
    private void buttonNewTask_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      // create pane
      F_KanbanModif f_KanbanModif  = new F_KanbanModif();
      // The form is opened with no data for a new task, then the grid is reloaded from the base
      // query.
      f_KanbanModif.ShowDialog();
      RefreshFromDB(m_reqSelect);
    }

    //=======================================================================================
    private void DGV1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    //=======================================================================================
    {
      // A RowIndex of -1 comes from a double-click on the column header, which has no row to open.
      if ( e.RowIndex < 0 ) return;
      EditCompany(DGV1.Rows[e.RowIndex].Cells[2].Value.ToString());
    }

    //=======================================================================================
    private void buttonID_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      Search(0, comboBoxID.Text);
    }
    //=======================================================================================
    private void buttonClient_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      Search(1, comboBoxClient.Text);
    }
    //=======================================================================================
    private void buttonTache_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      Search(2, comboBoxTache.Text);
    }
    //=======================================================================================
    private void buttonStatut_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      Search(3, comboBoxStatut.Text);
    }
    //=======================================================================================
    private void buttonDev_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      Search(4, comboBoxDev.Text);
    }

    //=======================================================================================
    private void comboBoxID_KeyPress(object sender, KeyPressEventArgs e)
    //=======================================================================================
    {
      // '\r' is the Enter key, so pressing Enter in a combo box runs the same search as its
      // button.
      if ( e.KeyChar == '\r' ) Search(0, comboBoxID.Text);
    } 
    //=======================================================================================
    private void comboBoxClient_KeyPress(object sender, KeyPressEventArgs e)
    //=======================================================================================
    {
      if ( e.KeyChar == '\r' ) Search(1, comboBoxClient.Text);
    }
    //=======================================================================================
    private void comboBoxTache_KeyPress(object sender, KeyPressEventArgs e)
    //=======================================================================================
    {
      if ( e.KeyChar == '\r' ) Search(2, comboBoxTache.Text);
    }
    //=======================================================================================
    private void comboBoxStatut_KeyPress(object sender, KeyPressEventArgs e)
    //=======================================================================================
    {
      if ( e.KeyChar == '\r' ) Search(3, comboBoxStatut.Text);
    }
    //=======================================================================================
    private void comboBoxDev_KeyPress(object sender, KeyPressEventArgs e)
    //=======================================================================================
    {
      if ( e.KeyChar == '\r' ) Search(4, comboBoxDev.Text);
    }
     
    //=======================================================================================
    public void ExportKanbanToCSV()
    //=======================================================================================
    {
      // Selects every row before exporting; DGV.ExportCSV2 receives the grid itself.
      DGV1.SelectAll();
      if (DGV1.Rows.Count > 0)
        {
        SaveFileDialog o = new SaveFileDialog();
        o.Filter = "CSV (*.csv)|*.csv";
        // Pre-fills the dialog with only the extension. Cancelling the dialog returns without
        // writing anything.
        o.FileName = ".csv";
        if (!(o.ShowDialog() == DialogResult.OK)) return;

        DGV.ExportCSV2(true, o.FileName, DGV1, false);
        }
      else
      {
        MessageBox.Show("Pas de données à exporter");
      }
    }

    //======================================================================================= 
    private void buttonExport_Click_1(object sender, EventArgs e)
    //=======================================================================================
    {
      ExportKanbanToCSV();
    }

    //=======================================================================================
    public void EditCompany(string CompName)
    //=======================================================================================
    {
      // Looks up the company by name first, then falls back to treating the text as an id. This
      // matches grid cells that hold either form.
      int e = m_GP.Open();
      CCompany C = m_GP.GetCompanyByName(CompName);
      if ( C == null ) C = m_GP.GetCompany(Tools.ConvToInt(CompName));
      m_GP.Close();
      m_GP.Error(e);
      // If neither lookup finds a company, no form opens.
      if ( C == null ) return;

      FormContact f = new FormContact();
      f.SetID(C.id);
      f.ShowDialog();
      // Called after the modal contact form has closed.
      f.FormToCompany();
    }

    //======================================================================================= 
    private void F_Kanban_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    //=======================================================================================
    {
      // Saves the widths under the same "kanban" key that RefreshFromDB loads from.
      FendatraGrid.SaveColWidth3 (DGV1, "kanban");
    }

    //=======================================================================================
    private void buttonQuit_Click(object sender, EventArgs e)
    //=======================================================================================
    {
      FendatraGrid.SaveColWidth3 (DGV1, "kanban");
      // These three strings must match the cases in F_Kanban_Load. Tout, or no selection, is saved
      // as "all".
      string txt = "all";
      if ( radioButtonActive.Checked )    txt = "active";
      if ( radioButtonArchives.Checked )  txt = "archives";
      Persistant2.Set("kabanradio.txt", txt ); 
      this.Close();
    }

    //=======================================================================================
    private void DGV1_Sorted(object sender, EventArgs e)
    //=======================================================================================
    {
      // Colours are reapplied after each column sort so they follow the rows' status values in the
      // new order.
      ColorDGV();
    }
  } 
} 
