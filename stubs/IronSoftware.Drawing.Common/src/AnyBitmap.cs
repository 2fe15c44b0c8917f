// Stand-in for IronSoftware.Drawing.Common (IronSoftware.System.Drawing, not served by the
// package registry here): only the members the project's code calls. The bitmap keeps the
// encoded image bytes it was made from.
namespace IronSoftware.Drawing
{
    public partial class AnyBitmap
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

        /// <summary>Keeps the bitmap encoded as PNG.</summary>
        public static implicit operator AnyBitmap(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null) return null;
            using (var stream = new System.IO.MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return new AnyBitmap(stream.ToArray());
            }
        }

        /// <summary>Decodes the kept image bytes.</summary>
        public static implicit operator System.Drawing.Bitmap(AnyBitmap bitmap)
        {
            if (bitmap == null) return null;
            return new System.Drawing.Bitmap(new System.IO.MemoryStream(bitmap._bytes));
        }

        /// <summary>Reads the whole encoded image from the stream, from its start when it can seek.</summary>
        public AnyBitmap(System.IO.Stream stream)
        {
            using (var copy = new System.IO.MemoryStream())
            {
                if (stream.CanSeek) stream.Position = 0;
                stream.CopyTo(copy);
                _bytes = copy.ToArray();
            }
        }
    }
}
