using System;
using System.IO;
using velveRio.model;

namespace velveRio.lib
{
    /// <summary>
    /// The saved pages file: one URL a line, in the user's application-data folder.
    /// </summary>
    public class rallatroFiles
    {
        /// <summary>
        /// Fills pages_url with the file's URLs, blank lines skipped; false when there is no file.
        /// </summary>
        public bool readSavedPagesFiles()
        {
            Singleton sgl = Singleton.Instance;
            sgl.rallatroFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            sgl.rallatroFilePath = Path.Combine(sgl.rallatroFileRoot, "velverio_pages.txt");
            if (!File.Exists(sgl.rallatroFilePath))
                return false;
            foreach (string line in File.ReadAllLines(sgl.rallatroFilePath))
            {
                string url = line.Trim();
                if (url.Length > 0)
                    sgl.pages_url.Add(url);
            }
            return true;
        }
    }
}
