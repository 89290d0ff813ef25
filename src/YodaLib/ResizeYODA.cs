/*
 * Lays out a form's controls in code. Visible tool buttons go in a row, each with its paired
 * control below it. Visible panel buttons go in a column, each sized 120 by 40, and the grid goes
 * to a fixed position. AddControl gathers controls into a List for these calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace YodaLib
{
    public class ResizeYODA
    {
        const int B_W = 120;
        const int B_H = 40;
        const int Y = 32;

        public void MyResize(FlowLayoutPanel pannelButton, List<Control> lstButton, List<Control> lstControl, DataGridView DGV,
            List<Control> buttonOfPanel)
        {
            // outils positionnés 
            int Xpos = 5;
            // i counts every button, visible or not, so lstControl[i] stays paired by position; a
            // hidden button at index 1 leaves lstControl[1] unmoved.
            int i = 0;
            foreach (Control C in lstButton)
            {
                if (C.Visible)
                {
                    C.Location = new Point(Xpos, 4);
                    if (lstControl.Count > i)
                    {
                        Control C2 = lstControl[i];
                        C2.Location = new Point(Xpos, Y);
                        C2.Width = C.Width;
                    }
                    // Widths 80 and then 100 put the visible buttons at 5, 100 and then 215.
                    Xpos += C.Width + 15;
                }
                i++;
            }

            // boutons
            int Xb = 0;
            int Yb = 0;
            foreach (Control C in buttonOfPanel)
            {
                if (!C.Visible)
                    continue;
                C.Location = new Point(Xb, Yb);
                C.Size = new Size(B_W, B_H);
                // This uses the height just set, so rows step 42 pixels: 0, 42, 84.
                Yb += C.Height + 2;
            }

            // dbGrid
            int Xdg = 5;
            int Ydg = 60;
            DGV.Location = new Point(Xdg, Ydg);
        }

        public List<Control> AddControl(params Control[] control)
        {
            List<Control> lst = new List<Control>();
            foreach (Control C in control)
            {
                lst.Add(C);
            }

            return lst;
        }

    }
}
