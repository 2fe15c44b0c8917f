/*
 * Converts between the stored floors and an XML file in a planes subfolder, using XmlSerializer
 * with the schema classes planes and plane.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.ProjectDataStore;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    internal class PlanePersistence : IPersistenceProvider
    {
        #region Constants

        private const string RelativeFilename = @"planes\planes.xml";

        #endregion // Constants

        #region Public methods

        public IReadOnlyDictionary<string, object> ReadData(string directory)
        {
            var filename = Path.Combine(directory, RelativeFilename);
            if (!File.Exists(filename))
            {
                // No file means no item in the store.
                return new Dictionary<string, object>();
            }

            var serializer = new XmlSerializer(typeof(planes));
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                var planeList = (planes)serializer.Deserialize(fs);
                // A missing plane list gives an empty sequence rather than null. The projection is
                // deferred, but Deserialize has already read the whole stream, so enumerating
                // after the using block only touches the array.
                var planeItems =
                    planeList?.plane != null
                    ? planeList.plane.Select(p => new Plane(p.name, p.height))
                    : Enumerable.Empty<Plane>();

                return new Dictionary<string, object> { { string.Empty, planeItems } };
            }
        }

        public void WriteData(string directory, object obj, string key)
        {
            var filename = Path.Combine(directory, RelativeFilename);
            var folder = Path.GetDirectoryName(filename);

            // Creates the planes subfolder on the first write.
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // Other object types still create the folder but write no file.
            if (obj is IEnumerable<IPlane> planeItems)
            {
                var planeList = new planes {plane = planeItems.Select(p => new plane {height = p.Height, name = p.Name}).ToArray()};

                var serializer = new XmlSerializer(typeof(planes));
                // CreateNew throws an IOException if planes.xml already exists, so a write expects
                // a directory without a previous planes file.
                using (var fs = new FileStream(filename, FileMode.CreateNew))
                {
                    serializer.Serialize(fs, planeList);
                }
            }
        }

        #endregion // Public methods
    }
}
