/*
 * Reads and writes extended data on entities for a registered application name, either as one
 * ASCII string or as a byte array stored in binary chunks. Gzip helpers pack and unpack that data.
 * Writers replace the entity's XData with a buffer that starts with the application name, so the
 * entity must be open for write. The name must also be registered in the RegApp table, which
 * CreateRegAppTableRecordIfNotExists does within the caller's transaction. Readers take an entity
 * open for read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.Tools
{
    public static class BricsCadXDatenTool
    {
        /// <summary>
        /// Returns the first value with type code 1000, which is DxfCode.ExtendedDataAsciiString as
        /// written by AddStringXData. Returns null when the application has no XData or no string
        /// entry.
        /// </summary>
        public static string TryGetExtendedDataString(this Entity entityOpenForRead, string appName)
        {
            var xdata = entityOpenForRead.GetXDataForApplication(appName);

            if (xdata != null)
            {
                var taggedValuePairsGisCadData = xdata.AsArray();

                foreach (var taggedValue in taggedValuePairsGisCadData)
                {
                    if (taggedValue.TypeCode != 1000) continue;
                    var value = (string)taggedValue.Value;
                    return value;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Builds a two-entry buffer, application name followed by the string, and assigns it as
        /// the entity's entire XData.
        /// </summary>
        public static void AddStringXData(this Entity entityOpenForWrite, string regAppNameObjectType, string objectTypeName)
        {
            var buffer = new ResultBuffer(
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, regAppNameObjectType)
                );

            buffer.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, objectTypeName));
            entityOpenForWrite.XData = buffer;

            buffer.Dispose();
        }

        public static void RemoveStringXData(Entity entityOpenForWrite, string regAppNameObjectType, string objectTypeName)
        {
        }

        public static void AddBinaryXData(Entity entityOpenForWrite, string regAppNameBinaryData, byte[] data)
        {

            // http://help.autodesk.com/view/ACD/2015/ENU/?guid=GUID-457F7789-E3F7-4F73-ACA1-70ABFA2F2A3B

            var xDataBuffer = new ResultBuffer(
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, regAppNameBinaryData)
            );

            // http://help.autodesk.com/view/ACD/2015/ENU/?guid=GUID-519B2FE2-5725-438A-B45D-3B734D88FCB2

            // Split the data into chunks of max 127 bytes
            // since xData have a maximum length of 127
            var i = 0;
            var subString = new List<byte>();
            var lastIndex = data.Length - 1;
            // i counts the bytes already in the current chunk, so a chunk is flushed when it
            // reaches 127 bytes or at the last byte: 300 bytes become chunks of 127, 127 and 46.
            // Empty data leaves only the application name in the buffer.
            for (var j = 0; j <= lastIndex; j++)
            {
                var character = data[j];
                subString.Add(character);

                if (i == 126 || j == lastIndex)
                {
                    xDataBuffer.Add(new TypedValue((int)DxfCode.ExtendedDataBinaryChunk, subString.ToArray()));
                    i = 0;
                    subString.Clear();
                    continue;
                }
                i++;
            }
            entityOpenForWrite.XData = xDataBuffer;
            xDataBuffer.Dispose();
        }

        /// <summary>
        /// Concatenates, in order, every value with type code 1004, the binary chunk code that
        /// AddBinaryXData writes, which rebuilds the original byte array. An entity with no XData
        /// for the application yields an empty array.
        /// </summary>
        public static byte[] GetChunkByteArray(Entity entityOpenForRead, string appName)
        {
            var chunked = new List<byte>();
            var buffer = entityOpenForRead.GetXDataForApplication(appName);

            if (buffer != null)
            {
                TypedValue[] gisCadData = buffer.AsArray();
                foreach (var taggedValuePair in gisCadData)
                {
                    if (taggedValuePair.TypeCode != 1004) continue;
                    var chunk = (byte[])taggedValuePair.Value;

                    chunked.AddRange(chunk);
                }
            }

            return chunked.ToArray();
        }

        /// <summary>
        /// Upgrades the table for write only around the Add and downgrades it right after.
        /// AddNewlyCreatedDBObject hands the new record to the caller's transaction, which must be
        /// committed for the registration to persist.
        /// </summary>
        public static void CreateRegAppTableRecordIfNotExists(string regAppName, Transaction transaction, Database database)
        {
            using (var regAppTable = (RegAppTable)transaction.GetObject(database.RegAppTableId, OpenMode.ForRead))
            {
                if (!regAppTable.Has(regAppName))
                {
                    //open RegAppTableRecord
                    using (var adskRegAppRecord = new RegAppTableRecord())
                    {
                        adskRegAppRecord.Name = regAppName;
                        regAppTable.UpgradeOpen();
                        regAppTable.Add(adskRegAppRecord);
                        regAppTable.DowngradeOpen();
                        transaction.AddNewlyCreatedDBObject(adskRegAppRecord, true);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses ZipData for text by gunzipping the bytes and decoding the result as UTF-8.
        /// </summary>
        public static string UnzipData(byte[] data)
        {
            using (var inputBytes = new MemoryStream(data))
            {
                using (var gzip = new GZipStream(inputBytes, CompressionMode.Decompress))
                using (var reader = new StreamReader(gzip, Encoding.UTF8))
                {
                    var unzipData = reader.ReadToEnd();
                    return unzipData;
                }
            }
        }

        public static byte[] ZipData(byte[] buffer)
        {
            var memoryStream = new MemoryStream();

            using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress))
            {
                gZipStream.Write(buffer, 0, buffer.Length);
                // Closing writes the gzip footer into the memory stream. ToArray still works on a
                // closed MemoryStream, so the compressed bytes can be read afterwards.
                gZipStream.Close();
            }

            return memoryStream.ToArray();
        }
    }
}
