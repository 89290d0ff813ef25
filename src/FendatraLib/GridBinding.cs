using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Mono's DataGridView makes its columns only when it binds (data source set, handle created,
    /// binding context changed), not when the BindingSource it is bound to receives a table of
    /// another shape, as .NET's does. The forms bind their grids to empty BindingSources and fill
    /// them later: under Mono each such grid is bound again when its source changes shape.
    /// The forms are watched while they are set up, by ChangeAppearance (every form calls it) and
    /// by UC_Mother's Load.
    /// Mono's grid also adds the list's new item itself when its current cell goes onto the
    /// new-entry row, and loses its own new-row state while doing so (removing that row moves the
    /// current cell, which cancels it): it adds a second item, committing the first one blank, and
    /// then takes its last item for the new-entry row. So the item is added here first, and the
    /// current cell goes onto it as in .NET. Mono's DataView also tells of an added row a second
    /// time when the row is committed: the grid's extra row is taken away again.
    /// </summary>
    public static class GridBinding
    {
        static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;
        static readonly HashSet<DataGridView> Watched = new HashSet<DataGridView>();

        /// <summary>Watches the grids under root that are bound to a BindingSource.</summary>
        public static void Watch(Control root)
        {
            if (!OnMono) return;
            foreach (Control c in root.Controls)
            {
                if (c is DataGridView g && g.DataSource is BindingSource bs && Watched.Add(g))
                {
                    // a new table, or the bound one emptied and filled again with other columns (LibSQL.LoadTable*)
                    bs.ListChanged += (s, e) => { if (e.ListChangedType >= ListChangedType.PropertyDescriptorAdded) Rebind(g, bs); };
                    g.Disposed += (s, e) => Watched.Remove(g);
                    int count = bs.Count;
                    bs.ListChanged += (s, e) =>
                    {
                        if (e.ListChangedType == ListChangedType.ItemAdded && bs.Count == count && g.ColumnCount > 0)
                            g.Rows.RemoveAt(g.Rows.Count - (g.AllowUserToAddRows ? 2 : 1));
                        count = bs.Count;
                    };
                    bool adding = false;
                    g.CellEnter += (s, e) =>
                    {
                        if (adding || !g.AllowUserToAddRows || e.RowIndex != g.NewRowIndex) return;
                        adding = true;
                        try
                        {
                            bs.CurrencyManager.AddNew();
                            bs.ResetBindings(false);
                            g.CurrentCell = g.Rows[bs.Position].Cells[e.ColumnIndex];
                        }
                        finally { adding = false; }
                    };
                    Rebind(g, bs);
                }
                Watch(c);
            }
        }

        static void Rebind(DataGridView g, BindingSource bs)
        {
            if (bs.DataSource != null && g.AutoGenerateColumns && g.ColumnCount != bs.GetItemProperties(null).Count)
                g.BindingContext = null;
        }
    }
}
