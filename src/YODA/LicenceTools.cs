/*
 * Builds licence codes from a serial number pulled out of pasted text, and can store a finished
 * licence in the database. Every generator first reads the serial with one of the
 * GetSerialFromString helpers, taking the text after the first '='. It then makes a code in one of
 * two ways: MakeLicenceKey4 does integer arithmetic on the reversed serial, and MakeLicense packs
 * months and option count in front of the serial and passes it to Encode3. The 2022 variants first
 * ask the user for options and a comment through a dialog, then fill a CLicense that
 * InsertLicenceInDatabase can save against a company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoltiLib;
using ELMERIA;
using static FendatraLib.Pro;

namespace YODA
{
    static class LicenceTools
    {
        #region Détermination du format licence

        /// <summary>
        /// Sorts text by its first characters: "GSM" gives 1, "De :" or "From" gives 2, "GSX" gives
        /// 3, "SIM" gives 4, and anything else gives 0. Text shorter than five characters gives 0
        /// before any character is read.
        /// </summary>
        public static int KeyWord(string Txt)
        {
            if (Txt.Length < 5) return (0);
            if (Txt[0] == 'G' && Txt[1] == 'S' && Txt[2] == 'M') return (1);
            if (Txt[0] == 'D' && Txt[1] == 'e' && Txt[2] == ' ' && Txt[3] == ':') return (2);
            if (Txt[0] == 'F' && Txt[1] == 'r' && Txt[2] == 'o' && Txt[3] == 'm') return (2);
            if (Txt[0] == 'G' && Txt[1] == 'S' && Txt[2] == 'X') return (3);
            if (Txt[0] == 'S' && Txt[1] == 'I' && Txt[2] == 'M') return (4);
            return (0);
        }


        /// <summary>
        /// Returns a "#serial" header line and then four LICENCE1 lines built with the option
        /// strings "1", "4", "7" and "9". The first line has no label. Returns null when no serial
        /// is found.
        /// </summary>
        public static string MakeLicence(string Txt)
        {
            string SerialNumber = GetSerialFromString2(Txt);
            if (SerialNumber != null)
            {
                Txt = "#" + SerialNumber + "\r\n";
                Txt += LicenceTools.MakeLicenceKey4(13, SerialNumber, "1");
                Txt += "3 Options: " + LicenceTools.MakeLicenceKey4(13, SerialNumber, "4");
                Txt += "6 Options: " + LicenceTools.MakeLicenceKey4(13, SerialNumber, "7");
                Txt += "9 Options: " + LicenceTools.MakeLicenceKey4(13, SerialNumber, "9");
                return (Txt);
            }
            return (null);
        }

        /// <summary>
        /// Shows a two-field dialog whose defaults are "1" for the options and the machine name for
        /// the comment, and converts the first field with Tools.ConvToInt.
        /// </summary>
        static CLicense GetOptions()
        {
            CLicense Lic = new CLicense();
            SoltiMessageForm F1 = new SoltiMessageForm();
            Tuple<string, string> T = F1.GetStringTupple("Licence + options :", "1", "Commentaire", Environment.MachineName);
            Lic.Options = Tools.ConvToInt(T.Item1);
            Lic.Comment = T.Item2;
            return Lic;
        }
        public static CLicense MakeLicence2022(string Txt)
        {
            CLicense Lic = GetOptions();
            Lic.Serial = GetSerialFromString2(Txt);
            Lic.NbMois = 99;
            // Options are capped at 9 but have no lower bound. The code is only set when a serial
            // was found.
            if (Lic.Options > 9) Lic.Options = 9;
            if (Lic.Serial != null) Lic.Code = LicenceTools.MakeLicenceKey4(13, Lic.Serial, Lic.Options.ToString());
            return Lic;
        }
        public static CLicense MakeLicense2022(string Txt)
        {
            CLicense Lic = GetOptions();
            Lic.Serial = GetSerialFromString2(Txt);
            if (Lic.Serial != null)
            {
                SoltiSelectForm F1 = new SoltiSelectForm();
                F1.Set(new List<string>() { "1 mois", "3 mois", "6 mois", "1 an", "2 ans", "3 ans", "5 ans" });
                F1.m_DefaultSelection = "1 an";
                F1.SetRadio();
                F1.ShowDialog();
                switch (F1.GetResult())
                {
                    case 0: Lic.NbMois = 1; break;
                    case 1: Lic.NbMois = 3; break;
                    case 2: Lic.NbMois = 6; break;
                    case 3: Lic.NbMois = 12; break;
                    case 4: Lic.NbMois = 24; break;
                    case 5: Lic.NbMois = 36; break;
                    case 6: Lic.NbMois = 60; break;
                    // On an unexpected selection only the message is shown, and NbMois keeps
                    // whatever value it already had before m is added.
                    default: System.Windows.Forms.MessageBox.Show("Err 456: " + F1.GetResult().ToString()); break;
                }
                // Counts months from the start of 2020, so March 2024 gives 4*12+3 = 51. A
                // one-year choice then stores NbMois = 12+51 = 63, and that value is encoded into
                // the code.
                int m = (DateTime.Now.Year - 2020) * 12 + DateTime.Now.Month;
                Lic.NbMois += m;
                Lic.Code = MakeLicense(Lic.Serial, Lic.Options, Lic.NbMois);
             }
            return Lic;
        }

        /// <summary>
        /// Same layout as MakeLicence, but it uses MakeLicense with 1, 3, 5, 10 and 20 options for
        /// the given month value.
        /// </summary>
        public static string MakeLicense(string Txt,int Months)
        {

            string SerialNumber = GetSerialFromString2(Txt);
            if (SerialNumber != null)
            {
                Txt = "#" + SerialNumber + "\r\n";
                Txt += LicenceTools.MakeLicense(SerialNumber,1,Months);
                Txt += "3 Options: " + LicenceTools.MakeLicense(SerialNumber,3, Months);
                Txt += "5 Options: " + LicenceTools.MakeLicense(SerialNumber,5, Months);
                Txt += "10 Options: " + LicenceTools.MakeLicense(SerialNumber,10, Months);
                Txt += "20 Options: " + LicenceTools.MakeLicense(SerialNumber,20, Months);

                return (Txt);
            }
            return (null);
        }
        public static string MakeLicense(string Serial, int NbOptions, int Months)
        {
            // The "00" format pads to two digits but does not truncate, so 123 months yields "123"
            // and the packed string grows longer.
            string Mois = Months.ToString("00");
            string Opt = NbOptions.ToString("00");
            string Txt = "9" + Mois + Opt + Serial;
            Txt = SoltiLib.Pro.Encode3(Txt);

            return Txt;
        }

        /// <summary>
        /// Concatenates the serial and the option string, reverses them, parses the result as an
        /// Int32, multiplies by Base and adds 4. For example, serial "12" with option "9" gives
        /// "129", reversed to "921", and 921*13+4 = 11977, so the result is "LICENCE1=11977\r\n".
        /// If the string is not numeric or does not fit an Int32, Convert throws, the catch
        /// swallows it, and the method returns "".
        /// </summary>
        public static string MakeLicenceKey4(int Base, string Serial, string OptionString = "")
        {
            string Lic2 = Serial + OptionString;
            string Txt = "";
            try
            {
                string r = Tools.Reverse(Lic2);
                int i2 = Convert.ToInt32(r);
                int code = i2 * Base + 4;
                Txt += "LICENCE1=";
                Txt += code.ToString() + "\r\n";
            }
            catch { }
            return (Txt);
        }


        public static string MakeLicense9(string Txt)
        {
            string SerialNumber = GetSerialFromString2(Txt);
            if (SerialNumber != null)
            {
                Txt = "#" + SerialNumber + "=" + LicenceTools.MakeLicenceKey4(13, SerialNumber, "9") + "\r\n";
                return (Txt);
            }
            return (null);
        }
        #endregion

        /// <summary>
        /// Needs a '\r' after position 0. It keeps only the first line and returns everything after
        /// its first '='. It returns null if there is no such '\r', or if '=' is missing or is the
        /// first character. GetSerialFromStringV5 behaves identically.
        /// </summary>
        public static string GetSerialFromString(string txt)
        {

            int i1 = txt.IndexOf('\r');
            if (i1 <= 0) return (null);
            txt = txt.Substring(0, i1);
            int i2 = txt.IndexOf('=');
            if (i2 <= 0) return (null);
            string Serial = txt.Substring(i2 + 1);
            return (Serial);
        }
        public static string GetSerialFromStringV5(string txt)
        {
            int i1 = txt.IndexOf('\r');
            if (i1 <= 0) return (null);
            txt = txt.Substring(0, i1);
            int i2 = txt.IndexOf('=');
            if (i2 <= 0) return (null);
            string Serial = txt.Substring(i2 + 1);
            return (Serial);
        }
        /// <summary>
        /// Like GetSerialFromString, but the line break is optional, so single-line text without a
        /// '\r' is searched whole.
        /// </summary>
        public static string GetSerialFromString2(string txt)
        {
            int i1 = txt.IndexOf('\r');
            if (i1 > 0)
                txt = txt.Substring(0, i1);
            int i2 = txt.IndexOf('=');
            if (i2 <= 0) return (null);
            string Serial = txt.Substring(i2 + 1);
            return (Serial);
        }
        public static string GetSerialFromString3(string txt)
        {
            // Finds the second '\r'. If there are fewer than two, IndexOf returns -1 and the whole
            // text is kept. The serial is everything after the first '=' up to that cut.
            int i1 = txt.IndexOf('\r', txt.IndexOf('\r') + 1);
            if (i1 > 0)
                txt = txt.Substring(0, i1);
            int i2 = txt.IndexOf('=');
            if (i2 <= 0) return (null);
            string Serial = txt.Substring(i2 + 1);
            return (Serial);
        }

        public static void InsertLicenceInDatabase(CLicense Licence, string company)
        {
            LibSQL_YODA SQLQuery = new LibSQL_YODA();
            int error = SQLQuery.Open(null);
            CCompany c = SQLQuery.GetCompanyByName(company);
            // The company id must be set before the insert. The error codes from Open and
            // InsertLicence are summed and reported once, after Close.
            Licence.idSociete = c.id;
            error += SQLQuery.InsertLicence(Licence, DateTime.Now, Licence.GetEnd());
            SQLQuery.Close();
            SQLQuery.Error(error);
        }
    }
}
