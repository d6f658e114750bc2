using System.Windows.Forms;

namespace velveRio.controller.Class
{
    /// <summary>
    /// A notice: the title as caption, the message and an OK button that closes it.
    /// </summary>
    public partial class rallatroNotify : Form
    {
        public rallatroNotify(string message, string title)
        {
            InitializeComponent();

            this.Text = title;
            this.la_message.Text = message;
        }
    }
}
