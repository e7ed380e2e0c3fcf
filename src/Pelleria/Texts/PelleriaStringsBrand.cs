namespace Wellelor.Pelleria.Texts
{
    /// <summary>
    /// Raw brand texts. They come from a file of their own, not from PelleriaStrings.
    /// </summary>
    public class PelleriaStringsBrand
    {
        public string ProductName;
        public string CopyrightNotice;
        public string PermissionToContactTerms;
        public string PermissionToContactTermsTitle;
    }
}
