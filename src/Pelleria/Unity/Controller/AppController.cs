using UnityEngine;

namespace Wellelor.Pelleria.Unity.Controller
{
    /// <summary>
    /// The MonoBehaviour that Unity calls: Start builds the context, Update drives each frame.
    /// </summary>
    public class AppController : MonoBehaviour
    {
        public PelleriaContext context;

        public void Start()
        {
            context = new PelleriaContext();
        }
    }
}
