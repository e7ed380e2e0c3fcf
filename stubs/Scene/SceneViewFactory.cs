// Stand-in for the Unity scene's renderer: gives each view model one widget and destroys it on request.
using System;
using System.Collections.Generic;
using UnityEngine;
using Wellelor.Pelleria.UI;
using Wellelor.Pelleria.View;
using Wellelor.Pelleria.ViewModel;

namespace Scene
{
    public class SceneViewFactory : IViewFactory
    {
        private readonly Dictionary<object, Widget> views = new Dictionary<object, Widget>();

        public IComponent CreateViewComponent(IVM vm, bool inSight)
        {
            return Create(vm, inSight);
        }

        public IComponent CreateFloatingViewComponent(IDisposable vm, bool inSight)
        {
            return Create(vm, inSight);
        }

        public void DestroyView(IDisposable vm)
        {
            Destroy(vm);
        }

        public void DestroyFloatingView(IDisposable vm)
        {
            Destroy(vm);
        }

        /// <summary>
        /// The widget the view model has now, or null when it has none.
        /// </summary>
        public Widget ViewOf(object vm)
        {
            Widget widget;
            views.TryGetValue(vm, out widget);
            return widget;
        }

        /// <summary>
        /// The view models whose widget is alive.
        /// </summary>
        public ICollection<object> Alive
        {
            get { return views.Keys; }
        }

        // A view created out of sight waits one screen width to the right.
        private Widget Create(object vm, bool inSight)
        {
            Widget widget = new Widget(vm.ToString());
            if (!inSight)
            {
                widget.X = Screen.width;
            }
            views[vm] = widget;
            return widget;
        }

        private void Destroy(object vm)
        {
            Widget widget;
            if (views.TryGetValue(vm, out widget))
            {
                widget.Destroy();
                views.Remove(vm);
            }
        }
    }
}
