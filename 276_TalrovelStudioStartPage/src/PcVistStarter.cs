/*
 * Downloads a remote-maintenance executable over HTTP into a subfolder of the user's temp
 * directory and launches it through the shell. Any exception on the way, whether from the
 * download, the file write or the process start, is caught and shown to the user as an error
 * message box instead of being rethrown.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Windows;

namespace Talrovel.Studio.StartPage;

public static class PcVistStarter
{
    #region constants

    private const string pcVisitUrl = @"https://remote.vendor.example/pcvisit.exe";

    #endregion

    #region methods

    public static async void Start()
    {
        try
        {
            string tempDir = Path.Combine(Path.GetTempPath(), "Talrovel");
            string filePath = Path.Combine(tempDir, "PcVisit.exe");
            // CreateDirectory does nothing if the folder already exists, so repeated starts reuse
            // it. WriteAllBytes then overwrites any earlier download at the same path.
            Directory.CreateDirectory(tempDir);
            using (var client = new HttpClient())
            {
                byte[] fileBytes = await client.GetByteArrayAsync(pcVisitUrl);
                // Datei lokal speichern
                File.WriteAllBytes(filePath, fileBytes);
            }
            // UseShellExecute makes the operating system open the downloaded file the same way a
            // double-click would.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                FileName = filePath,
                UseShellExecute = true
            };
            Process.Start(processStartInfo);
        }
        catch
        {
            MessageBox.Show(
                "Die Fernwartungssoftware 'PcVisit' konnte nicht heruntergeleden werden.",
                "Fehler",
                MessageBoxButton.OK,
                MessageBoxImage.Error);
        }
    }

    #endregion
}
