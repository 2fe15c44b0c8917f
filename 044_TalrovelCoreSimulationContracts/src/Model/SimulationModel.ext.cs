/*
 * Saves and loads a dcs model as XML with XmlSerializer. Save writes an indented UTF-8 file. Load
 * first checks that the file exists, then reads it without resolving external resources and casts
 * the result to dcs.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace Talrovel.Core.Simulation.Contracts.Model
{
    public static class SimulationModelPersistor
    {

        public static void Save(dcs simulationModel, string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(dcs));

            using (XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8))
            {
                // Indentation only takes effect with Indented formatting; each nesting level gets
                // five indent characters.
                writer.Indentation = 5;
                writer.Formatting = Formatting.Indented;

                serializer.Serialize(writer, simulationModel);
            }
        }

        public static dcs Load(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Die Datei '" + filename + "' kann nicht gefunden werden.");
            }

            dcs simulationModel;

            XmlSerializer serializer = new XmlSerializer(typeof(dcs));

            using (XmlTextReader reader = new XmlTextReader(filename))
            {
                // A null resolver keeps the reader from fetching external DTDs or entities named
                // in the file.
                reader.XmlResolver = null;
                simulationModel = (dcs)serializer.Deserialize(reader);
            }

            return simulationModel;
        }
    }
}
