/*
 * Reads and writes a ValidationInfos object as XML in the file at the given path, creating a new
 * XmlSerializer for each call.
 */
using Talrovel.Studio.ProduktFolgenEditor.Model;
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Studio.ProduktFolgenEditor.Repositories
{
    internal class ValidationInfosRepository
    {
        internal static ValidationInfos Load( string anschlussFormKombinationenFilename )
        {
            using ( var sr = new StreamReader( anschlussFormKombinationenFilename ) )
            {
                var serializer = new XmlSerializer( typeof( ValidationInfos ) );
                return ( ValidationInfos ) serializer.Deserialize( sr );
            }
        }

        internal static void Save( string anschlussFormKombinationenFilename, ValidationInfos validationInfos )
        {
            // The writer replaces any existing file, and disposing it at the end of the block
            // flushes the serialized XML to disk.
            using ( var sr = new StreamWriter( anschlussFormKombinationenFilename ) )
            {
                var serializer = new XmlSerializer( typeof( ValidationInfos ) );
                serializer.Serialize( sr, validationInfos );
            }
        }
    }
}
