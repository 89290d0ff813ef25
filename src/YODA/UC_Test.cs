/*
 * A blank user control that only sets its name, a 1053 by 704 size and font-based scaling, with no
 * child controls or handlers.
 */
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using SoltiLib;

namespace YODA
{
	public class UC_Test : UserControl
	{
		private System.ComponentModel.IContainer components = null;

		public UC_Test()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UC_Test
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "UC_Test";
			this.Size = new Size(1053, 704);
			this.ResumeLayout(false);
		}
	}
}
