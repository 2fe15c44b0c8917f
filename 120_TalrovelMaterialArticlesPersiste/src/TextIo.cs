namespace Talrovel.Material.Articles.Persistence
{
    using System.IO;
    using System.Text;
    using System.Threading;

    public static class TextIo
    {
        /// <summary>
        /// Retries on IOException for brief locks held by other processes; waits 100, 200 and
        /// 300 ms.
        /// </summary>
        public static void WriteTextToFile(string targetFile, string content)
        {
            int attemptCount = 1;
            // At most four attempts; if all fail, the last IOException is rethrown and the file
            // is not written.
            while (attemptCount < 5)
            {
                try
                {
                    var dir = Path.GetDirectoryName(targetFile);
                    if (dir != null) Directory.CreateDirectory(dir);
                    File.WriteAllText(targetFile, content, Encoding.UTF8);
                }
                catch (IOException)
                {
                    if (attemptCount >= 4) throw;
                    Thread.Sleep(100 * attemptCount++);
                    continue;
                }

                break;
            }
        }

        public static string ReadFromFile(string filename)
        {
            return File.ReadAllText(filename, Encoding.UTF8);
        }
    }
}
