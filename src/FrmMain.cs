/*
 * Lets the user pick a project folder, runs the analysis on a BackgroundWorker and shows the
 * results as two trees. Analyze checks the folder, gives the Analyzer the folder and two new
 * dictionaries, clears the views and starts the worker, whose DoWork is the Analyzer's
 * AnalyzeAsync. Each progress report carries one CheckRoutine, which becomes a node with its
 * templates beneath it. On completion the other tree is built from the Analyzer's template
 * dictionary. The Analyze and Cancel buttons swap enabled states around each run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NcTemplateAnalyzer
{
    public partial class FrmMain : Form
    {
        private Analyzer m_Analyzer = new Analyzer();

        public FrmMain()
        {
            InitializeComponent();
            // DoWork runs the Analyzer's own method on a thread-pool thread, so that method must
            // not touch controls.
            m_bgWorker.DoWork += new DoWorkEventHandler(m_Analyzer.AnalyzeAsync);
        }

        private void m_btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.SelectedPath = m_txtProjectDir.Text;
                if (folderBrowser.ShowDialog(this) == DialogResult.OK)
                    m_txtProjectDir.Text = folderBrowser.SelectedPath;
            }
        }

        private void m_btnAnalyze_Click(object sender, EventArgs e)
        {
            // The folder is checked before anything is reset, so a rejected folder leaves the
            // previous results on screen.
            if (!m_Analyzer.IsValidLanteRaProjectFolder(m_txtProjectDir.Text))
            {
                MessageBox.Show(this, "This is no valid project folder of version 6.1 or later.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_Analyzer.ProjectDir = m_txtProjectDir.Text;
            // New dictionaries for each run keep an earlier run's entries out of the new results.
            m_Analyzer.CheckRoutines = new Dictionary<string, CheckRoutine>();
            m_Analyzer.Templates = new Dictionary<string, Pattern>();
            m_tvCheckRoutines.Nodes.Clear();
            m_tvTemplates.Nodes.Clear();
            m_progressBar.Value = 0;
            // Disabling Analyze matters, because RunWorkerAsync throws while the worker is still
            // busy.
            m_btnAnalyze.Enabled = false;
            m_btnCancel.Enabled = true;
            m_bgWorker.RunWorkerAsync();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            m_btnCancel.Enabled = false;
            m_bgWorker.CancelAsync();
        }

        private void m_btnInfo_Click(object sender, EventArgs e)
        {
            using (FrmInfo frmInfo = new FrmInfo())
            {
                frmInfo.ShowDialog(this);
            }
        }

        private void m_bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The analyzer's steps add up to 101 so that rounding never stops them short of 100.
            m_progressBar.Value = Math.Min(e.ProgressPercentage, m_progressBar.Maximum);

            CheckRoutine checkRoutine = (CheckRoutine)e.UserState;
            TreeNode checkRoutineNode = m_tvCheckRoutines.Nodes.Add(checkRoutine.FileName);
            foreach (Pattern template in checkRoutine.Templates)
                checkRoutineNode.Nodes.Add(template.FileName);
        }

        private void m_bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_btnAnalyze.Enabled = true;
            m_btnCancel.Enabled = false;
            // A cancelled run has no Error, so it still falls through and lists the templates
            // collected so far.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (Pattern template in m_Analyzer.Templates.Values)
            {
                TreeNode templateNode = m_tvTemplates.Nodes.Add(template.FileName);
                foreach (CheckRoutine checkRoutine in template.CheckRoutines)
                    templateNode.Nodes.Add(checkRoutine.FileName);
            }
        }
    }
}
