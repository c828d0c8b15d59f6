using System.Drawing;
using System.Windows.Forms;

namespace Obtedex.EncoreBasic.InfrastructureView
{
    /// <summary>
    /// A tab control without tab headers: its pages are shown one at a time, as the steps of a wizard.
    /// </summary>
    public class TabWizard : TabControl
    {
        public TabWizard()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }
    }
}
