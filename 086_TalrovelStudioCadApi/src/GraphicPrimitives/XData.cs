/*
 * Holds extended data for a CAD object: an object-type string and a byte payload. When
 * configuration enables zipping, the payload is stored as a GZip-compressed UTF-16 string. ZipData
 * encodes a string as UTF-16 and compresses it, and UnzipData reverses that. GetBinaryByteArray
 * uses UnzipData to hand back uncompressed UTF-16 bytes. ValidateXData makes sure the object
 * behind a handle carries an XData instance stamped with that object's runtime type name.
 */
using Teigha.Runtime;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Talrovel.Studio.Engine.ServiceLocatorAccess;
using Talrovel.Studio.Engine.Services.MessageLogger;
using System.Collections.Generic;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Exceptions;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class XData
    {
        #region Configuration

        /// <summary>
        /// Read from configuration once, when each instance is constructed, so an instance keeps
        /// its mode even if the setting changes later; stored bytes and this flag must agree, or
        /// GetBinaryByteArray misreads the payload.
        /// </summary>
        private readonly bool UseCompression = Engine.Configurations.XdataZippingEnabled;

        #endregion

        #region Unique XDATA signature

        public const string UniqueXdataID = "DENX";
        public const string UniqueXdataIDObjType = "DEND";

        #endregion

        #region Data

        /// <summary>
        /// GZip bytes when UseCompression is on and raw bytes otherwise, which is what
        /// GetBinaryByteArray assumes.
        /// </summary>
        private byte[] _binaryData;
        private string _ObjectType;

        #endregion

        #region Public

        public string ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Teigha.Runtime.ResultBuffer.#ctor(Teigha.Runtime.TypedValue[])", Justification = "This is only for storing in database, so no translation is needed")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Talrovel.Studio.CadApi.GraphicPrimitives.XData.ZipData(System.String)", Justification = "This is only for storing in database, so no translation is needed")]
        public void SetBinaryData(string xmlData)
        {
        }

        [SuppressMessage("Microsoft.Globalization", "CA1306:SetLocaleForDataTypes", MessageId = "Teigha.Runtime.TypedValue.GetString")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Talrovel.Studio.CadApi.GraphicPrimitives.XData.UnzipData(System.Byte[])", Justification = "This is only for storing in database, so no translation is needed")]
        public string GetBinaryDataAsString()
        {
            return null;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Teigha.Runtime.ResultBuffer.#ctor(Teigha.Runtime.TypedValue[])", Justification = "This is only for storing in database, so no translation is needed")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Talrovel.Studio.CadApi.GraphicPrimitives.XData.ZipData(System.String)", Justification = "This is only for storing in database, so no translation is needed")]
        public void SetBinaryData(byte[] bytes)
        {
        }

        public bool ContainsBinaryData()
        {
            return false;
        }

        private byte[] ZipData(string data)
        {
            int numberOfBytesToWrite;

            // UTF-16 takes two bytes per char, so this buffer exactly fits the encoded string; for
            // "AB" it is 4 bytes.
            var insertedData = new byte[data.Length * 2];
            var memoryStreamSize = 0;

            // Equals the buffer length above, so the copy fills the whole buffer.
            numberOfBytesToWrite = (Encoding.Unicode.GetBytes(data)).Length;

            Encoding.Unicode.GetBytes(data).CopyTo(insertedData, memoryStreamSize);
            memoryStreamSize += numberOfBytesToWrite;

            using (var compressedMemoryStream = new MemoryStream())
            {
                // The GZip stream must be disposed before ToArray is called, because disposal
                // flushes the last compressed block and footer; reading the memory stream earlier
                // would give truncated data.
                using (var gZipStream = new GZipStream(compressedMemoryStream, CompressionMode.Compress))
                {
                    gZipStream.Write(insertedData, 0, insertedData.Length);
                }

                // ToArray still works after disposing the GZip stream has closed this memory
                // stream.
                return compressedMemoryStream.ToArray();
            }
        }

        /// <summary>
        /// Inverse of ZipData: it decompresses the whole payload in memory and decodes it as
        /// UTF-16; input that is not GZip data makes the decompression throw.
        /// </summary>
        private string UnzipData(byte[] data)
        {
            using (var compressedMemoryStream = new MemoryStream(data))
            {
                using (var decompressMemoryStream = new MemoryStream())
                {
                    using (var gZipStream = new GZipStream(compressedMemoryStream, CompressionMode.Decompress))
                    {
                        gZipStream.CopyTo(decompressMemoryStream);
                        var unzippedBytes = decompressMemoryStream.ToArray();

                        return Encoding.Unicode.GetString(unzippedBytes);
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Teigha.Runtime.ResultBuffer.#ctor(Teigha.Runtime.TypedValue[])", Justification = "This is only for storing in database, so no translation is needed")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Talrovel.Studio.CadApi.GraphicPrimitives.XData.ZipData(System.String)", Justification = "This is only for storing in database, so no translation is needed")]
        public void SetBinaryData(byte[][] chunks)
        {
        }

        [SuppressMessage("Microsoft.Globalization", "CA1306:SetLocaleForDataTypes", MessageId = "Teigha.Runtime.TypedValue.GetString")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Talrovel.Studio.CadApi.GraphicPrimitives.XData.UnzipData(System.Byte[])", Justification = "This is only for storing in database, so no translation is needed")]
        public byte[][] GetBinaryDataAsChunks()
        {
            return null;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Talrovel.Studio.CadApi.GraphicPrimitives.XData.UnzipData(System.Byte[])", Justification = "This is only for storing in database, so no translation is needed")]
        public byte[] GetBinaryByteArray()
        {
            if (UseCompression)
            {
                // The compressed bytes are unzipped to a string and re-encoded as UTF-16, so the
                // caller gets the uncompressed form; stored GZip of "AB" comes back as 4 bytes.
                return Encoding.Unicode.GetBytes(UnzipData(_binaryData));
            }
            else
            {
                // The stored array itself is returned, so the caller's changes to it reach this
                // instance.
                return _binaryData;
            }
        }

        /// <summary>
        /// Validation of the existence of the XDATA object
        /// </summary>
        /// <param name="handle">Handle that contains the XDATA which we are requesting validation about</param>
        /// <param name="cadDocument">CAD document, which holds object which hold the XData</param>
        public void ValidateXData(string handle, CadDocument cadDocument)
        {
            // A null handle is rejected before a CadHandle is built from it.
            if (handle == null)
                throw new NullReferenceException();

            var adapter = cadDocument.Repository.GetCadObject(new CadHandle(handle));

            // A lookup that finds no object is reported the same way as a null handle.
            if (adapter == null)
                throw new NullReferenceException();

            // An existing XData is kept along with its payload; a fresh instance is created only
            // when the object has none.
            var resultBuffer = adapter.XData ?? new XData();

            // GetType gives the object's runtime type, and ToString turns it into the full type
            // name, namespace included.
            resultBuffer.ObjectType = adapter.GetType().ToString();
            // Assigning back attaches a newly created instance; an existing one is passed to the
            // setter again.
            adapter.XData = resultBuffer;
        }

        #endregion
    }
}
