/*
 * Reads the running executable's file name without extension and its file version once, at
 * construction; if the path of the process's main module is unavailable, the fixed default name
 * and empty version remain.
 */
using System.Diagnostics;

namespace Talrovel.Studio.Raumbuch
{
    internal class ClientInfoProvider
    {
        public string ClientName { get; } = "Talrovel";
        public string ClientVersion { get; } = "";

        public ClientInfoProvider()
        {
            string realApplicationDownloadUrl;
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                realApplicationDownloadUrl = currentProcess.MainModule?.FileName;
            }
            if (realApplicationDownloadUrl != null)
            {
                ClientName = System.IO.Path.GetFileNameWithoutExtension(realApplicationDownloadUrl);

                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(realApplicationDownloadUrl);
                ClientVersion = fileVersionInfo.FileVersion;
            }
        }
    }
}
