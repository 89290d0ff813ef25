// SoltiLib is FendatraLib under its former name: each of these classes is the one written there.
namespace SoltiLib
{
    public class CLog : FendatraLib.CLog { }
    public class CSession : FendatraLib.CSession { }
    public class DGV : FendatraLib.DGV { }
    public class Local : FendatraLib.Local { }
    public class Persistant : FendatraLib.Persistant { }
    public class SafeCopy : FendatraLib.SafeCopy { }
    public class Tools : FendatraLib.Tools { }
    public class UC_Mother : FendatraLib.UC_Mother { }
    public class SoltiMessageForm : FendatraLib.FendatraMessageForm { }
    public class SoltiSelectForm : FendatraLib.FendatraSelectForm { }
}
