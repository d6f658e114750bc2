/*
 * Opens a form whose constructor builds the designer layout first, so the rallatro_backview panel
 * exists, then docks a new WebKit browser inside that panel and navigates it to a fixed start
 * page.
 */
using System.Windows.Forms;
using WebKit;

namespace velveRio.view
{
    public partial class rallatroBackViewer : Form
    {
        public rallatroBackViewer()
        {
            InitializeComponent();

            loadDefaultUrl();
        }

        private void loadDefaultUrl()
        {
            WebKitBrowser wkb = new WebKitBrowser();
            wkb.Dock = DockStyle.Fill;
            rallatro_backview.Controls.Add(wkb);
            wkb.Navigate("http://www.naver.com");
        }
        
        private void rallatro_backview_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
