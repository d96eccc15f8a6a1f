/*
 * Shows Windows Forms message boxes whose icon follows the ResultType; the OK/Cancel variant turns
 * the answer into 1 or 0, the values PreMsCore's OS check compares against.
 */
using System.Windows.Forms;
using torneTec.SetupGen.PreMastersetup.Core.Enums;

namespace torneTec.SetupGen.PreMastersetup.MessageBoxes
{
    /// <summary>
    /// Message boxes with the icon of the result type.
    /// </summary>
    public class MessageBoxWrapper
    {
        public void ShowMsgBox(string message, string caption, ResultType resultType, string[] args)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, GetIcon(resultType));
        }

        /// <summary>
        /// Returns 1 for OK and 0 for Cancel.
        /// </summary>
        public int ShowMsgBoxOkCancel(string message, string caption, ResultType resultType, string[] args)
        {
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, GetIcon(resultType));
            // Closing the box any other way, such as with Escape, also gives 0.
            return result == DialogResult.OK ? 1 : 0;
        }

        /// <summary>
        /// Information is the default, so any ResultType without its own case gets the information
        /// icon.
        /// </summary>
        private static MessageBoxIcon GetIcon(ResultType resultType)
        {
            switch(resultType)
            {
                case ResultType.Error: return MessageBoxIcon.Error;
                case ResultType.CustomWarning: return MessageBoxIcon.Warning;
                default: return MessageBoxIcon.Information;
            }
        }
    }
}
