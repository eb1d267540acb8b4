namespace NcTemplateAnalyzer
{
    partial class FrmMain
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
            this.m_txtProjectDir = new System.Windows.Forms.TextBox();
            this.m_btnBrowse = new System.Windows.Forms.Button();
            this.m_btnAnalyze = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnInfo = new System.Windows.Forms.Button();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_tvCheckRoutines = new System.Windows.Forms.TreeView();
            this.m_tvTemplates = new System.Windows.Forms.TreeView();
            this.m_bgWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // m_txtProjectDir
            // 
            this.m_txtProjectDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtProjectDir.Location = new System.Drawing.Point(12, 14);
            this.m_txtProjectDir.Name = "m_txtProjectDir";
            this.m_txtProjectDir.Size = new System.Drawing.Size(523, 20);
            this.m_txtProjectDir.TabIndex = 0;
            // 
            // m_btnBrowse
            // 
            this.m_btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnBrowse.Location = new System.Drawing.Point(541, 12);
            this.m_btnBrowse.Name = "m_btnBrowse";
            this.m_btnBrowse.Size = new System.Drawing.Size(31, 23);
            this.m_btnBrowse.TabIndex = 1;
            this.m_btnBrowse.Text = "...";
            this.m_btnBrowse.UseVisualStyleBackColor = true;
            this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
            // 
            // m_btnAnalyze
            // 
            this.m_btnAnalyze.Location = new System.Drawing.Point(12, 41);
            this.m_btnAnalyze.Name = "m_btnAnalyze";
            this.m_btnAnalyze.Size = new System.Drawing.Size(87, 23);
            this.m_btnAnalyze.TabIndex = 2;
            this.m_btnAnalyze.Text = "Analyze";
            this.m_btnAnalyze.UseVisualStyleBackColor = true;
            this.m_btnAnalyze.Click += new System.EventHandler(this.m_btnAnalyze_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Enabled = false;
            this.m_btnCancel.Location = new System.Drawing.Point(105, 41);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(87, 23);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnInfo
            // 
            this.m_btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnInfo.Location = new System.Drawing.Point(485, 41);
            this.m_btnInfo.Name = "m_btnInfo";
            this.m_btnInfo.Size = new System.Drawing.Size(87, 23);
            this.m_btnInfo.TabIndex = 5;
            this.m_btnInfo.Text = "Info";
            this.m_btnInfo.UseVisualStyleBackColor = true;
            this.m_btnInfo.Click += new System.EventHandler(this.m_btnInfo_Click);
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_progressBar.Location = new System.Drawing.Point(198, 41);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(281, 23);
            this.m_progressBar.TabIndex = 4;
            // 
            // m_tvCheckRoutines
            // 
            this.m_tvCheckRoutines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_tvCheckRoutines.Location = new System.Drawing.Point(12, 70);
            this.m_tvCheckRoutines.Name = "m_tvCheckRoutines";
            this.m_tvCheckRoutines.Size = new System.Drawing.Size(277, 379);
            this.m_tvCheckRoutines.TabIndex = 6;
            // 
            // m_tvTemplates
            // 
            this.m_tvTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tvTemplates.Location = new System.Drawing.Point(295, 70);
            this.m_tvTemplates.Name = "m_tvTemplates";
            this.m_tvTemplates.Size = new System.Drawing.Size(277, 379);
            this.m_tvTemplates.TabIndex = 7;
            // 
            // m_bgWorker
            // 
            this.m_bgWorker.WorkerReportsProgress = true;
            this.m_bgWorker.WorkerSupportsCancellation = true;
            this.m_bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_bgWorker_ProgressChanged);
            this.m_bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgWorker_RunWorkerCompleted);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.m_tvTemplates);
            this.Controls.Add(this.m_tvCheckRoutines);
            this.Controls.Add(this.m_progressBar);
            this.Controls.Add(this.m_btnInfo);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnAnalyze);
            this.Controls.Add(this.m_btnBrowse);
            this.Controls.Add(this.m_txtProjectDir);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NcTemplateAnalyzer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox m_txtProjectDir;
        private System.Windows.Forms.Button m_btnBrowse;
        private System.Windows.Forms.Button m_btnAnalyze;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnInfo;
        private System.Windows.Forms.ProgressBar m_progressBar;
        private System.Windows.Forms.TreeView m_tvCheckRoutines;
        private System.Windows.Forms.TreeView m_tvTemplates;
        private System.ComponentModel.BackgroundWorker m_bgWorker;
    }
}
