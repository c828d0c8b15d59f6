// Stand-in for the Infragistics.Win library (appearances and the shared value types that the
// designer code sets). The values are kept; the controls apply them where Windows Forms has the like.
using System.Drawing;

namespace Infragistics.Win
{
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientAlignment { Default, Element, Client, Container, Form }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed }
    public enum UIElementButtonStyle { Default, Flat, Button3D, Borderless }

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
