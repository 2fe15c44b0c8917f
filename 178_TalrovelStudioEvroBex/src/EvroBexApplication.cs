using Talrovel.Studio.ExternalTools.Model;
using Microsoft.Win32;
using System.IO;

namespace Talrovel.Studio.EvroBex
{
    internal class EvroBexApplication : ExternalApplication
    {
        private readonly string _pitRegKey = "Pitfm.Document\\shell\\open\\command";
        private readonly string _webselektorName = "TELVIRO VDI 3805 Webselektor";
        public EvroBexApplication() : base()
        {
            Titel = _webselektorName;
            Befehl = GetPathFromRegistry();
        }

        private string GetPathFromRegistry()
        {
            string path = string.Empty;
            var _contentTypeRegKey = Registry.ClassesRoot.OpenSubKey(_pitRegKey);
            if (_contentTypeRegKey != null)
            {
                // The default value holds the open command, which may carry quotes and arguments
                // after the executable.
                path = _contentTypeRegKey.GetValue("") as string ?? string.Empty;
                //Ermittelten Pfad muss gekürzt werden, entspricht nicht nur dem Exe-Dateipfad
                int indexEnde = path.LastIndexOf(".exe", System.StringComparison.InvariantCultureIgnoreCase) + 4;
                // LastIndexOf returns -1 when ".exe" is absent, giving 3, so the path is left
                // uncut. For "\"C:\\T\\x.exe\" \"%1\"" the index is 9, plus 4 gives 13.
                if (indexEnde >= 4)
                {
                    path = path.Substring(0, indexEnde).TrimStart('"');
                }
                _contentTypeRegKey.Dispose();
            }
            // An empty path or one naming no existing file fails this check, so Befehl stays empty
            // and the tool counts as not installed.
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            return new FileInfo(path).FullName;
        }

        public bool IsInstalled => !string.IsNullOrEmpty(Befehl);
    }
}
