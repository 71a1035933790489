// A small replacement for the AnotherFileBrowser package, which no registry serves:
// the file dialog prints the filter and reads one path from standard input.
using System;

namespace AnotherFileBrowser.Windows
{
    public class BrowserProperties
    {
        public string filter;
        public int filterIndex;
    }

    public class FileBrowser
    {
        public void OpenFileBrowser(BrowserProperties browserProperties, Action<string> filepath)
        {
            Console.WriteLine(browserProperties.filter);
            string path = Console.ReadLine();
            if (!string.IsNullOrEmpty(path))
            {
                filepath(path);
            }
        }
    }
}
