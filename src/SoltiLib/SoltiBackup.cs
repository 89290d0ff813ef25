namespace SoltiLib
{
    public static class SoltiBackup
    {
        /// <summary>
        /// Backup copy of the data base file, made whenever it is asked for (see SoltiFile.Sauvegarde).
        /// 0 = OK.
        /// </summary>
        public static int SauvegardeAlways(string file)
        {
            return SoltiFile.Sauvegarde(file);
        }
    }
}
