/*
 * Record that pairs a view model with the view component created for it, whether that view was
 * created out of sight, and the transition type it came in with; ViewTransitions keys these
 * records by view model.
 */
using System;
using Wellelor.Pelleria.UI;
using Wellelor.Pelleria.ViewModel;

namespace Wellelor.Pelleria.View
{
    public class ViewTransitionInfo
    {
        public IVM vm;
        public IComponent component;
        /// <summary>
        /// ViewTransitions.CreateView sets this to true when the view was created out of sight.
        /// </summary>
        public bool iWasSlidedIn;
        public TransitionType transitionType;

        public ViewTransitionInfo(IVM vm, IComponent component, bool iWasSlidedIn, TransitionType transitionType = TransitionType.NONE)
        {
            this.vm = vm;
            this.component = component;
            this.iWasSlidedIn = iWasSlidedIn;
            this.transitionType = transitionType;
        }

        public override string ToString()
        {
            return String.Format("[ViewTransitionInfo vm:{0} component:{1}]", vm, component);
        }
    }
}
