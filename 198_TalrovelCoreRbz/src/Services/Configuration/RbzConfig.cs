/*
 * Stores the whole configuration as a tree of RbzConfigGroup objects, with Beschriftung,
 * Architektur, Abwasser and Trinkwasser under a versioned root, and reads or writes that tree as
 * XML through XmlSerializer. LoadFromFile rebuilds a tree from a file, SaveToFile writes the
 * current one, and CreateDemoRbzConfig builds a fully populated tree in code. DisplayName is
 * get-only, so it never reaches the XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class RbzConfigGroup
    {
        /// <summary>
        /// Null here and on RbzConfig itself; each group class overrides it with a fixed caption,
        /// and XmlSerializer skips it because it has no setter.
        /// </summary>
        public virtual string DisplayName { get; }
    }

    /// <summary>
    /// XmlSerializer relies on the implicit public parameterless constructor of this class and of
    /// every group; a null group property is left out of the XML and comes back null on load.
    /// </summary>
    public class RbzConfig : RbzConfigGroup
    {

        public int Version { get; set; }

        public Beschriftung Beschriftung { get; set; }

        public Architektur Architektur { get; set; }

        public Abwasser Abwasser { get; set; }

        public Trinkwasser Trinkwasser { get; set; }

        /// <summary>
        /// Deserializes the XML file at fileName; OpenRead throws if the file is missing or
        /// unreadable, and Deserialize throws InvalidOperationException for XML that does not fit
        /// the type.
        /// </summary>
        public static RbzConfig LoadFromFile(string fileName)
        {
            RbzConfig result;
            using (FileStream fileStream = System.IO.File.OpenRead(fileName))
            {
                var serializer = new XmlSerializer(typeof(RbzConfig));
                // Elements absent from the file leave their properties at default values, so a
                // missing group is null in the result.
                result = serializer.Deserialize(fileStream) as RbzConfig;
            }

            return result;
        }

        /// <summary>
        /// Each FileMode.Create open truncates the file, so what remains on disk is the indented
        /// XML written through the XmlWriter.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                var serializer = new XmlSerializer(typeof(RbzConfig));
                serializer.Serialize(fileStream, this);
            }

            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                // Indent puts each element on its own indented line; the inner using disposes the
                // writer, flushing it, before the stream closes.
                var settings = new System.Xml.XmlWriterSettings() { Indent = true };
                using (var xmlWriter = System.Xml.XmlWriter.Create(fileStream, settings))
                {
                    var serializer = new XmlSerializer(typeof(RbzConfig));
                    serializer.Serialize(xmlWriter, this);
                }
            }
        }

        /// <summary>
        /// Builds a configuration in code with every group created and every settable property
        /// given a fixed value; the inner braces only group assignments and change no behaviour.
        /// </summary>
        public static RbzConfig CreateDemoRbzConfig()
        {
            RbzConfig result = new RbzConfig();
            result.Version = 1;
            result.Beschriftung = new Beschriftung();
            result.Beschriftung.Allgemein = new BeschriftungAllgemein();
            {
                result.Beschriftung.Allgemein.AusrichtungRaumnummer = BeschriftungAllgemein.BeschriftungsAusrichtung.Links;
                result.Beschriftung.Allgemein.AusrichtungRaumname = BeschriftungAllgemein.BeschriftungsAusrichtung.Rechts;
                result.Beschriftung.Allgemein.Beschriftungsstil = "STANDARD";
                result.Beschriftung.Allgemein.Beschriftungsshöhe = 0.75;
            }

            result.Architektur = new Architektur();
            result.Architektur.Allgemein = new ArchitekturAllgemein();
            {
                result.Architektur.Allgemein.EnableShafts = true;
                result.Architektur.Allgemein.MaxPipesDistance = 20;
                result.Architektur.Allgemein.ShaftWallPipeDistance = 10;
            }

            result.Abwasser = new Abwasser();
            result.Abwasser.Allgemein = new AbwasserAllgemein();
            {
                result.Abwasser.Allgemein.FaseLength = 10;
                result.Abwasser.Allgemein.Verzug = 235.0d;
            }

            result.Abwasser.Leitungsführung = new AbwasserLeitungsführung();
            {
                result.Abwasser.Leitungsführung.SammelAnschlussHeightSw = 10;
                result.Abwasser.Leitungsführung.BodenEnabledSw = true;
                result.Abwasser.Leitungsführung.SammelAnschlussHeightBodenSw = 5;
                result.Abwasser.Leitungsführung.ObenEnabledSw = true;
                result.Abwasser.Leitungsführung.SammelAnschlussHeightObenSw = 100;
                result.Abwasser.Leitungsführung.MinConnectionHeightSw = 130;

                result.Abwasser.Leitungsführung.SammelAnschlussHeightFt = 10;
                result.Abwasser.Leitungsführung.BodenEnabledFt = true;
                result.Abwasser.Leitungsführung.SammelAnschlussHeightBodenFt = 5;
                result.Abwasser.Leitungsführung.ObenEnabledFt = true;
                result.Abwasser.Leitungsführung.SammelAnschlussHeightObenFt = 100;
                result.Abwasser.Leitungsführung.MinConnectionHeightFt = 130;
            }

            result.Abwasser.Belüftung = new AbwasserBelüftung();
            {
                result.Abwasser.Belüftung.BelüftungsTyp = BelüftungsTyp.ÜberDach;
                result.Abwasser.Belüftung.DirekteNebenlüftung = false;
                result.Abwasser.Belüftung.UmlüftungConnectionHeight = 220;
                result.Abwasser.Belüftung.BelüftungsventilConnectionHeight = 80;
                result.Abwasser.Belüftung.BelüftungsventilMinRange = 20;
                result.Abwasser.Belüftung.DirekteNebenlüftungHorzMaxRange = 50;
                result.Abwasser.Belüftung.DirekteNebenlüftungConnectionOffset = 50;
            }

            result.Trinkwasser = new Trinkwasser();
            // TrinkwasserAllgemein has no settable properties, so creating it only makes its empty
            // element appear in the XML.
            result.Trinkwasser.Allgemein = new TrinkwasserAllgemein();
            result.Trinkwasser.LeitungsFührung = new TrinkwasserLeitungsFührung();
            {
                result.Trinkwasser.LeitungsFührung.VerzugPwc = 200d;
                result.Trinkwasser.LeitungsFührung.VerzugPwh = 210d;
                result.Trinkwasser.LeitungsFührung.SammelAnschlussHeightPwc = 20;
                result.Trinkwasser.LeitungsFührung.SammelAnschlussHeightPwh = 30;

            }

            return result;
        }
    }
}
