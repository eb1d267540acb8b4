using System;
using System.Windows.Forms;

namespace NcTemplateAnalyzer
{
    public partial class FrmInfo : Form
    {
        public FrmInfo()
        {
            InitializeComponent();
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmInfo_Load(object sender, EventArgs e)
        {
            // Takes the year from the clock each time the form loads, replacing the designer text.
            m_lblCopyrightValue.Text = String.Format("© {0} LanteRa GmbH", DateTime.Now.Year);
        }
    }
}
