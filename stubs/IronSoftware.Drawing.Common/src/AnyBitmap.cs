// Stand-in for IronSoftware.Drawing.Common (IronSoftware.System.Drawing, not served by the
// package registry here): only the members the project's code calls. The bitmap keeps the
// encoded image bytes it was made from.
namespace IronSoftware.Drawing
{
    public class AnyBitmap
    {
        private readonly byte[] _bytes;

        public AnyBitmap(byte[] bytes)
        {
            _bytes = bytes;
        }

        public static AnyBitmap FromBytes(byte[] bytes)
        {
            return new AnyBitmap((byte[])bytes.Clone());
        }

        /// <summary>The encoded image bytes.</summary>
        public byte[] GetBytes()
        {
            return (byte[])_bytes.Clone();
        }
    }
}
