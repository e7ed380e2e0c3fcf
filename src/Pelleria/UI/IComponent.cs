/*
 * Base contract that IButton, IImage, IPanel, ITable, ITextField, ITextLabel, IScrollView and
 * IParticleSystem all extend. It covers position, scale, rotation, size, opacity and blur as float
 * properties, anchoring and stacking relative to other components, showing, hiding and destroying,
 * and lookup of named children typed as buttons, labels, images, tables or plain components.
 * Because every derived type is an IComponent, any of them can serve as a parent or anchor target.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.UI
{

    public interface IComponent
    {

        void SetBottomAnchor(int bottom);
        void SetTopAnchor(int top);
        void SetLeftAnchor(int left);
        void SetRightAnchor(int right);

        /// <summary>
        /// One overload matches anchors by component name, the other by a component reference.
        /// </summary>
        void AnchorToMatch(string name);
        void AnchorToMatch(IComponent component);

        void BringToFrontOf(IComponent component);

        List<IComponent> GetChildren();

        Pivot GetPivot();

        /// <summary>
        /// Read-only, and separate from the settable Visible property below.
        /// </summary>
        bool VisibleUncached { get; }
        String Name { get; }

        float X { get; set; }
        float Y { get; set; }
        float Z { get; set; }

        float ScaleX { get; set; }
        float ScaleY { get; set; }
        float ScaleZ { get; set; }

        float RotationX { get; set; }
        float RotationY { get; set; }
        float RotationZ { get; set; }

        float Width { get; set; }
        float Height { get; set; }

        float Opacity { get; set; }

        void SetColor(float red, float green, float blue);
        float Blur { get; set; }

        void Show();
        void Hide();

        bool Visible { get; set; }

        bool Destroyable { get; set; }

        bool IsDestroyed { get;  }

        void Destroy();

        /// <summary>
        /// disablePeriodAfterClick defaults to true, so callers that omit it get a button created
        /// with that flag set.
        /// </summary>
        IButton GetButton(String name, bool disablePeriodAfterClick = true);

        ITextLabel GetTextLabel(String name);

        IImage GetImage(String name);

        ITable GetTable(String name);

        IComponent GetComponent(String name);
    }
}
