using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// The message box of the option dialog.
    /// </summary>
    internal static class CommonMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
