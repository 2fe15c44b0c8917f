// Stand-in for PowerShell's System.Management.Automation: the cmdlet base classes. Invoke runs the
// three processing stages once, as the engine does for one input record, and returns what the
// cmdlet wrote; binding the parameters before that is the host's part.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management.Automation
{
    public abstract partial class Cmdlet
    {
        private List<object> _output;

        protected virtual void BeginProcessing()
        {
        }

        protected virtual void ProcessRecord()
        {
        }

        protected virtual void EndProcessing()
        {
        }

        public void WriteObject(object sendToPipeline)
        {
            _output.Add(sendToPipeline);
        }

        /// <summary>Writes the object; with <paramref name="enumerateCollection"/> each item of a collection on its own.</summary>
        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            if (enumerateCollection && sendToPipeline is IEnumerable items && !(sendToPipeline is string))
            {
                foreach (var item in items)
                    _output.Add(item);
            }
            else
            {
                _output.Add(sendToPipeline);
            }
        }

        public IEnumerable Invoke()
        {
            _output = new List<object>();
            BeginProcessing();
            ProcessRecord();
            EndProcessing();
            return _output;
        }
    }

    public abstract class PSCmdlet : Cmdlet
    {
        /// <summary>
        /// The file system path of a PowerShell path, relative paths against the current location;
        /// the file need not exist.
        /// </summary>
        public string GetUnresolvedProviderPathFromPSPath(string path)
        {
            const string fileSystemProvider = "FileSystem::";
            if (path.StartsWith(fileSystemProvider, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(fileSystemProvider.Length);
            }

            return Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, path));
        }
    }
}
