/*
 * Holds one extended-data payload as a byte array, identified by an id and an application id.
 * String payloads are stored as GZip-compressed UTF-8 and decompressed when read. The raw bytes
 * can also be set directly, or split into and rebuilt from chunks of at most Blocksize bytes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Talrovel.Common.Exceptions;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class XData
    {
        private const int Blocksize = 127;
        
        private byte[] _binaryData;
        public string UniqueXdataId { get; }
        public string UniqueXdataAppId { get; }
        public string ObjectType { get; set; }

        private readonly bool UseCompression = true;

        public XData(string uniqueXdataId, string uniqueXdataAppId)
        {
            UniqueXdataId = uniqueXdataId;
            UniqueXdataAppId = uniqueXdataAppId;
        }

        public void SetBinaryData(string xmlData)
        {
            if (UseCompression)
            {
                _binaryData = ZipData(xmlData);
            }
            else
            {
                _binaryData = Encoding.UTF8.GetBytes(xmlData);
            }
        }

        public string GetBinaryDataAsString()
        {
            string data = null;
            // With no payload this returns null, not an empty string.
            if (_binaryData == null)
            {
                return data;
            }

            if (UseCompression)
            {
                data = UnzipData(_binaryData);
            }
            else
            {
                data = Encoding.UTF8.GetString(_binaryData);
            }

            return data;
        }

         public void SetBinaryData(byte[] bytes)
        {
            _binaryData = bytes;
        }

        public bool ContainsBinaryData()
        {
            return _binaryData != null;
        }
        
        private byte[] ZipData(string data)
        {
            var originalData = Encoding.UTF8.GetBytes(data);
            MemoryStream compressedData = new MemoryStream();
            using (GZipStream compressionStream = new GZipStream(compressedData, CompressionMode.Compress))
            {
                compressionStream.Write(originalData, 0, originalData.Length);
                // Closing the GZip stream before ToArray flushes the last compressed block and the
                // GZip footer; reading earlier would give a truncated archive. ToArray still works
                // on the closed MemoryStream.
                compressionStream.Close();
            }

            return compressedData.ToArray();
        }
        
        private string UnzipData(byte[] data)
        {
            string originalData;
            using (GZipStream decompressionStream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(decompressionStream, Encoding.UTF8))
            {
                originalData = sr.ReadToEnd();
            }

            return originalData;
        }

        public void SetBinaryData(byte[][] chunks)
        {
            // Assumes every chunk except the last holds exactly Blocksize bytes, as
            // GetBinaryDataAsChunks produces. Chunks of 127, 127 and 46 bytes give 2*127+46 = 300
            // bytes. An empty chunk array makes Last() throw.
            _binaryData = new byte[((chunks.Length - 1) * Blocksize) + chunks.Last().Length];
            for (int i = 0; i < chunks.Length; ++i)
            {
                Array.Copy(chunks[i], 0, _binaryData, i * Blocksize, chunks[i].Length);
            }
        }
        
        public byte[][] GetBinaryDataAsChunks()
        {
            if (_binaryData == null)
            {
                return new byte[0][];
            }
            
            // Rounds up so a partial final block gets its own chunk: 300 bytes give ceil(300/127)
            // = 3 chunks of 127, 127 and 46 bytes, and an empty payload gives no chunks.
            int numberOfBlocks = (int) Math.Ceiling(_binaryData.Length / (decimal) Blocksize);
            byte[][] chunks = new byte[numberOfBlocks][];

            //copy loop
            for (int i = 0; i < numberOfBlocks; ++i)
            {
                chunks[i] = _binaryData.Skip(i * Blocksize).Take(Blocksize).ToArray();
            }

            return chunks;
        }

        public byte[] GetBinaryByteArray()
        {
            return _binaryData;
        }

        public void ValidateXData(string handle, IDrawing cadDocument)
        {
        }

        public void Assign(XData other)
        {
            // Shares the other instance's array reference rather than copying it, and keeps this
            // instance's ids.
            _binaryData = other._binaryData;
            ObjectType = other.ObjectType;
        }

        public void Clear()
        {
            _binaryData = null;
            ObjectType = null;
        }


        public bool ShouldPreconditionsBeChecked()
        {
            // The comparison is ordinal and case-sensitive; a null application id throws here.
            return UniqueXdataAppId.Equals("DEND");
        }
    }
}
