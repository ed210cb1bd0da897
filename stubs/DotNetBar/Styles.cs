// Stand-in for DevComponents DotNetBar, a commercial WinForms control library that no registry
// serves here. Only the types and members JalriVo uses. This file holds the style enums and
// style objects: their values are only kept, the colour-scheme renderer is not rebuilt.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eStyleBorderType { None, Solid }
    public enum eDotNetBarStyle { Office2007 }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eTooltipColor { Default, Yellow, Office2003, Lemon }
    public enum eCornerType { Square, Rounded }
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground }
    public enum eBorderType { None, SingleLine }
    public enum eOrientation { Horizontal, Vertical }
    public enum eBackgroundImagePosition { Stretch, TopLeft }
    public enum eStyleTextAlignment { Near, Center, Far }

    /// <summary>
    /// Style of group panels, item panels and control borders.
    /// </summary>
    public class ElementStyle
    {
        public string Class;
        public Color BackColor, BorderColor;
        public eColorSchemePart BackColorSchemePart, BackColor2SchemePart, BorderColorSchemePart, TextColorSchemePart;
        public int BackColorGradientAngle, CornerDiameter;
        public eCornerType CornerType;
        public eStyleBorderType BorderBottom, BorderLeft, BorderRight, BorderTop;
        public int BorderBottomWidth, BorderLeftWidth, BorderRightWidth, BorderTopWidth;
        public int PaddingBottom, PaddingLeft, PaddingRight, PaddingTop;
        public eStyleTextAlignment TextLineAlignment;
    }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart;
    }

    /// <summary>
    /// Style of a PanelEx. Alignment, MarginLeft and BackgroundImage are used when the panel paints
    /// its text.
    /// </summary>
    public class ItemStyle
    {
        private Control myOwner;
        private Image myBackgroundImage;

        public StringAlignment Alignment = StringAlignment.Near;
        public ColorEx BackColor1 = new ColorEx(), BackColor2 = new ColorEx(), BorderColor = new ColorEx(), ForeColor = new ColorEx();
        public eBorderType Border;
        public int GradientAngle, MarginLeft;
        public eBackgroundImagePosition BackgroundImagePosition;

        public ItemStyle(Control owner)
        {
            myOwner = owner;
        }

        public Image BackgroundImage
        {
            get { return myBackgroundImage; }
            set
            {
                myBackgroundImage = value;
                myOwner.Invalidate();
            }
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Silver, Black }
}
