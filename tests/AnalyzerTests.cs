/*
 * Tests the Analyzer against small throwaway project folders on disk. A shared base class builds
 * each folder with a version header, two check routine files, template images and an excluded
 * subfolder, and it deletes every folder it made after each test. The tests cover links in both
 * directions, a cancellation already pending when the asynchronous entry point runs, which config
 * versions count as valid, and the error raised when a project has no check routines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace NcTemplateAnalyzer.Tests
{
    /// <summary>
    /// Makes project folders in the temp directory and removes them after each test.
    /// </summary>
    public abstract class ProjectFolderTest
    {
        /// <summary>
        /// Holds every folder MakeProject creates, so the teardown can remove it even when the test
        /// failed.
        /// </summary>
        private List<string> m_Dirs = new List<string>();

        [TearDown]
        public void RemoveProjectFolders()
        {
            foreach (string dir in m_Dirs)
                Directory.Delete(dir, true);
            m_Dirs.Clear();
        }

        /// <summary>
        /// r1.chr names a.tif and missing.tif, r2.chr names a.tif; b.tif is unused and
        /// _UNUSED/c.tif excluded. A null version leaves the config without a header.
        /// </summary>
        protected string MakeProject(string version, bool withRoutines = true)
        {
            // A random name under the temp path keeps tests from sharing a folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            m_Dirs.Add(dir);
            string routinesDir = Path.Combine(dir, "Check Routines");
            string templatesDir = Path.Combine(routinesDir, "Templates");
            Directory.CreateDirectory(Path.Combine(dir, "Configuration"));
            // Creating _UNUSED also creates Check Routines and Templates above it.
            Directory.CreateDirectory(Path.Combine(templatesDir, "_UNUSED"));
            Directory.CreateDirectory(Path.Combine(routinesDir, "Print Quality Inspection Images"));
            // An empty header gives a config that the version check must reject, as the null case
            // in the validity test expects.
            string header = version == null ? "" : "<header><created_by_version>" + version + "</created_by_version><created_date_time>2018-05-04T10:00:00</created_date_time></header>";
            File.WriteAllText(Path.Combine(dir, "Configuration", "NC61CFG.DP.CFGX"), "<?xml version=\"1.0\"?><lantera_dp_configuration xmlns=\"http://www.lantera.com/xml\">" + header + "</lantera_dp_configuration>");
            if (withRoutines)
            {
                // Each routine names templates as $PROJECTDIR paths with backslashes, each ending
                // in a NUL and mixed with other bytes, so r1 links a.tif and the never-created
                // missing.tif.
                File.WriteAllText(Path.Combine(routinesDir, "r1.chr"), "\u0001\u0002$PROJECTDIR\\Check Routines\\Templates\\a.tif\0\u0007$PROJECTDIR\\Check Routines\\Templates\\missing.tif\0");
                File.WriteAllText(Path.Combine(routinesDir, "r2.chr"), "\u0003$PROJECTDIR\\Check Routines\\Templates\\a.tif\0");
            }
            foreach (string template in new[] { "a.tif", "b.tif", Path.Combine("_UNUSED", "c.tif") })
                File.WriteAllText(Path.Combine(templatesDir, template), "");
            return dir;
        }

        protected static string Links(string name, IEnumerable<string> linked)
        {
            // Sorted so that order doesn't matter: Links("b.tif", nothing) gives "b.tif: ", and
            // two links give "a.tif: r1.chr, r2.chr".
            return name + ": " + string.Join(", ", linked.OrderBy(l => l));
        }
    }

    [TestFixture]
    public class AnalyzerTests : ProjectFolderTest
    {
        [Test]
        public void Analyze_LinksRoutinesAndTemplatesInBothDirections()
        {
            string projectDir = MakeProject("6.1.0");
            var checkRoutines = new Dictionary<string, CheckRoutine>();
            var templates = new Dictionary<string, Pattern>();
            string r1 = Path.Combine(projectDir, "Check Routines", "r1.chr");

            // Another program holds r1.chr open and shares it for reading only.
            using (new FileStream(r1, FileMode.Open, FileAccess.Read, FileShare.Read))
                new Analyzer().Analyze(projectDir, checkRoutines, templates);

            // Both sides are compared sorted because dictionary enumeration order is not fixed.
            CollectionAssert.AreEqual(new[] { "r1.chr: a.tif, missing.tif", "r2.chr: a.tif" },
                checkRoutines.Values.Select(c => Links(c.FileName, c.Templates.Select(t => t.FileName))).OrderBy(s => s));
            // b.tif appears with no routines while _UNUSED/c.tif is absent, and missing.tif is
            // listed although no such file exists.
            CollectionAssert.AreEqual(new[] { "a.tif: r1.chr, r2.chr", "b.tif: ", "missing.tif: r1.chr" },
                templates.Values.Select(t => Links(t.FileName, t.CheckRoutines.Select(c => c.FileName))).OrderBy(s => s));
            // Templates are keyed by full path under the project folder, here for a file that
            // exists only as a reference.
            Assert.IsTrue(templates.ContainsKey(Path.Combine(projectDir, "Check Routines", "Templates", "missing.tif")));
        }

        [Test]
        public void AnalyzeAsync_PendingCancellation_SetsCancelAndLinksNothing()
        {
            var analyzer = new Analyzer();
            analyzer.ProjectDir = MakeProject("6.1.0");
            analyzer.CheckRoutines = new Dictionary<string, CheckRoutine>();
            analyzer.Templates = new Dictionary<string, Pattern>();
            var bgWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // Because cancellation is supported, CancelAsync sets CancellationPending at once,
            // even though the worker never started.
            bgWorker.CancelAsync();
            var e = new DoWorkEventArgs(null);

            // This is called directly on the test thread, so nothing is marshalled and the outcome
            // is read straight from e.
            analyzer.AnalyzeAsync(bgWorker, e);

            Assert.IsTrue(e.Cancel);
            // Both routines are still recorded, so they are gathered before cancellation stops the
            // linking.
            Assert.AreEqual(2, analyzer.CheckRoutines.Count);
            Assert.IsTrue(analyzer.CheckRoutines.Values.All(c => c.Templates.Count == 0));
            Assert.IsTrue(analyzer.Templates.Values.All(t => t.CheckRoutines.Count == 0));
            Assert.AreEqual(0, analyzer.ProgressPercentage);
        }

        [Test]
        public void IsValidLanteRaProjectFolder_AcceptsVersion61AndLater()
        {
            var analyzer = new Analyzer();
            string noConfig = MakeProject("6.1.0");
            // This gives a folder with no config file at all.
            File.Delete(Path.Combine(noConfig, "Configuration", "NC61CFG.DP.CFGX"));

            Assert.IsTrue(analyzer.IsValidLanteRaProjectFolder(MakeProject("6.1.0")));
            Assert.IsTrue(analyzer.IsValidLanteRaProjectFolder(MakeProject("7.0")));
            Assert.IsFalse(analyzer.IsValidLanteRaProjectFolder(MakeProject("6.0.5")));
            Assert.IsFalse(analyzer.IsValidLanteRaProjectFolder(MakeProject(null)));
            Assert.IsFalse(analyzer.IsValidLanteRaProjectFolder(noConfig));
        }

        [Test]
        public void Analyze_NoCheckRoutines_Throws()
        {
            string projectDir = MakeProject("6.1.0", false);

            // Assert.Throws passes only for exactly System.Exception, not a subclass.
            var ex = Assert.Throws<Exception>(() => new Analyzer().Analyze(projectDir, new Dictionary<string, CheckRoutine>(), new Dictionary<string, Pattern>()));
            StringAssert.StartsWith("No check routines found.", ex.Message);
        }
    }
}
