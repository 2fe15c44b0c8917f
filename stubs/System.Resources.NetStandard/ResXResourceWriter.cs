// Stand-in for ResXResourceWriter of the ResX library System.Resources.NetStandard (not served
// here): the members its callers use, writing through System.Windows.Forms' ResX writer.
namespace System.Resources.NetStandard
{
    public class ResXResourceWriter : IDisposable
    {
        private readonly System.Resources.ResXResourceWriter _writer;

        public ResXResourceWriter(string fileName)
        {
            _writer = new System.Resources.ResXResourceWriter(fileName);
        }

        public void AddResource(string name, string value) => _writer.AddResource(name, value);

        /// <summary>Writes the file and closes it.</summary>
        public void Dispose() => _writer.Dispose();
    }
}
