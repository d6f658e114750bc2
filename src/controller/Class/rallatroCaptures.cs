/*
 * Shows one capture entry as a panel: a title label, a URL label, a small delete icon and a button
 * whose stretched background is the captured image. The constructor only creates the four child
 * controls and takes the shared Singleton. Nothing appears until initCapture sets their text,
 * fonts and sizes and adds them to the panel. initCapture also stores the caller's array index in
 * theIndex and copies the singleton's current page index into the button's TabIndex.
 */
using velveRio.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using velveRio.controller.Class;
using velveRio.model;

namespace velveRio.controller.Class
{
    public class rallatroCaptures : Panel
    {
        internal Singleton sgl;
        private ComponentResourceManager resources;

        public Button bi_cap;
        public Label la_title;
        public Label la_url;
        public PictureBox pb_delete;
        /// <summary>
        /// Holds the array_idx passed to initCapture; it stays 0 until then.
        /// </summary>
        public int theIndex;

        /// <summary>
        /// The controls built here are not yet in Controls, so the panel is empty until initCapture
        /// runs.
        /// </summary>
        public rallatroCaptures(System.Type t)
        {
            resources = new ComponentResourceManager(t);
            this.sgl = Singleton.Instance;
            this.bi_cap = new Button();
            this.la_title = new Label();
            this.la_url = new Label();
            this.pb_delete = new PictureBox();
            this.Visible = true;
        }

        public virtual void initCapture(string title, string url, Image img, int array_idx)
        {
            this.theIndex = array_idx;

            // Paired with ResumeLayout(false) at the end, so the property changes below do not
            // trigger layout one by one.
            this.SuspendLayout();

            this.la_title.Location = new System.Drawing.Point(0, 3);
            this.la_title.Text = title;
            this.la_title.AutoSize = false;
            this.la_title.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.la_title.Font = new System.Drawing.Font("굴림", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.la_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.la_title.Width = 180;
            // Docked to the bottom, its width follows the panel, so the Width and Location set
            // here have no effect; the stacking comes from the Add calls below.
            this.la_title.Dock = DockStyle.Bottom;
            this.la_title.Margin = new System.Windows.Forms.Padding(10);

            // url
            this.la_url.Location = new System.Drawing.Point(0, 30);
            this.la_url.Text = url;
            this.la_url.AutoSize = false;
            this.la_url.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.la_url.Font = new System.Drawing.Font("굴림", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.la_url.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.la_url.Width = 180;
            this.la_url.Dock = DockStyle.Bottom;
            this.la_url.Margin = new System.Windows.Forms.Padding(10);

            // delete icon
            this.pb_delete.BackColor = System.Drawing.Color.Transparent;
            this.pb_delete.Image = Resources.delete_icon_small_2;
            // The icon is not docked, so this fixed location is used as is.
            this.pb_delete.Location = new System.Drawing.Point(23, 43);
            this.pb_delete.Name = "pb_delete_icon";
            this.pb_delete.Size = new System.Drawing.Size(25, 25);
            this.pb_delete.TabIndex = 0;
            this.pb_delete.TabStop = false;

            bi_cap.Location = new System.Drawing.Point(0, 52);
            bi_cap.TabIndex = sgl.crtPageIdx;
            bi_cap.Width = 160;
            // With bottom docking the height of 230 is kept while the width follows the panel.
            bi_cap.Height = 230;
            bi_cap.BackgroundImageLayout = ImageLayout.Stretch;
            bi_cap.BackgroundImage = img;
            bi_cap.Dock = DockStyle.Bottom;
            bi_cap.Margin = new System.Windows.Forms.Padding(30);

            // Docked controls are laid out from the last-added one first, so bi_cap sits lowest,
            // la_url above it and la_title above that; reordering these calls changes the stack.
            this.Controls.Add(this.pb_delete);
            this.Controls.Add(this.la_title);
            this.Controls.Add(this.la_url);
            this.Controls.Add(this.bi_cap);

            this.ResumeLayout(false);
        }

    }
}
