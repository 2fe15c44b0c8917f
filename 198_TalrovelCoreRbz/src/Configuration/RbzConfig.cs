
/*
 * Forms the root of the settings tree, holding the labeling, architecture, wastewater and
 * drinking-water groups plus a version number. LoadFromFile reads the whole tree from an XML file
 * with XmlSerializer, and SaveToFile writes it back as indented XML. CreateDemoRbzConfig builds a
 * tree in which every group shown here is created and filled, so it can be saved as a starting
 * file. Groups missing from a loaded file stay null, so code reading a loaded tree must not assume
 * every sub-group exists.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class RbzConfig : RbzConfigGroup
    {
        /// <summary>
        /// Read and written like any other property; the shown code never checks it after loading,
        /// and the demo sets it to 1.
        /// </summary>
        public int Version { get; set; }

        public Beschriftung Beschriftung { get; set; }

        public Architektur Architektur { get; set; }

        public Abwasser Abwasser { get; set; }

        public Trinkwasser Trinkwasser { get; set; }

        /// <summary>
        /// File.OpenRead throws if the file is missing, and Deserialize throws an
        /// InvalidOperationException on XML that does not match the type; the using block closes
        /// the stream before the result is returned.
        /// </summary>
        public static RbzConfig LoadFromFile(string fileName)
        {
            RbzConfig rbzConfig;

            var xmlSerializer = new XmlSerializer(typeof(RbzConfig));

            using (var reader = File.OpenRead(fileName))
            {
                rbzConfig = xmlSerializer.Deserialize(reader) as RbzConfig;
            }

            return rbzConfig;
        }

        public void SaveToFile(string fileName)
        {
            using (var writer = new FileStream(fileName, FileMode.Create))
            {
                var xmlSerializer = new XmlSerializer(typeof(RbzConfig));

                xmlSerializer.Serialize(writer, this);
            }

            // FileMode.Create creates the file or truncates an existing one, so the file ends up
            // holding only what this block writes: the tree as indented XML.
            using (var writer = new FileStream(fileName, FileMode.Create))
            {
                var xmlWriterSettings = new XmlWriterSettings()
                {
                    Indent = true
                };

                // Disposing the XmlWriter before the FileStream flushes its buffered XML into the
                // stream; closing the stream first would leave the file incomplete.
                using (var xmlWriter = XmlWriter.Create(writer, xmlWriterSettings))
                {
                    var xmlSerializer = new XmlSerializer(typeof(RbzConfig));

                    xmlSerializer.Serialize(xmlWriter, this);
                }
            }
        }

        /// <summary>
        /// Each parent group must be created before its sub-group or values are set, because every
        /// property here starts out null and the chained assignments would otherwise throw a
        /// NullReferenceException.
        /// </summary>
        public static RbzConfig CreateDemoRbzConfig()
        {
            var rbzConfig = new RbzConfig();

            rbzConfig.Version = 1;

            rbzConfig.Beschriftung = new Beschriftung();

            rbzConfig.Beschriftung.Allgemein = new BeschriftungAllgemein();

            // The enum is nested in BeschriftungAllgemein, hence the qualified name; here the room
            // number is aligned left and the room name right.
            rbzConfig.Beschriftung.Allgemein.AusrichtungRaumnummer = BeschriftungAllgemein.BeschriftungsAusrichtung.Links;

            rbzConfig.Beschriftung.Allgemein.AusrichtungRaumname = BeschriftungAllgemein.BeschriftungsAusrichtung.Rechts;

            rbzConfig.Beschriftung.Allgemein.Beschriftungsstil = "STANDARD";

            rbzConfig.Beschriftung.Allgemein.Beschriftungsshöhe = 0.75;

            rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol = true;



            rbzConfig.Architektur = new Architektur();

            rbzConfig.Architektur.Allgemein = new ArchitekturAllgemein();

            rbzConfig.Architektur.Allgemein.EnableShafts = true;

            rbzConfig.Architektur.Allgemein.MaxPipesDistance = 20.0;

            rbzConfig.Architektur.Allgemein.ShaftWallPipeDistance = 10;





            // The wastewater group follows the same pattern: parent, sub-group, then values. The
            // Sw and Ft routing values are identical here, for example 10 for the collector height
            // and 130 for the minimum connection height.
            rbzConfig.Abwasser = new Abwasser();

            rbzConfig.Abwasser.Allgemein = new AbwasserAllgemein();

            rbzConfig.Abwasser.Allgemein.FaseLength = 10;

            rbzConfig.Abwasser.Allgemein.Verzug = 235.0;

            rbzConfig.Abwasser.Leitungsführung = new AbwasserLeitungsführung();

            rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightSw = 10.0;

            rbzConfig.Abwasser.Leitungsführung.BodenEnabledSw = true;

            rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightBodenSw = 5.0;
           
            rbzConfig.Abwasser.Leitungsführung.ObenEnabledSw = true;

            rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightObenSw = 100.0;

            rbzConfig.Abwasser.Leitungsführung.MinConnectionHeightSw = 130.0;

            rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightFt = 10.0;

            rbzConfig.Abwasser.Leitungsführung.BodenEnabledFt = true;

            rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightBodenFt = 5.0;

            rbzConfig.Abwasser.Leitungsführung.ObenEnabledFt = true;

            rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightObenFt = 100.0;

            rbzConfig.Abwasser.Leitungsführung.MinConnectionHeightFt = 130.0;

            rbzConfig.Abwasser.Belüftung = new AbwasserBelüftung();

            rbzConfig.Abwasser.Belüftung.BelüftungsTyp = BelüftungsTyp.ÜberDach;

            rbzConfig.Abwasser.Belüftung.DirekteNebenlüftung = false;

            rbzConfig.Abwasser.Belüftung.UmlüftungConnectionHeight = 220.00;

            rbzConfig.Abwasser.Belüftung.BelüftungsventilConnectionHeight = 80.0;

            rbzConfig.Abwasser.Belüftung.BelüftungsventilMinRange = 20.0;

            rbzConfig.Abwasser.Belüftung.DirekteNebenlüftungHorzMaxRange = 50.0;

            rbzConfig.Abwasser.Belüftung.DirekteNebenlüftungConnectionOffset = 50.0;



            rbzConfig.Trinkwasser = new Trinkwasser();
            rbzConfig.Trinkwasser.Allgemein = new TrinkwasserAllgemein();

            rbzConfig.Trinkwasser.Versorgung = new VersorgungsLeitungsführung();
            rbzConfig.Trinkwasser.Stockwerk = new StockwerksLeitungsführung();

            rbzConfig.Trinkwasser.Versorgung = new VersorgungsLeitungsführung();

            rbzConfig.Trinkwasser.Versorgung = new VersorgungsLeitungsführung();
            rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung = Versorgungsanbindung.DeckeDirekt;
            rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung = Versorgungsrichtung.Rechts;

            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc = new ArmaturKonfigPwc();
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem = PwcLeitungsSystem.DirektHygOptimiert;
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler = true;
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung = Absperrung.Ap;


            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh = new ArmaturKonfigPwh();
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem = PwhLeitungsSystem.Lorrivan;
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler = true;
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.ZirkArmatur = ZirkArmatur.Etatherm;
            rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung = Absperrung.VavAp;



            rbzConfig.Trinkwasser.Stockwerk = new StockwerksLeitungsführung();

            rbzConfig.Trinkwasser.Stockwerk.AnbindeTypPwc = AnbindeTyp.Abgang;

            rbzConfig.Trinkwasser.Stockwerk.AnbindeTypPwh = AnbindeTyp.Durchgang;

            rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwc = 4711;

            rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwc = 4712;

            rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwh = 4713;

            rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwh = 4714;




            return rbzConfig;
        }
    }
}
