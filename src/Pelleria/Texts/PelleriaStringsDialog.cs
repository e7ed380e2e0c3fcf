namespace Wellelor.Pelleria.Texts
{
    /// <summary>
    /// Raw dialog button labels.
    /// </summary>
    public class PelleriaStringsDialog
    {
        public string Ok;
        public string Cancel;
        public string Done;
        public string Yes;
        public string No;
    }
}
