// Stand-in for Infragistics.Win.Misc: UltraButton is a Windows Forms button that shows the colours of
// its Appearance.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                BackColor = value.BackColor;
                ForeColor = value.ForeColor;
                FlatAppearance.BorderColor = value.BorderColor;
            }
        }

        public UIElementButtonStyle ButtonStyle
        {
            get { return FlatStyle == FlatStyle.Flat ? UIElementButtonStyle.Flat : UIElementButtonStyle.Default; }
            set { FlatStyle = value == UIElementButtonStyle.Flat ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        /// <summary>
        /// Stored but ignored here; in Infragistics these pick the style library, style set and
        /// theming.
        /// </summary>
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}
