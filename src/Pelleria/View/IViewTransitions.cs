/*
 * Receives the whole list of view models at once rather than one at a time.
 */
using System.Collections.Generic;
using Wellelor.Pelleria.ViewModel;

namespace Wellelor.Pelleria.View {
    public interface IViewTransitions {
        void SetViews(List<IVM> views);
    }
}
