// Stand-in for ResXResourceReader of the ResX library System.Resources.NetStandard (not served
// here): the members its callers use, reading through System.Windows.Forms' ResX reader.
using System.Collections;

namespace System.Resources.NetStandard
{
    public class ResXResourceReader : IEnumerable, IDisposable
    {
        private readonly System.Resources.ResXResourceReader _reader;

        public ResXResourceReader(string fileName)
        {
            _reader = new System.Resources.ResXResourceReader(fileName);
        }

        public IDictionaryEnumerator GetEnumerator() => _reader.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose() => ((IDisposable)_reader).Dispose();
    }
}
