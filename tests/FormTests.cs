/*
 * Drives the two forms as a user would. FrmMain runs a full analysis on a generated project and
 * both trees are checked, and FrmInfo is checked for its logo, description and current year.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace NcTemplateAnalyzer.Tests
{
    [TestFixture]
    public class FormTests : ProjectFolderTest
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single fails unless exactly one control anywhere in the form has that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Tree(Form form, string name)
        {
            // Each top-level node becomes a sorted Links line, in the same format as the analyzer
            // tests.
            return Find<TreeView>(form, name).Nodes.Cast<TreeNode>()
                .Select(n => Links(n.Text, n.Nodes.Cast<TreeNode>().Select(c => c.Text))).OrderBy(s => s).ToArray();
        }

        [Test]
        public void FrmMain_Analyze_FillsBothTrees()
        {
            using (FrmMain frmMain = new FrmMain())
            {
                frmMain.Show();
                Find<TextBox>(frmMain, "m_txtProjectDir").Text = MakeProject("6.1.0");
                Button analyze = Find<Button>(frmMain, "m_btnAnalyze");

                analyze.PerformClick();
                Assert.IsFalse(analyze.Enabled);
                Stopwatch watch = Stopwatch.StartNew();
                // The worker's progress and completion events are posted to this thread's message
                // loop, so it must be pumped; the loop stops when Analyze is enabled again or
                // after 20 seconds.
                while (!analyze.Enabled && watch.Elapsed < TimeSpan.FromSeconds(20))
                    Application.DoEvents();

                Assert.IsTrue(analyze.Enabled);
                // Progress must end at exactly 100, the bar's maximum.
                Assert.AreEqual(100, Find<ProgressBar>(frmMain, "m_progressBar").Value);
                CollectionAssert.AreEqual(new[] { "r1.chr: a.tif, missing.tif", "r2.chr: a.tif" }, Tree(frmMain, "m_tvCheckRoutines"));
                CollectionAssert.AreEqual(new[] { "a.tif: r1.chr, r2.chr", "b.tif: ", "missing.tif: r1.chr" }, Tree(frmMain, "m_tvTemplates"));
            }
        }

        [Test]
        public void FrmInfo_LoadsResourcesAndThisYear()
        {
            using (FrmInfo frmInfo = new FrmInfo())
            {
                frmInfo.Show();

                Assert.IsNotNull(Find<PictureBox>(frmInfo, "m_picLogo").Image);
                Assert.IsNotEmpty(Find<Label>(frmInfo, "m_lblDescription").Text);
                StringAssert.Contains(DateTime.Now.Year.ToString(), Find<Label>(frmInfo, "m_lblCopyrightValue").Text);
            }
        }
    }
}
