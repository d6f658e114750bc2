/*
 * Static helpers that show modal dialogs over an owner window and dispose each form once it
 * closes.
 */
using velveRio.controller.Class;
using System.Windows.Forms;

namespace velveRio.lib
{
    public class NotifyBox
    {
        public static void show(IWin32Window owner, string message, string title)
        {
            using (rallatroNotify rallatroNotify = new rallatroNotify(message, title))
            {
                rallatroNotify.ShowDialog(owner);
            }
        }
        /// <summary>
        /// Unlike show, returns the dialog's result so the caller can branch on it; the result is
        /// read before the using block disposes the form.
        /// </summary>
        public static DialogResult showDialog(IWin32Window owner, string message, string title)
        {
            using (rallatroWarning rallatroWarning = new rallatroWarning(message, title))
            {
                return rallatroWarning.ShowDialog(owner);
            }
        }
    }
}
