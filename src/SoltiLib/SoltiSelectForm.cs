namespace SoltiLib
{
    public class SoltiSelectForm : FendatraLib.FendatraSelectForm
    {
    }
}
