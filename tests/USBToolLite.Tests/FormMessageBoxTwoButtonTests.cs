using System;
using System.Reflection;
using System.Windows.Forms;
using WindControls;
using Xunit;

namespace USBToolLite.Tests
{
    public class FormMessageBoxTwoButtonTests
    {
        /// <summary>
        /// Hands a window message to the control as the message loop would.
        /// </summary>
        private static void Send(Control control, int message, int wParam)
        {
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)0x00050005) });
        }

        [Fact]
        public void ReturnGivesOkAndCancelGivesCancel()
        {
            Form owner = new Form();
            FormMessageBoxTwoButton ok = new FormMessageBoxTwoButton("Upgrade now?");
            // WM_KEYDOWN on the Cancel button still confirms: the form previews every key.
            ok.Shown += (sender, e) => Send(ok.windImageButton_cancel, 0x0100, (int)Keys.Return);
            ok.Show(owner);
            Assert.Equal(DialogResult.OK, ok.DialogResult);
            Assert.Equal(DialogResult.OK, ok.dialogResult);

            FormMessageBoxTwoButton cancel = new FormMessageBoxTwoButton("Upgrade now?");
            // WM_LBUTTONDOWN, then WM_LBUTTONUP.
            cancel.Shown += (sender, e) =>
            {
                Send(cancel.windImageButton_cancel, 0x0201, 1);
                Send(cancel.windImageButton_cancel, 0x0202, 0);
            };
            cancel.Show(owner);
            Assert.Equal(DialogResult.Cancel, cancel.DialogResult);
            Assert.Equal(DialogResult.Cancel, cancel.dialogResult);
        }
    }
}
