/*
 * A StringWriter whose Encoding property returns the encoding passed to its constructor.
 */
using System.IO;
using System.Text;

namespace Talrovel.Studio.HeizlastProvider
{
    public sealed class StringWriterWithEncoding : StringWriter
    {
        public StringWriterWithEncoding(Encoding encoding) => Encoding = encoding;

        public override Encoding Encoding { get; }
    }
}
