/*
 * Shows a modal dialog built from MessageBoxDialog and returns the DialogResult of the button the
 * user picks. Each shorter overload forwards to the next longer one, filling in an empty caption,
 * OK buttons, the Asterisk icon and Button1 as the default.
 */
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    public class MessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            DialogResult t;
            using (MessageBoxDialog tMsg = new MessageBoxDialog())
            {
                tMsg.DialogMessage = text;
                tMsg.Text = caption;
                // Buttons must be assigned before the default button, because the default-button
                // setter focuses whichever buttons this assignment recorded.
                tMsg.DialogButtons = buttons;
                tMsg.DialogIcon = icon;
                tMsg.DialogDefaultButton = defaultButton;
                t = tMsg.ShowDialog();
            }
            return t;
        }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.Asterisk);
        }
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }
        public static DialogResult Show(string text)
        {
            return Show(text, "");
        }
    }
}
