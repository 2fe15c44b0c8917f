namespace Talrovel.Common.ImageRepository.Contracts
{
    /// <summary>
    /// The encoded bytes of one image file (PNG, JPEG, ...), as stored or downloaded.
    /// </summary>
    public class BinaryImage
    {
        public BinaryImage(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; }
    }
}
