namespace YODA
{
    static class Program
    {
        [System.STAThread]
        static void Main() { }
    }
}
