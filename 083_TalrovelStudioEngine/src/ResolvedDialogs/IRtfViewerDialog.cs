/*
 * Shows RTF content under a dialog key, read from a stream, from a file, or from a file named
 * within an assembly.
 */
using System.IO;

namespace Talrovel.Studio.Engine.ResolvedDialogs
{
    public interface IRtfViewerDialog
    {
        void ShowRtfViewerDialog(string dialogKey, Stream rtfStream);

        void ShowRtfViewerDialog(string dialogKey, string filename);

        void ShowRtfViewerDialog(string dialogKey, string assemblyName, string filename);
    }
}
