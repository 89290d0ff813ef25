namespace SoltiLib
{
    /// <summary>The button of the tools panels' designer: an ordinary Button.</summary>
    public class RButton : System.Windows.Forms.Button
    {
    }
}
