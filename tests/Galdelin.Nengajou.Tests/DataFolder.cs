using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galdelin.Nengajou.Tests
{
    /// <summary>
    /// Points Galdelin's common data folder (LocalApplicationData, which Mono takes from
    /// XDG_DATA_HOME) at a new temporary folder for each test, and removes it afterwards.
    /// FilePathDataBase joins its paths with backslashes: on Linux file writes keep them in the
    /// file names, while XDocument.Load reads the path as a URI and turns them into folders.
    /// Each data file's folder path is linked to its backslash name so that both meet.
    /// </summary>
    public abstract class DataFolder : IDisposable
    {
        protected readonly string Root;

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        protected DataFolder()
        {
            // A new GUID per instance; xUnit builds one instance per test, so no two tests share a
            // folder.
            Root = Path.Combine(Path.GetTempPath(), "nengajou-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            // This is set process-wide, which is why the assembly disables test parallelization.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root + "/data");
            foreach (MethodInfo getter in typeof(FilePathDataBase).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (!getter.Name.EndsWith("FilePath") || getter.Name == "getIllustDirectoryPath") continue;
                // Each matching getter must be static and parameterless, since it is invoked with
                // no target and no arguments.
                string path = (string)getter.Invoke(null, null);
                string link = path.Replace('\\', '/');
                // The link's parent folders must exist before symlink is called.
                Directory.CreateDirectory(Path.GetDirectoryName(link));
                symlink(path, link);
            }
        }

        /// <summary>Adds to a data file a copy of its first entry, with the given element values changed.</summary>
        protected static void AddCopyOfFirst(string file, string entry, params string[] namesAndValues)
        {
            XDocument doc = XDocument.Load(file);
            XElement copy = new XElement(doc.Root.Element(entry));
            // namesAndValues holds name, value pairs: ("ID", "2", "ENABLE", "False") sets two
            // elements. SetElementValue adds any element the copy lacks.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                copy.SetElementValue(namesAndValues[i], namesAndValues[i + 1]);
            doc.Root.Add(copy);
            doc.Save(file);
        }

        public void Dispose()
        {
            // The recursive delete removes the data files and the links together.
            Directory.Delete(Root, true);
        }
    }
}
