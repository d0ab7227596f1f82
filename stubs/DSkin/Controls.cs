// Stands in for the DSkin WinForms skin library, which is commercial and not served.
// Each control is its WinForms counterpart; the skin settings are kept but draw nothing.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;

namespace DSkin.Controls
{
    public class DSkinButton : Button
    {
        private readonly BorderColors _borders = new BorderColors();

        public BorderColors Borders
        {
            get { return _borders; }
        }

        public bool AdaptImage { get; set; }

        public Color BaseColor { get; set; }

        public Color ButtonBorderColor { get; set; }

        public int ButtonBorderWidth { get; set; }

        public Color HoverColor { get; set; }

        public Image HoverImage { get; set; }

        public bool IsPureColor { get; set; }

        public Image NormalImage { get; set; }

        public Color PressColor { get; set; }

        public Image PressedImage { get; set; }

        public int Radius { get; set; }

        public bool ShowButtonBorder { get; set; }

        public int TextPadding { get; set; }

        public TextRenderingHint TextRenderingHint { get; set; }
    }

    public class DSkinLabel : Label
    {
        private readonly BorderColors _borders = new BorderColors();

        public BorderColors Borders
        {
            get { return _borders; }
        }
    }

    public class DSkinTextBox : TextBox
    {
        private readonly BorderColors _borders = new BorderColors();

        public BorderColors Borders
        {
            get { return _borders; }
        }

        public bool BitmapCache { get; set; }

        public Color TransparencyKey { get; set; }

        public Font WaterFont { get; set; }

        public string WaterText { get; set; }

        public Point WaterTextOffset { get; set; }
    }

    public class DSkinCheckBox : CheckBox
    {
        private readonly BorderColors _borders = new BorderColors();

        public BorderColors Borders
        {
            get { return _borders; }
        }

        public bool AdaptImage { get; set; }

        public Color CheckFlagColor { get; set; }

        public Color CheckFlagColorDisabled { get; set; }

        public Color CheckRectBackColorDisabled { get; set; }

        public Color CheckRectBackColorHighLight { get; set; }

        public Color CheckRectBackColorNormal { get; set; }

        public Color CheckRectBackColorPressed { get; set; }

        public Color CheckRectColor { get; set; }

        public Color CheckRectColorDisabled { get; set; }

        public int CheckRectWidth { get; set; }

        public Image CheckedHover { get; set; }

        public Image CheckedNormal { get; set; }

        public Image CheckedPressed { get; set; }

        public int InnerPaddingWidth { get; set; }

        public int InnerRectInflate { get; set; }

        public int SpaceBetweenCheckMarkAndText { get; set; }

        public Color TextColorDisabled { get; set; }

        public TextRenderingHint TextRenderingHint { get; set; }

        public Image UncheckedHover { get; set; }

        public Image UncheckedNormal { get; set; }

        public Image UncheckedPressed { get; set; }
    }

    /// <summary>
    /// The forms set DrawMode to OwnerDrawFixed and draw nothing themselves, so the items are
    /// drawn here as plain text.
    /// </summary>
    public class DCSkinComboBox : ComboBox
    {
        public string WaterText { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// Mono's DataGridView maps its columns to the items' properties only when its own DataSource is
    /// set, not when the BindingSource it shows is given another list, as Windows' does. The forms bind
    /// the grid to an empty BindingSource and give that its list later, so the grid binds itself anew
    /// then; otherwise every bound cell stays empty.
    /// </summary>
    public class DSkinDataGridView : DataGridView
    {
        private BindingSource _source;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (_source != null)
            {
                _source.DataSourceChanged -= Source_DataSourceChanged;
            }
            _source = DataSource as BindingSource;
            if (_source != null)
            {
                _source.DataSourceChanged += Source_DataSourceChanged;
            }
        }

        private void Source_DataSourceChanged(object sender, EventArgs e)
        {
            // The source is copied first because setting DataSource to null runs
            // OnDataSourceChanged, which detaches the handler and sets _source to null. Assigning
            // the copy back runs it again and attaches the handler once more, to the same source,
            // so it stays subscribed just once.
            BindingSource source = _source;
            DataSource = null;
            DataSource = source;
        }

        public Font ColumnFont { get; set; }

        public Color ColumnSelectForeColor { get; set; }

        public Font HeadFont { get; set; }

        public Color HeadSelectForeColor { get; set; }

        public Image TitleBack { get; set; }

        public Color TitleBackColorBegin { get; set; }

        public Color TitleBackColorEnd { get; set; }
    }

    public class DSkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }

        public Color Back { get; set; }

        public int BackRadius { get; set; }

        public Color Base { get; set; }

        public Color DropDownImageSeparator { get; set; }

        public Color Fore { get; set; }

        public Color HoverFore { get; set; }

        public bool ItemAnamorphosis { get; set; }

        public Color ItemBorder { get; set; }

        public bool ItemBorderShow { get; set; }

        public Color ItemHover { get; set; }

        public Color ItemPressed { get; set; }

        public int ItemRadius { get; set; }

        public RoundStyle ItemRadiusStyle { get; set; }

        public Color ItemSplitter { get; set; }

        public RoundStyle RadiusStyle { get; set; }

        public bool SkinAllColor { get; set; }

        public bool TitleAnamorphosis { get; set; }

        public Color TitleColor { get; set; }

        public int TitleRadius { get; set; }

        public RoundStyle TitleRadiusStyle { get; set; }
    }
}
