// Stands in for the DSkin WinForms skin library, which is commercial and not served.
// The direct-drawn elements here only hold the settings the forms give them.
using System.Drawing;

namespace DSkin.DirectUI
{
    /// <summary>
    /// Settings shared by the direct-drawn (windowless) elements.
    /// </summary>
    public abstract class DuiElement
    {
        private readonly BorderColors _borders = new BorderColors();

        public BorderColors Borders
        {
            get { return _borders; }
        }

        public Font Font { get; set; }

        public Point Location { get; set; }

        public string Name { get; set; }

        public Size Size { get; set; }

        public string Text { get; set; }

        public int TextPadding { get; set; }
    }

    /// <summary>
    /// A direct-drawn label.
    /// </summary>
    public class DuiLabel : DuiElement
    {
    }

    /// <summary>
    /// A direct-drawn button.
    /// </summary>
    public class DuiButton : DuiElement
    {
        public bool AdaptImage { get; set; }

        public Color BaseColor { get; set; }

        public Color ButtonBorderColor { get; set; }

        public Pen ButtonBorderPen { get; set; }

        public int ButtonBorderWidth { get; set; }

        public Color HoverColor { get; set; }

        public bool IsPureColor { get; set; }

        public Color PressColor { get; set; }

        public int Radius { get; set; }

        public bool ShowButtonBorder { get; set; }

        public ContentAlignment TextAlign { get; set; }
    }
}
