/*
 * Builds a two-way map between the check routine files of a project directory and the .tif image
 * files they reference. Analyze, or AnalyzeAsync when run as a BackgroundWorker DoWork handler,
 * first gathers routine files and template images into dictionaries keyed by full path. It then
 * scans each routine file's raw bytes for project-relative template paths and links each found
 * Pattern and CheckRoutine through their lists. The dictionaries are filled in place, so the
 * caller reads the links from them afterwards. AnalyzeAsync works from the ProjectDir,
 * CheckRoutines and Templates properties, which must be set before it runs.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace NcTemplateAnalyzer
{
    /// <summary>
    /// ProgressPercentage is reset at the start of each run and shared by both entry points, so two
    /// runs on one instance would mix their progress.
    /// </summary>
    public class Analyzer
    {
        /// <summary>
        /// Running total that grows by one progress step per scanned check routine.
        /// </summary>
        private double m_ProgressPercentage = 0;
        private string m_ProjectDir;
        private Dictionary<string, CheckRoutine> m_CheckRoutines;
        private Dictionary<string, Pattern> m_Templates;

        public Analyzer()
        {

        }

        public double ProgressPercentage
        {
            get { return m_ProgressPercentage; }
        }

        public string ProjectDir
        {
            get { return m_ProjectDir; }
            set { m_ProjectDir = value; } 
        }
        
        public Dictionary<string, CheckRoutine> CheckRoutines
        {
            get { return m_CheckRoutines; }
            set { m_CheckRoutines = value; }
        }

        public Dictionary<string, Pattern> Templates
        {
            get { return m_Templates; }
            set { m_Templates = value; }
        }

        /// <summary>
        /// The sender must be the BackgroundWorker for cancellation and progress to work; with any
        /// other sender the cast yields null and the run goes ahead without either.
        /// </summary>
        public void AnalyzeAsync(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            string patternsPath = string.Empty;
            string startIdentifier = "$PROJECTDIR\\Check Routines\\Templates\\";
            string endIdentifier = ".tif";
            //************************
            //  Collect Check Routines
            //************************
            string checkRoutinesDir = m_ProjectDir + "\\Check Routines\\";
            // Throws when the folder holds no check routine files, before anything else is
            // collected.
            collectCheckRoutines(checkRoutinesDir, m_CheckRoutines);
            //************************
            //  Collect Templates
            //************************
            string templateFilesDir = m_ProjectDir + "\\Check Routines\\Templates\\";
            collectPatterns(templateFilesDir, m_Templates);
            //************************
            //  Collect PQI Images
            //************************
            Dictionary<string, Pattern> patterns = new Dictionary<string, Pattern>();
            string patternFilesDir = m_ProjectDir + "\\Check Routines\\Print Quality Inspection Images\\";
            collectPatterns(patternFilesDir, patterns);
            //************************
            //  Analyze Patterns
            //************************
            m_ProgressPercentage = 0;
            // collectCheckRoutines has already thrown if no routine file exists, so the count is
            // at least one and the division is never by zero; with 4 routines each step is 25.25.
            double progressStep = 101.0 / m_CheckRoutines.Count;
            // Links go into m_Templates; a referenced path that collectPatterns did not find is
            // added to it as a new Pattern.
            analyzePatterns(m_ProjectDir, progressStep, m_CheckRoutines, m_Templates, patternsPath, startIdentifier, endIdentifier, backgroundWorker, e);
        }

        /// <summary>
        /// Synchronous form that works on the given arguments instead of the properties, leaves
        /// ProjectDir, CheckRoutines and Templates unchanged, and cannot be cancelled.
        /// </summary>
        public void Analyze(string projectDir, Dictionary<string, CheckRoutine> checkRoutines, Dictionary<string, Pattern> templates)
        {

            //************************
            //  Collect Check Routines
            //************************
            string checkRoutinesDir = projectDir + "\\Check Routines\\";
            collectCheckRoutines(checkRoutinesDir, checkRoutines);
            //************************
            //  Collect Templates
            //************************
            string templateFilesDir = projectDir + "\\Check Routines\\Templates\\";
            collectPatterns(templateFilesDir, templates);
            //************************
            //  Collect PQI Images
            //************************
            Dictionary<string, Pattern> patterns = new Dictionary<string, Pattern>();
            string patternFilesDir = projectDir + "\\Check Routines\\Print Quality Inspection Images\\";
            collectPatterns(patternFilesDir, patterns);
            //************************
            //  Analyze Patterns
            //************************
            m_ProgressPercentage = 0;
            double progressStep = 101.0 / checkRoutines.Count;
            string patternsPath = string.Empty;
            string startIdentifier = "$PROJECTDIR\\Check Routines\\Templates\\";
            string endIdentifier = ".tif";

            analyzePatterns(projectDir, progressStep, checkRoutines, templates, patternsPath, startIdentifier, endIdentifier);
        }

        /// <summary>
        /// Returns false when the configuration file or its header is missing, or the stored
        /// version is below 6.1; "6.0.9" fails, while "6.1" and "6.1.0" pass, because Version ranks
        /// an unset build number below 0.
        /// </summary>
        public bool IsValidLanteRaProjectFolder(string projectDir)
        {
            Version version = GetLanteRa61ProjectVersion(projectDir);
            if (version == null || version < new Version(6, 1))
                return false;

            return true;
        }

        /// <summary>
        /// Adds each file whose extension begins with .chr, searched through all subfolders and
        /// keyed by full path; a path already present is left as is, so existing CheckRoutine
        /// objects survive a second call.
        /// </summary>
        private void collectCheckRoutines(string checkRoutinesDir, Dictionary<string, CheckRoutine> checkRoutines)
        {
            // Backslashes become the platform separator so the same path strings work where the
            // separator is '/'; a missing folder throws DirectoryNotFoundException.
            string[] checkRoutinePaths = Directory.GetFiles(checkRoutinesDir.Replace('\\', Path.DirectorySeparatorChar), "*.chr*", SearchOption.AllDirectories);
            if (checkRoutinePaths.Count() == 0)
                throw new Exception("No check routines found. Is this a valid LanteRa project directory?");

            foreach (string d in checkRoutinePaths)
            {
                var checkRoutine = new CheckRoutine(d);
                if (!(checkRoutines.ContainsKey(d)))
                {
                    checkRoutines.Add(d, checkRoutine);
                }
            }
        }

        /// <summary>
        /// Unlike collectCheckRoutines, a folder with no matches adds nothing and does not throw.
        /// Any .tif whose full path contains _UNUSED, in a folder name or the file name, is
        /// skipped; the test is case-sensitive.
        /// </summary>
        private void collectPatterns(string patternFilesDir, Dictionary<string, Pattern> patterns)
        {
            string[] patternPaths = Directory.GetFiles(patternFilesDir.Replace('\\', Path.DirectorySeparatorChar), "*.tif", SearchOption.AllDirectories).Where(d => !d.Contains("_UNUSED")).ToArray();
            foreach (string d in patternPaths)
            {
                var pattern = new Pattern(d);
                if (!(patterns.ContainsKey(d)))
                {
                    patterns.Add(d, pattern);
                }
            }
        }

        /// <summary>
        /// Compares raw UTF-8 bytes, so it finds only text stored in UTF-8 or ASCII form. For
        /// example, "ab" in the bytes of "xabab" with start 2 returns 3. max keeps i+j inside the
        /// array, and when the array is shorter than the pattern the loop never runs.
        /// </summary>
        private int FindStringInByteArray(byte[] byteArray, String pattern, int start = 0)
        {
            // returns position in byteArray of the first occurrence of the pattern char sequence
            // if pattern not found -1 will be returned

            int index = -1;
            byte[] pseq = Encoding.UTF8.GetBytes(pattern);
            int max = byteArray.Length - pseq.Length;
            bool found = false;
            for (int i = start; i <= max; ++i)
            {
                if (byteArray[i] == pseq[0])
                {
                    found = true;
                    for (int j = 1; j < pseq.Length; ++j)
                    {
                        found &= pseq[j] == byteArray[i + j];
                        if (!found)
                            break;
                    }

                    if (found)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Decodes the bytes from startPos up to but not including endPos; the caller passes the
        /// end of ".tif" so the extension is kept.
        /// </summary>
        private string GetStringFromByteArray(byte[] byteArray, int startPos, int endPos)
        {
            byte[] patternByteArray = new byte[endPos - startPos];
            Array.Copy(byteArray, startPos, patternByteArray, 0, endPos - startPos);
            string s = Encoding.UTF8.GetString(patternByteArray);
            return s;
        }

        /// <summary>
        /// Cuts the path at the first "\Check Routines"; a path without it makes IndexOf return -1
        /// and Substring throw.
        /// </summary>
        private string GetProjectDirFromCheckRoutinePath(string checkRoutinePath)
        {
            string projectDir = checkRoutinePath.Substring(0, checkRoutinePath.IndexOf("\\Check Routines"));
            return projectDir;
        }

        /// <summary>
        /// Reads created_by_version from the header of the project's configuration XML in the given
        /// namespace, returning null if the file or the header is missing.
        /// </summary>
        private Version GetLanteRa61ProjectVersion(string projectPath)
        {
            string cfgxPath = (projectPath + "\\Configuration\\NC61CFG.DP.CFGX").Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(cfgxPath))
                return null;

            XmlDocument cfgx = new XmlDocument();
            // A null resolver keeps Load from fetching external DTDs or entities named in the
            // file.
            cfgx.XmlResolver = null;
            cfgx.Load(cfgxPath);

            XmlNamespaceManager ns = new XmlNamespaceManager(cfgx.NameTable);
            ns.AddNamespace("nc", "http://www.lantera.com/xml");

            XmlNode headerNode = cfgx.SelectSingleNode("//nc:lantera_dp_configuration/nc:header", ns);
            if (headerNode == null)
                return null;

            // A header lacking this element makes SelectSingleNode return null and InnerText throw
            // NullReferenceException.
            string version = headerNode.SelectSingleNode("nc:created_by_version", ns).InnerText;
            string createDate = headerNode.SelectSingleNode("nc:created_date_time", ns).InnerText;

            // Version parsing needs two to four dot-separated numbers; any other text throws.
            return new Version(version);
        }

        /// <summary>
        /// For each routine, reads the whole file and walks every occurrence of startIdentifier.
        /// Each occurrence is closed by the next endIdentifier after it, and the bytes between,
        /// both ends included, form the referenced path. The incoming patternsPath is overwritten
        /// and serves only as a scratch variable.
        /// </summary>
        private void analyzePatterns(string projectDir, double progressStep, Dictionary<string, CheckRoutine> checkRoutines, Dictionary<string, Pattern> patterns, string patternsPath, string startIdentifier, string endIdentifier, BackgroundWorker bgWorker = null, DoWorkEventArgs e = null)
        {

            foreach (KeyValuePair<string, CheckRoutine> checkRoutineEntry in checkRoutines)
            {
                //Check for cancel signal
                if (bgWorker != null)
                    if (bgWorker.CancellationPending)
                    {
                        // e is touched only when a worker is given, so callers passing bgWorker
                        // must also pass e. Breaking keeps the routines scanned so far linked and
                        // leaves the rest without links.
                        e.Cancel = true;
                        break;
                    }

                //Find pattern- and template-file usage inside check routine file
                using (FileStream filestream = new FileStream(checkRoutineEntry.Key, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader binReader = new BinaryReader(filestream))
                    {
                        // The file is read whole into memory; Convert.ToInt32 throws
                        // OverflowException for files longer than int.MaxValue bytes.
                        byte[] byteStream = binReader.ReadBytes(Convert.ToInt32(filestream.Length));
                        int startPos = FindStringInByteArray(byteStream, startIdentifier);
                        while (startPos != -1)
                        {
                            // Searching from startPos still finds the first ".tif" after the
                            // identifier, since the identifier holds no ".tif"; if none follows,
                            // this occurrence is dropped and the scan moves on.
                            int nextEndIdentifier = FindStringInByteArray(byteStream, endIdentifier, startPos);
                            if (nextEndIdentifier != -1)
                            {
                                patternsPath = GetStringFromByteArray(byteStream, startPos, nextEndIdentifier + endIdentifier.Length);
                                // With projectDir "C:\P", "$PROJECTDIR\Check
                                // Routines\Templates\a.tif" becomes "C:\P\Check
                                // Routines\Templates\a.tif", with the platform's separator in place
                                // of each backslash. That is the same form collectPatterns
                                // uses as a key. The key lookup is case-sensitive.
                                patternsPath = patternsPath.Replace("$PROJECTDIR", projectDir).Replace('\\', Path.DirectorySeparatorChar);
                                Pattern pattern = null;
                                // A path absent from the dictionary, such as a missing file or one
                                // excluded by collectPatterns, gets a new Pattern added so later
                                // routines share it.
                                if (!patterns.ContainsKey(patternsPath))
                                {
                                    pattern = new Pattern(patternsPath);
                                    patterns.Add(patternsPath, pattern);
                                }
                                else
                                {
                                    pattern = patterns[patternsPath];
                                }

                                // Each occurrence adds one link both ways, so a routine naming the
                                // same image twice lists it twice and is listed twice by it.
                                checkRoutineEntry.Value.Templates.Add(pattern);
                                pattern.CheckRoutines.Add(checkRoutineEntry.Value);

                            }

                            // Resuming past the matched identifier keeps the loop moving; the
                            // identifier is 37 bytes, so a match at 100 makes the next search
                            // start at 137.
                            startPos = FindStringInByteArray(byteStream, startIdentifier, startPos + startIdentifier.Length);
                        }
                    }
                }
                //report progress
                m_ProgressPercentage += progressStep;
                // ReportProgress receives the truncated total and the finished CheckRoutine as
                // user state, and throws if the worker's WorkerReportsProgress is false.
                if (bgWorker != null)
                    bgWorker.ReportProgress((int)m_ProgressPercentage, checkRoutineEntry.Value);
            }
        }
    }
    /// <summary>
    /// One check routine file; Templates gathers the Patterns it references in the order the scan
    /// finds them.
    /// </summary>
    public class CheckRoutine
    {
        private string m_FileName;
        private string m_FullPath;
        private List<Pattern> m_Templates;

        public CheckRoutine(string fullPath)
        {
            m_FileName = Path.GetFileName(fullPath);
            m_FullPath = fullPath;
            m_Templates = new List<Pattern>();

        }

        public string FileName
        {
            get { return m_FileName; }
        }

        public string FullPath
        {
            get { return m_FullPath; }
        }

        public List<Pattern> Templates
        {
            get { return m_Templates; }
            set { m_Templates = value; }
        }
    }
    /// <summary>
    /// One image file; CheckRoutines holds each routine found referencing it.
    /// </summary>
    public class Pattern
    {
        private string m_FileName;
        private string m_FullPath;
        private List<CheckRoutine> m_CheckRoutines;

        /// <summary>
        /// Leaves all fields null, so FileName, FullPath and CheckRoutines read null until set; the
        /// analyzer uses only the path constructor.
        /// </summary>
        public Pattern()
        {
            
        }

        public Pattern(string fullPath)
        {
            m_FileName = Path.GetFileName(fullPath);
            m_FullPath = fullPath;
            m_CheckRoutines = new List<CheckRoutine>();
        }

        public string FileName
        {
            get { return m_FileName; }
        }

        public string FullPath
        {
            get { return m_FullPath; }
        }

        public List<CheckRoutine> CheckRoutines
        {
            get { return m_CheckRoutines; }
            set { m_CheckRoutines = value; }
        }
    }

    /// <summary>
    /// Adds nothing to Pattern, and the analyzer creates plain Pattern objects rather than this
    /// type.
    /// </summary>
    public class PrintQualityInspectionImage : Pattern
    {
        public PrintQualityInspectionImage(string fullPath)
            :base(fullPath)
        {
            
        }
    }

    /// <summary>
    /// Adds nothing to Pattern; the analyzer does not create this type.
    /// </summary>
    public class Template : Pattern
    {
        public Template(string fullPath)
            :base(fullPath)
        {
            
        }
    }


}
