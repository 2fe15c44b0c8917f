using System.Text;

namespace Talrovel.Core.EntityModel.Heating
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) over the bytes added so far; strings count with their
    /// UTF-8 bytes. The radiator entity uses it as a fingerprint of the values its symbol is drawn from.
    /// </summary>
    public class CRC
    {
        private uint _crc = 0xFFFFFFFF;

        public void AddByte(byte value)
        {
            _crc ^= value;
            for (var bit = 0; bit < 8; bit++)
                _crc = (_crc & 1) != 0 ? (_crc >> 1) ^ 0xEDB88320 : _crc >> 1;
        }

        public void AddString(string value)
        {
            foreach (var b in Encoding.UTF8.GetBytes(value ?? string.Empty))
                AddByte(b);
        }

        public decimal Value => _crc ^ 0xFFFFFFFF;
    }
}
