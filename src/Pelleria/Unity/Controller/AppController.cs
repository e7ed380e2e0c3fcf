using UnityEngine;
using Wellelor.Pelleria.Facebook;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.View;

namespace Wellelor.Pelleria.Unity.Controller
{
    /// <summary>
    /// The MonoBehaviour that Unity calls: Start builds the context, Update drives each frame. The
    /// scene hands over its renderer, its Facebook sign-in and its analytics service.
    /// </summary>
    public class AppController : MonoBehaviour
    {
        public IViewFactory viewFactory;
        public IFacebookManager facebook;
        public IAnalyticsLogger analytics;

        public PelleriaContext context;

        public void Start()
        {
            context = new PelleriaContext(viewFactory, facebook, analytics);
        }

        public void Update()
        {
            context.Update();
        }
    }
}
