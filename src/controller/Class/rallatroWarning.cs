using System.Windows.Forms;

namespace velveRio.controller.Class
{
    /// <summary>
    /// A warning: the title as caption, the message, and OK and Cancel buttons whose choice
    /// ShowDialog returns.
    /// </summary>
    public partial class rallatroWarning : Form
    {
        public rallatroWarning(string message, string title)
        {
            InitializeComponent();

            this.Text = title;
            this.la_message.Text = message;
        }
    }
}
