using ELMERIA;

namespace SoltiDoc
{
    /// <summary>
    /// Where a company's document comes from and goes: Model is the model of that name in the
    /// DOC folder, Path the company's documents folder (the DOC folder when the company has none),
    /// ending with a separator, and FileName the document's file name in it.
    /// </summary>
    public class CDocParams
    {
        public string FileName;
        public string Model;
        public string Path;

        public CDocParams(CCompany comp, string name)
        {
            string DocPath = YODA.YodaExcelClass.MyPath();

            Model = DocPath + name;
            if (string.IsNullOrEmpty(comp.documents))
                Path = DocPath;
            else
                Path = comp.documents.TrimEnd('/', '\\') + "\\";
            FileName = name;
        }
    }
}
