namespace Wellelor.Pelleria.Unity.Controller
{
    /// <summary>
    /// The composition root: creates the program's classes once and keeps them for the screens.
    /// </summary>
    public class PelleriaContext
    {
        public void Reset(string environmentName)
        {
        }
    }
}
