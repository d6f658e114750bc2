namespace velveRio.view
{
    partial class rallatroBackViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rallatro_backview = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // rallatro_backview
            // 
            this.rallatro_backview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rallatro_backview.Location = new System.Drawing.Point(0, 0);
            this.rallatro_backview.Name = "rallatro_backview";
            this.rallatro_backview.Size = new System.Drawing.Size(284, 431);
            this.rallatro_backview.TabIndex = 0;
            this.rallatro_backview.Paint += new System.Windows.Forms.PaintEventHandler(this.rallatro_backview_Paint);
            // 
            // rallatroBackViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 431);
            this.Controls.Add(this.rallatro_backview);
            this.Name = "rallatroBackViewer";
            this.Text = "rallatroBackViewer";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel rallatro_backview;
    }
}
