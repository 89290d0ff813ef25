using System;
using System.Reflection;

namespace SoltiDoc
{
    public static class SoltiExcelPlus
    {
        /// <summary>
        /// Converts a workbook to PDF through Excel itself (automation, late bound). Without Excel
        /// the error is shown and no PDF is written.
        /// </summary>
        public static void ExcelToPDF(string src, string dst)
        {
            object App = null;
            object Book = null;
            try
            {
                App = SoltiCom.Create("Excel.Application");
                SoltiCom.Set(App, "DisplayAlerts", false);
                Book = SoltiCom.Call(SoltiCom.Get(App, "Workbooks"), "Open", src);
                SoltiCom.Call(Book, "ExportAsFixedFormat", 0, dst); // 0 = xlTypePDF
            }
            catch (Exception Ex)
            {
                FendatraLib.Local.MsgBox("Conversion en PDF impossible : ", "Cannot convert to PDF: ", src + "\r\n" + SoltiCom.Error(Ex));
            }
            finally
            {
                SoltiCom.Quit(Book, "Close", false);
                SoltiCom.Quit(App, "Quit");
            }
        }
    }

    /// <summary>
    /// Late-bound calls on Office automation objects (Excel, Word, Outlook), so that no interop
    /// assembly is needed. Where the automation server is missing, Create throws.
    /// </summary>
    internal static class SoltiCom
    {
        public static object Create(string progId)
        {
            return Activator.CreateInstance(Type.GetTypeFromProgID(progId, true));
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, o, args);
        }

        public static object Get(object o, string name)
        {
            return o.GetType().InvokeMember(name, BindingFlags.GetProperty, null, o, null);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().InvokeMember(name, BindingFlags.SetProperty, null, o, new object[] { value });
        }

        /// <summary>Closing call made in a finally block: nothing to do on null, errors ignored.</summary>
        public static void Quit(object o, string name, params object[] args)
        {
            if (o == null)
                return;
            try { Call(o, name, args); }
            catch { }
        }

        /// <summary>The automation error itself rather than its reflection wrapper.</summary>
        public static string Error(Exception ex)
        {
            if (ex is TargetInvocationException && ex.InnerException != null)
                return ex.InnerException.Message;
            return ex.Message;
        }
    }
}
