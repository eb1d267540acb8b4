namespace NcTemplateAnalyzer
{
    partial class FrmInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblCopyright = new System.Windows.Forms.Label();
            this.m_lblCopyrightValue = new System.Windows.Forms.Label();
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(458, 112);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // m_lblCopyright
            // 
            this.m_lblCopyright.AutoSize = true;
            this.m_lblCopyright.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblCopyright.Location = new System.Drawing.Point(9, 204);
            this.m_lblCopyright.Name = "m_lblCopyright";
            this.m_lblCopyright.Size = new System.Drawing.Size(54, 13);
            this.m_lblCopyright.TabIndex = 9;
            this.m_lblCopyright.Text = "Copyright:";
            // 
            // m_lblCopyrightValue
            // 
            this.m_lblCopyrightValue.AutoSize = true;
            this.m_lblCopyrightValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lblCopyrightValue.Location = new System.Drawing.Point(69, 204);
            this.m_lblCopyrightValue.Name = "m_lblCopyrightValue";
            this.m_lblCopyrightValue.Size = new System.Drawing.Size(139, 13);
            this.m_lblCopyrightValue.TabIndex = 10;
            this.m_lblCopyrightValue.Text = "© 2018 LanteRa GmbH";
            // 
            // m_picLogo
            // 
            this.m_picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_picLogo.Image = ((System.Drawing.Image)(resources.GetObject("m_picLogo.Image")));
            this.m_picLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_picLogo.Location = new System.Drawing.Point(12, 12);
            this.m_picLogo.Name = "m_picLogo";
            this.m_picLogo.Size = new System.Drawing.Size(149, 78);
            this.m_picLogo.TabIndex = 8;
            this.m_picLogo.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(383, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 259);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_lblCopyright);
            this.Controls.Add(this.m_lblCopyrightValue);
            this.Controls.Add(this.m_picLogo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NcTemplateAnalyzer  Info";
            this.Load += new System.EventHandler(this.FrmInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblCopyright;
        private System.Windows.Forms.Label m_lblCopyrightValue;
        private System.Windows.Forms.PictureBox m_picLogo;
        private System.Windows.Forms.Button button1;
    }
}
