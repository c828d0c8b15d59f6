// Stand-in for the Infragistics.Win library (appearances and the shared value types that the
// designer code sets). The values are kept; the controls apply them where Windows Forms has the like.
using System.Drawing;

namespace Infragistics.Win
{
    public enum Alpha { Default, Transparent }
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientAlignment { Default, Element }
    public enum GradientStyle { Default, Vertical, Horizontal }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum ImageBackgroundStyle { Default, Stretched }
    public enum TextTrimming { Default, EllipsisCharacter }
    public enum UIElementBorderStyle { Default, Solid, Dotted }
    public enum UIElementButtonStyle { Default, Flat }

    public struct DefaultableInteger
    {
        public DefaultableInteger(int value) : this()
        {
            Value = value;
        }

        public int Value { get; private set; }
    }

    /// <summary>The font settings of an appearance; the designer applies resources to it.</summary>
    public class FontData
    {
    }

    public class Appearance
    {
        public Appearance()
        {
            FontData = new FontData();
        }

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Color ForeColor { get; set; }
        public Alpha BorderAlpha { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public FontData FontData { get; private set; }
        public string ForceApplyResources { get; set; }
    }
}
