using System.Diagnostics;

namespace Talrovel.Core.Material.Implementation
{
    /// <summary>
    /// Name (file name without extension) and file version of the running program, read once.
    /// </summary>
    internal class ClientInfoProvider
    {
        public string ClientName { get; } = "Talrovel";
        public string ClientVersion { get; } = "";

        public ClientInfoProvider()
        {
            string fileName;
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                fileName = currentProcess.MainModule?.FileName;
            }
            if (fileName != null)
            {
                ClientName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                ClientVersion = FileVersionInfo.GetVersionInfo(fileName).FileVersion ?? "";
            }
        }
    }
}
