using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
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
    /// Typing into the new-entry row of such a grid is done as .NET does it, see FollowNewRow, and
    /// the values that code writes into that row are kept, see NewRowCell.
    /// A click makes Mono's grid the active control of its form, but gives it the keyboard focus
    /// only while its form holds the focus, which no form gets back when a modal window closes
    /// with no window manager (the keys then go to the closed window): the grid takes it itself.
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
                    g.MouseDown += (s, e) => { if (!g.ContainsFocus) g.Focus(); };
                    g.ColumnAdded += (s, e) => { if (e.Column.CellTemplate?.GetType() == typeof(DataGridViewTextBoxCell)) e.Column.CellTemplate = new NewRowCell(); };
                    FollowNewRow(g, bs);
                    Rebind(g, bs);
                }
                Watch(c);
            }
        }

        /// <summary>
        /// When its current cell goes onto the new-entry row, Mono's grid adds the list's new item
        /// itself, but loses its new-row state while doing so (it takes its new-entry row away,
        /// which moves the current cell and cancels that state): it adds a second item, committing
        /// the first one blank, and then takes its last item for the new-entry row. So the item is
        /// added here first, in the new-entry row's place, with the grid's own new-entry row hidden
        /// until an edit begins, as .NET does; an item left untouched goes away when the current
        /// cell leaves it or the grid loses the focus. While a new table is bound, the grid still
        /// shows the rows of the previous one when it moves its current cell: a new-entry row
        /// entered then starts no item, it comes back with the new rows. Mono's DataView also
        /// tells of an added row once more when the row is committed: the grid's extra row is
        /// taken away again. When a list that was empty gets items (a new table bound after an
        /// empty one), Mono's CurrencyManager begins an edit of the first item, which its grid never
        /// ends (what is typed in that row would stay proposed, and not be saved): it is ended at once.
        /// </summary>
        static void FollowNewRow(DataGridView g, BindingSource bs)
        {
            int count = bs.Count, position = bs.Position;
            object pending = null;   // the item added for the new-entry row while nothing is typed in it
            Action drop = () =>
            {
                int i = bs.IndexOf(pending);
                pending = null;
                if (i >= 0) bs.RemoveAt(i);
                g.AllowUserToAddRows = true;
            };
            bs.ListChanged += (s, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemAdded && bs.Count == count && g.ColumnCount > 0)
                    g.Rows.RemoveAt(g.Rows.Count - (g.AllowUserToAddRows ? 2 : 1));
                if (e.ListChangedType != ListChangedType.ItemAdded && position < 0 && bs.Position >= 0)
                    bs.CurrencyManager.EndCurrentEdit();
                count = bs.Count;
                position = bs.Position;
                if (pending != null && bs.IndexOf(pending) < 0) drop();
            };
            g.CellEnter += (s, e) =>
            {
                if (pending != null && e.RowIndex != bs.IndexOf(pending))
                    drop();
                else if (pending == null && g.AllowUserToAddRows && e.RowIndex == g.NewRowIndex)
                {
                    g.AllowUserToAddRows = false;
                    if (e.RowIndex != bs.Count) { pending = g; return; }   // the previous table's rows: no item, the list's next change drops g
                    bs.CurrencyManager.AddNew();
                    pending = bs.Current;
                    g.CurrentCell = g.Rows[bs.Position].Cells[e.ColumnIndex];
                }
            };
            g.CellBeginEdit += (s, e) => { if (pending != null) { pending = null; g.AllowUserToAddRows = true; } };
            g.Leave += (s, e) => { if (pending != null) drop(); };
        }

        /// <summary>
        /// Mono's cells read the new-entry row as empty and fail to write into it (it has no item);
        /// .NET's cells keep there the values that code writes, as this one does.
        /// </summary>
        class NewRowCell : DataGridViewTextBoxCell
        {
            object kept;
            public override object DefaultNewRowValue => kept;
            protected override bool SetValue(int rowIndex, object value)
            {
                if (DataGridView == null || rowIndex != DataGridView.NewRowIndex) return base.SetValue(rowIndex, value);
                kept = value;
                DataGridView.InvalidateCell(this);
                return true;
            }
        }

        // The first column that Mono's grid shows; only a scroll, or a move of the current cell, sets it.
        static readonly FieldInfo FirstShownColumn = typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Binds the grid again, shown and scrolled from its first column: a grid scrolled to a far
        /// column kept that column's place among the fewer columns of the new table (an empty one
        /// gives it no current cell to scroll back to), and its painting then failed.
        /// </summary>
        static void Rebind(DataGridView g, BindingSource bs)
        {
            if (bs.DataSource != null && g.AutoGenerateColumns && g.ColumnCount != bs.GetItemProperties(null).Count)
            {
                FirstShownColumn?.SetValue(g, 0);
                foreach (Control c in g.Controls) if (c is HScrollBar bar) bar.Value = 0;
                g.BindingContext = null;
            }
        }
    }
}
