/*
 * One installed version shown as a list item. Name and ImageSource feed the item template, and
 * StartVersion launches Path plus ExeName with Arguments, which holds the quoted project path or
 * is empty.
 */
using System.IO;
using System.Windows.Media;

namespace Talrovel.VersionSelector
{
    public class VersionInfo
    {

        public string Name { get; set; }

        public string Path { get; set; }

        public string ExeName { get; set; }

        public string Arguments { get; set; }

        public ImageSource ImageSource { get; set; }

        public string FileName => System.IO.Path.Combine(Path, ExeName);

        public bool FileExists => File.Exists(FileName);

        public void StartVersion()
        {
            System.Diagnostics.Process.Start(FileName, Arguments);
        }
    }
}
