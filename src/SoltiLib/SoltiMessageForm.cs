namespace SoltiLib
{
    public class SoltiMessageForm : FendatraLib.FendatraMessageForm
    {
    }
}
