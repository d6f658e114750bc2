// Stand-in for WebKit.NET's WebKitBrowser: a renderer that can't run here. It fetches and draws
// no page; it keeps the address it is sent to and shows it, and keeps the settings it is given.
using System;
using System.Windows.Forms;

namespace WebKit
{
    public class WebKitBrowser : Control
    {
        public Uri Url { get; private set; }
        public string UserAgent { get; set; }
        public bool UseJavaScript { get; set; }
        public bool AllowCookies { get; set; }

        public void Navigate(string url)
        {
            Url = new Uri(url);
            Text = Url.ToString();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
    }
}
