using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// The programs' message box: shows the message with WinForms' MessageBox.
    /// </summary>
    public static class MyMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
