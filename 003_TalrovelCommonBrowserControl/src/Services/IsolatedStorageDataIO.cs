/*
 * Persists an IsolatedStorageData object in one per-user, per-assembly isolated storage file and
 * reads it back. Save serializes with BinaryFormatter, encrypts with DPAPI for the current user,
 * then overwrites the file. TryLoad reverses this: it decrypts, then deserializes through a binder
 * that limits which types may be created. Both methods catch every exception and report failure as
 * false or null.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

namespace Talrovel.Common.BrowserControl.Services
{
    internal class IsolatedStorageDataIo
    {
        /// <summary>
        /// Passed to both Protect and Unprotect; decryption succeeds only when it matches the value
        /// used at encryption.
        /// </summary>
        private readonly byte[] _additionalEntropy;
        private string isolatedStorageFile = "Talrovel.BrowserControl.IsolatedStorage";

        public bool Save(IsolatedStorageData storageData)
        {
            try
            {
                var data = ToByteArray(storageData);
                data = ProtectedData.Protect(data, _additionalEntropy, DataProtectionScope.CurrentUser);

                var isolatedStorage =
                    IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                // FileMode.Create truncates any existing file, so each save replaces the whole
                // store.
                using (var fileStream = new IsolatedStorageFileStream(isolatedStorageFile, FileMode.Create,
                    FileAccess.Write, isolatedStorage))
                {
                    fileStream.Write(data, 0, data.Length);
                }

                return true;
            }
            catch (Exception)
            {
                // Serialization, encryption and I/O failures all end up here as false; the
                // exception is discarded.
                return false;
            }
        }

        private static byte[] ToByteArray(object source)
        {
            var serializer = new BinaryFormatter();

            using (var output = new MemoryStream())
            {
                serializer.Serialize(output, source);
                return output.ToArray();
            }
        }

        public IsolatedStorageData TryLoad()
        {
            try
            {
                var isolatedStorage =
                    IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                // A missing file gives null, the same result as a failed load.
                if (!isolatedStorage.FileExists(isolatedStorageFile))
                    return null;

                using (var fileStream = new IsolatedStorageFileStream(isolatedStorageFile, FileMode.Open,
                    isolatedStorage))
                using (var reader = new StreamReader(fileStream))
                using (var output = new MemoryStream())
                {
                    // Copies raw bytes from the base stream; the StreamReader never decodes text,
                    // so the ciphertext stays intact.
                    reader.BaseStream.CopyTo(output);

                    var data = ProtectedData.Unprotect(output.ToArray(), _additionalEntropy,
                        DataProtectionScope.CurrentUser);

                    return ToStorageData(data);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IsolatedStorageData ToStorageData(byte[] source)
        {
            // The binder runs before any object is built, so disallowed types are rejected rather
            // than created.
            var deserializer = new BinaryFormatter { Binder = new StorageDataBinder() };

            // The 'as' cast gives null if the root object is some other type.
            using (var input = new MemoryStream(source))
                return deserializer.Deserialize(input) as IsolatedStorageData;
        }

        /// <summary>
        /// Unlike TryLoad, this catches nothing; it returns null only when the file is absent.
        /// </summary>
        public string TryGetIsolatedStorageFilePath()
        {
            var isolatedStorage =
                IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

            if (!isolatedStorage.FileExists(isolatedStorageFile))
                return null;

            string path;
            using (var fileStream = new IsolatedStorageFileStream(isolatedStorageFile, FileMode.Open,
                FileAccess.Read, isolatedStorage))
            {
                // Reads the stream's non-public m_FullPath field by reflection to get the file's
                // full path.
                path = fileStream.GetType().GetField("m_FullPath",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)
                    .GetValue(fileStream).ToString();
            }

            return path;
        }

        private sealed class StorageDataBinder : SerializationBinder
        {
            /// <summary>
            /// Called for each type named in the serialized stream; a name that does not resolve
            /// gives null and is rejected below.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + assemblyName, false);

                var elementType = type;
                // Strips array levels, so Credentials[] is checked as Credentials.
                while (elementType != null && elementType.IsArray)
                    elementType = elementType.GetElementType();

                // Allows only types from this assembly, primitives, enums, and the few listed
                // system value types and string; anything else throws, and TryLoad returns null.
                if (elementType == null ||
                    !(elementType.Assembly == typeof(IsolatedStorageData).Assembly
                      || elementType.IsPrimitive
                      || elementType.IsEnum
                      || elementType == typeof(string)
                      || elementType == typeof(decimal)
                      || elementType == typeof(DateTime)
                      || elementType == typeof(TimeSpan)
                      || elementType == typeof(Guid)))
                {
                    throw new SerializationException("Unexpected type in stored data: " + typeName);
                }

                // Returns the original type, array included, not the unwrapped element type.
                return type;
            }
        }
    }
}
