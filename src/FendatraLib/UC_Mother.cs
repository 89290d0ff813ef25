using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Base of the panels that the main window shows in its client area.
    /// </summary>
    public class UC_Mother : UserControl
    {
        protected override void OnLoad(System.EventArgs e)
        {
            GridBinding.Watch(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// Called by the host when it is resized: the panel fills the host (Mother, else its parent).
        /// </summary>
        public virtual void RefreshAll(Control Mother = null)
        {
            Control host = Mother ?? Parent;
            if (host == null) return;
            Location = new System.Drawing.Point(0, 0);
            Size = host.ClientSize;
        }

        /// <summary>
        /// Called by the host when the panel is closed: the panel leaves the host (Mother, else its
        /// parent) and is released. Subclasses save their state first.
        /// </summary>
        public virtual void MyClose(Control Mother = null)
        {
            Control host = Mother ?? Parent;
            if (host != null) host.Controls.Remove(this);
            Dispose();
        }
    }
}
