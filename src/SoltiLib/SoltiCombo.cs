using System.Collections.Generic;
using System.Windows.Forms;

namespace SoltiLib
{
    public static class SoltiCombo
    {
        /// <summary>
        /// What is typed in cb is completed from lines (left as it is when lines is null).
        /// </summary>
        public static void FillAutoCompletion(ComboBox cb, List<string> lines)
        {
            if (lines == null) return;
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            source.AddRange(lines.ToArray());
            cb.AutoCompleteCustomSource = source;
            cb.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }
    }
}
