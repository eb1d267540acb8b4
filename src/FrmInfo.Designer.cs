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
            this.m_lblDescription = new System.Windows.Forms.Label();
            this.m_lblCopyright = new System.Windows.Forms.Label();
            this.m_lblCopyrightValue = new System.Windows.Forms.Label();
            this.m_picLogo = new System.Windows.Forms.PictureBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblDescription.Location = new System.Drawing.Point(12, 75);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(458, 112);
            this.m_lblDescription.TabIndex = 0;
            this.m_lblDescription.Text = resources.GetString("m_lblDescription.Text");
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
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(383, 224);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(87, 23);
            this.m_btnOk.TabIndex = 11;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // FrmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 259);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_lblDescription);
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

        private System.Windows.Forms.Label m_lblDescription;
        private System.Windows.Forms.Label m_lblCopyright;
        private System.Windows.Forms.Label m_lblCopyrightValue;
        private System.Windows.Forms.PictureBox m_picLogo;
        private System.Windows.Forms.Button m_btnOk;
    }
}
