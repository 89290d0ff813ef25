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
