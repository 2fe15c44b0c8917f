/*
 * Downloads an executable from a fixed address into a new, randomly named folder under the user's
 * temp directory, writes it to disk and launches it through the shell. Any failure during
 * download, writing or launch ends in a single error message box.
 */
using System.IO;
using System.Net.Http;
using System.Windows;

namespace Talrovel.Core.StartPage;

public static class PcVistStarter
{
    private const string PcVisitUrl = @"https://pcvisit.talrovel.example/pcvisit.exe";
        
    /// <summary>
    /// Because this method is async void, callers cannot await it or observe its exceptions, so
    /// every failure is handled in the catch below.
    /// </summary>
    public static async void Start()
    {
        try
        {
            var directory = Path.Combine(Path.GetTempPath(), "Talrovel", Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            var filePath = Path.Combine(directory, "PcVisit.exe");
            using (var client = new HttpClient())
            {
                var fileBytes = await client.GetByteArrayAsync(PcVisitUrl);
                // CreateNew throws if the file already exists, and the random folder gives a fresh
                // path on each call. Flush(true) pushes the bytes to disk before the file is
                // reopened.
                using (var stream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                {
                    stream.Write(fileBytes, 0, fileBytes.Length);
                    stream.Flush(true);
                }
            }

            // This handle shares only reading, so no other handle can open the file for writing
            // while the process is being started.
            using (new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo{FileName = filePath, UseShellExecute= true});
            }
        }
        catch
        {
            MessageBox.Show("Die Fernwartungssoftware 'PcVisit' konnte nicht heruntergeleden werden.", "Fehler",
                MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
