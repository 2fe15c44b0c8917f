/*
 * Holds one deserialized heatingSurfaces object in memory and moves it to and from an XML file
 * with XmlSerializer. Load replaces the held value, Set and Clear replace it directly, and Save
 * writes it only when a value is held.
 */
using System.IO;
using Talrovel.Api.HeatingSurfaces;
using System.Xml.Serialization;

namespace Talrovel.Core.Dpni.Implementation.Heating.HeatingSurfaces
{
    public class DpniHeatingSurfaceData
    {
        public heatingSurfaces HeatingSurfaces { get; private set; }

        public void Clear()
        {
            HeatingSurfaces = null;
        }

        public void Load(string filename)
        {
            var serializer = new XmlSerializer(typeof(heatingSurfaces));

            // A missing file is not an error: the held data is dropped, so a later Save writes
            // nothing.
            if (!File.Exists(filename))
            {
                HeatingSurfaces = null;
                return;
            }

            using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                HeatingSurfaces = (heatingSurfaces)serializer.Deserialize(fileStream);
            }
        }

        public void Save(string filename)
        {
            if (HeatingSurfaces == null)
                return;

            var serializer = new XmlSerializer(typeof(heatingSurfaces));

            // FileMode.Create truncates an existing file, so its earlier contents are fully
            // replaced.
            using (var fileStream = new FileStream(filename, FileMode.Create))
            {
                serializer.Serialize(fileStream, HeatingSurfaces);
            }
        }

        public void Set(heatingSurfaces heatingSurfaces)
        {
            HeatingSurfaces = heatingSurfaces;
        }
    }
}
