namespace velveRio.view
{
    partial class rallatroSpeechView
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rb_tts = new System.Windows.Forms.RichTextBox();
            this.la_per = new System.Windows.Forms.Label();
            this.la_tts_percent = new System.Windows.Forms.Label();
            this.tb_speech = new System.Windows.Forms.TrackBar();
            this.bt_tts_refresh = new System.Windows.Forms.Button();
            this.btn_tts_play = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_speech)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rb_tts);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.la_per);
            this.splitContainer1.Panel2.Controls.Add(this.la_tts_percent);
            this.splitContainer1.Panel2.Controls.Add(this.tb_speech);
            this.splitContainer1.Panel2.Controls.Add(this.bt_tts_refresh);
            this.splitContainer1.Panel2.Controls.Add(this.btn_tts_play);
            this.splitContainer1.Size = new System.Drawing.Size(339, 481);
            this.splitContainer1.SplitterDistance = 426;
            this.splitContainer1.TabIndex = 0;
            // 
            // rb_tts
            // 
            this.rb_tts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_tts.Location = new System.Drawing.Point(0, 0);
            this.rb_tts.Name = "rb_tts";
            this.rb_tts.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rb_tts.Size = new System.Drawing.Size(339, 426);
            this.rb_tts.TabIndex = 0;
            this.rb_tts.Text = "";
            // 
            // la_per
            // 
            this.la_per.AutoSize = true;
            this.la_per.Location = new System.Drawing.Point(172, 5);
            this.la_per.Name = "la_per";
            this.la_per.Size = new System.Drawing.Size(15, 12);
            this.la_per.TabIndex = 5;
            this.la_per.Text = "%";
            // 
            // la_tts_percent
            // 
            this.la_tts_percent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.la_tts_percent.Location = new System.Drawing.Point(152, 5);
            this.la_tts_percent.Name = "la_tts_percent";
            this.la_tts_percent.Size = new System.Drawing.Size(23, 12);
            this.la_tts_percent.TabIndex = 4;
            this.la_tts_percent.Text = "100";
            this.la_tts_percent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_speech
            // 
            this.tb_speech.AutoSize = false;
            this.tb_speech.Enabled = false;
            this.tb_speech.Location = new System.Drawing.Point(39, 17);
            this.tb_speech.Margin = new System.Windows.Forms.Padding(0);
            this.tb_speech.Maximum = 100;
            this.tb_speech.Name = "tb_speech";
            this.tb_speech.Size = new System.Drawing.Size(258, 20);
            this.tb_speech.TabIndex = 3;
            this.tb_speech.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_speech.Scroll += new System.EventHandler(this.tb_speech_Scroll);
            // 
            // bt_tts_refresh
            // 
            this.bt_tts_refresh.BackgroundImage = global::velveRio.Properties.Resources.reload;
            this.bt_tts_refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_tts_refresh.Location = new System.Drawing.Point(300, 13);
            this.bt_tts_refresh.Name = "bt_tts_refresh";
            this.bt_tts_refresh.Size = new System.Drawing.Size(24, 23);
            this.bt_tts_refresh.TabIndex = 2;
            this.bt_tts_refresh.UseVisualStyleBackColor = true;
            this.bt_tts_refresh.Click += new System.EventHandler(this.bt_tts_refresh_Click);
            // 
            // btn_tts_play
            // 
            this.btn_tts_play.BackgroundImage = global::velveRio.Properties.Resources.media_pause_sm;
            this.btn_tts_play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_tts_play.Location = new System.Drawing.Point(14, 13);
            this.btn_tts_play.Name = "btn_tts_play";
            this.btn_tts_play.Size = new System.Drawing.Size(25, 23);
            this.btn_tts_play.TabIndex = 0;
            this.btn_tts_play.UseVisualStyleBackColor = true;
            this.btn_tts_play.Click += new System.EventHandler(this.btn_tts_play_Click);
            // 
            // rallatroSpeechView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 481);
            this.Controls.Add(this.splitContainer1);
            this.Name = "rallatroSpeechView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "rallatroSpeechView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rallatroSpeechView_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_speech)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rb_tts;
        private System.Windows.Forms.Button bt_tts_refresh;
        private System.Windows.Forms.Button btn_tts_play;
        private System.Windows.Forms.TrackBar tb_speech;
        private System.Windows.Forms.Label la_tts_percent;
        private System.Windows.Forms.Label la_per;
    }
}
