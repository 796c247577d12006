// Stand-in for DevExpress WinForms (commercial, not served by NuGet): the DevExpress.Utils types
// that the dialog's designers use, written on System.Windows.Forms from their callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum DefaultBoolean { Default, True, False }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font of a control; its owner repaints on every change.</summary>
    public class AppearanceObject
    {
        private Color backColor;
        private Color borderColor;
        private Font font;

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get => font; set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>Gives the control this appearance's font and back colour, and repaints it.</summary>
        public void ApplyTo(Control control)
        {
            if (font != null)
            {
                control.Font = font;
            }
            if (!backColor.IsEmpty)
            {
                control.BackColor = backColor;
            }
            control.Invalidate();
        }

        public AppearanceObject AppliedTo(Control control)
        {
            Changed += (s, e) => ApplyTo(control);
            return this;
        }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
        }
    }
}
