// Stand-in for the maker's licence-key encoder: it issues no key. The real algorithm is not in
// this tree and licence keys are not to be made here, so Encode3 always refuses and returns null;
// LicenceTools then records the licence without a code.
namespace SoltiLib
{
    public class Pro : FendatraLib.Pro
    {
        /// <summary>Would turn the payload "9"+months+options+serial into a key; refuses (null).</summary>
        public static string Encode3(string txt)
        {
            return null;
        }
    }
}
