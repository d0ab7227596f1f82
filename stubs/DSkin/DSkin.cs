// Stands in for the DSkin WinForms skin library, which is commercial and not served.
// Only the types and members the program's forms use; skin settings are kept but draw nothing.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin
{
    /// <summary>
    /// Per-side border colours of a skinned control (the Borders.* settings).
    /// </summary>
    public class BorderColors
    {
        public Color AllColor { get; set; }
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
    }

    /// <summary>
    /// How a skinned form shows its caption text.
    /// </summary>
    public enum TextShowModes
    {
        None,
        Default,
        Ordinary
    }
}

namespace DSkin.Common
{
    /// <summary>
    /// Which corners of a skinned shape are rounded.
    /// </summary>
    public enum RoundStyle
    {
        All
    }
}

namespace DSkin.Forms
{
    /// <summary>
    /// How a skinned form may be dragged.
    /// </summary>
    public enum MoveModes
    {
        None,
        Default
    }

    /// <summary>
    /// A caption button of a skinned form (the form's CloseBox).
    /// </summary>
    public class SystemButton
    {
        public Size Size { get; set; }
    }

    /// <summary>
    /// A skinned form; here an ordinary Form that keeps the skin settings.
    /// </summary>
    public class DSkinForm : Form
    {
        private readonly SystemButton _closeBox = new SystemButton();

        public TextShowModes CaptionShowMode { get; set; }

        public SystemButton CloseBox
        {
            get { return _closeBox; }
        }

        public bool DrawIcon { get; set; }

        public bool IsLayeredWindowForm { get; set; }

        public MoveModes MoveMode { get; set; }

        public bool ShowSystemButtons { get; set; }
    }
}
