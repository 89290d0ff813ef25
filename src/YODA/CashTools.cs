/*
 * Reads a semicolon-separated sales file line by line and inserts each line through GP.InsertCash
 * under one shared timestamp. As it goes, it builds a tab-separated summary with a running total,
 * puts that summary on the clipboard, and then reports how many lines went in. GP is opened before
 * the loop and closed after it. If the file cannot be opened, a message is shown and nothing else
 * runs.
 */
using SoltiLib;
using System.Windows.Forms;
using System;


namespace YODA
{
    public static class CashTools
    {
        public static void ImportFile(GP.LibSQL_YODA GP, string FileName, int CompanyID)
        {
            string str = "";
            System.IO.StreamReader sr;
            try
            {
                sr = new System.IO.StreamReader(FileName);
            }
            catch
            {
                MessageBox.Show("Impossible d'ouvrir le fichier " + FileName);
                return;
            }
            decimal tot;
            tot = 0;
            DateTime now = DateTime.Now;

            GP.Open();

            int nb = 0;
            while (!sr.EndOfStream)
            {
                string s = sr.ReadLine();

                // A line shorter than eight characters ends the import, so nothing after it is
                // read, even if later lines are valid.
                if (s.Length < 8)
                {
                    break;
                }
                string[] info = s.Split(';');
                // Convert.ToDecimal uses the current culture, so the decimal separator in the file
                // must match the machine's settings. A line that does not read is shown and skipped.
                decimal px, qte;
                // A line with fewer than four fields also lands in this catch, because the bare
                // catch takes the index error too.
                try
                {
                    px = System.Convert.ToDecimal(info[2]);
                    qte = System.Convert.ToDecimal(info[3]);
                }
                catch
                {
                    MessageBox.Show("Ligne incorrecte : " + s);
                    continue;
                }

                // A nonzero code shows the error, calls CreateTableCash and skips the line; that
                // line is not retried and not counted.
                int code = GP.InsertCash(CompanyID, info[0], info[1], px, qte, now);
                if (code != 0)
                {
                    MessageBox.Show(GP.ErrorMsg);
                    GP.CreateTableCash();
                    continue;
                }
                else
                {
                    ++nb;
                }

                // For example, px 2.50 and qte 4 give 10.00, which is added to tot.
                decimal amont = px * qte;
                tot += amont;
                str += info[0] + "\t" + info[1] + "\t" + px.ToString() + "\t" + qte.ToString() + "\t" + amont.ToString();
                str += "\r\n";
            }
            sr.Close();

            GP.Close();


            // The TOTAL line is appended even when nb is 0, so the clipboard always gets at least
            // this line.
            str += "\tTOTAL\t\t\t" + tot.ToString();
            str += "\r\n";

            Clipboard.Clear();
            Clipboard.SetText(str);

            // nb counts only successful inserts, not the lines read.
            switch (nb)
            {
                case 0:
                    {
                        MessageBox.Show("Aucune vente dans le fichier CASH_YODA.csv!");
                        break;
                    }
                case 1:
                    {
                        MessageBox.Show("Intégré une " + nb + " vente depuis CASH");
                        break;
                    }
                default:
                    {
                        MessageBox.Show("Intégré " + nb + " ventes depuis CASH");
                        break;
                    }
            }
        }
    }
}
