using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Short forms of the message boxes the program shows.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Shows an information message with an OK button.
        /// </summary>
        public static DialogResult ShowInfoOK(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows a warning message with an OK button.
        /// </summary>
        public static DialogResult ShowWarningOK(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
