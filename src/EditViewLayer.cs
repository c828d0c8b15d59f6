using System.Drawing;
using System.Windows.Forms;

namespace Obtedex.EncoreBasic.InfrastructureView
{
    public static class EditViewLayer
    {
        /// <summary>
        /// Shows the form modally over the given area.
        /// </summary>
        public static DialogResult ShowDialog(Form form, Size size, Point location)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Size = size;
            form.Location = location;
            return form.ShowDialog();
        }

        /// <summary>
        /// Shows the file dialog modally over a window that covers the given area.
        /// </summary>
        public static DialogResult ShowDialog(SaveFileDialog dialog, Size size, Point location)
        {
            using (Form owner = new Form())
            {
                owner.StartPosition = FormStartPosition.Manual;
                owner.Size = size;
                owner.Location = location;
                owner.ShowInTaskbar = false;
                owner.Show();
                return dialog.ShowDialog(owner);
            }
        }
    }
}
