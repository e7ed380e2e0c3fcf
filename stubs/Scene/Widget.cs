// Stand-in for the Unity scene's renderer: a widget that keeps what is set on it and draws nothing.
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.UI;

namespace Scene
{
    /// <summary>
    /// Keeps each value set on it and starts at unit scale, full opacity, white colour, visible and
    /// destroyable. Destroy only sets IsDestroyed, VisibleUncached just returns Visible, and Name
    /// and ToString both give the name passed in.
    /// </summary>
    public class Widget : IComponent
    {
        private readonly string name;

        public Widget(string name)
        {
            this.name = name;
            ScaleX = 1;
            ScaleY = 1;
            ScaleZ = 1;
            Opacity = 1;
            Red = 1;
            Green = 1;
            Blue = 1;
            Visible = true;
            Destroyable = true;
        }

        public string Name
        {
            get { return name; }
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public float ScaleX { get; set; }
        public float ScaleY { get; set; }
        public float ScaleZ { get; set; }

        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public float RotationZ { get; set; }

        public float Width { get; set; }
        public float Height { get; set; }

        public float Opacity { get; set; }
        public float Blur { get; set; }

        public float Red { get; private set; }
        public float Green { get; private set; }
        public float Blue { get; private set; }

        public void SetColor(float red, float green, float blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public bool Visible { get; set; }

        public bool VisibleUncached
        {
            get { return Visible; }
        }

        public void Show()
        {
            Visible = true;
        }

        public void Hide()
        {
            Visible = false;
        }

        public bool Destroyable { get; set; }

        public bool IsDestroyed { get; private set; }

        public void Destroy()
        {
            IsDestroyed = true;
        }

        // Nothing is laid out or drawn, so anchors and order change nothing.
        public void SetBottomAnchor(int bottom) { }
        public void SetTopAnchor(int top) { }
        public void SetLeftAnchor(int left) { }
        public void SetRightAnchor(int right) { }
        public void AnchorToMatch(string name) { }
        public void AnchorToMatch(IComponent component) { }
        public void BringToFrontOf(IComponent component) { }

        public Pivot GetPivot()
        {
            return Pivot.None;
        }

        // A widget has no children, so every lookup by name finds nothing.
        public List<IComponent> GetChildren()
        {
            return new List<IComponent>();
        }

        public IButton GetButton(String name, bool disablePeriodAfterClick = true)
        {
            return null;
        }

        public ITextLabel GetTextLabel(String name)
        {
            return null;
        }

        public IImage GetImage(String name)
        {
            return null;
        }

        public ITable GetTable(String name)
        {
            return null;
        }

        public IComponent GetComponent(String name)
        {
            return null;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
