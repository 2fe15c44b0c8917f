/*
 * Reads and writes sheet data objects as XML files using XmlSerializer. KnownTypes is passed as
 * extra types to every serializer, so objects stored under base-typed or object-typed members are
 * written and read back with their concrete types. Load deserializes a whole UTF-8 file into the
 * requested type. Save serializes an object by its runtime type into a string and then writes that
 * string to the file. Neither method keeps state between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Talrovel.Material.TechnicalData.Model;
using Talrovel.Material.TechnicalData.Model.Blatt1000;
using Talrovel.Material.TechnicalData.Model.Blatt17;
using Talrovel.Material.TechnicalData.Model.Blatt2;
using Talrovel.Material.TechnicalData.Model.Blatt20;
using Talrovel.Material.TechnicalData.Model.Blatt29;
using Talrovel.Material.TechnicalData.Model.Blatt32;
using Talrovel.Material.TechnicalData.Model.Blatt35;
using Talrovel.Material.TechnicalData.Model.Blatt38;
using Talrovel.Material.TechnicalData.Model.Blatt40;
using Talrovel.Material.TechnicalData.Model.Blatt43;
using Talrovel.Material.TechnicalData.Model.Blatt44;
using Talrovel.Material.TechnicalData.Model.Blatt45;

namespace Talrovel.Material.TechnicalData.Repositories
{
  public class ExcelDataRepository
  {
    /// <summary>
    /// Every sheet and data class that can appear inside a sheet must be listed here. XmlSerializer
    /// throws InvalidOperationException when it meets an instance of a derived type it was not
    /// given.
    /// </summary>
    private static readonly Type[] KnownTypes =
    {
      typeof(VorlaufDaten),
      typeof(BlattDaten),
      typeof(ProduktDaten),
      typeof(AnschlussDaten),

      typeof(Blatt2Daten),
      typeof(HzArmaturDaten),
      typeof(TypspezifischeDatenA),
      typeof(TypspezifischeDatenB),
      typeof(TypspezifischeDatenC),
      typeof(TypspezifischeDatenD),
      typeof(TypspezifischeDatenI),
      
      typeof(Blatt17Daten),
      typeof(ArmaturDaten),
      typeof(DruckMindererDaten),
      typeof(EntnahmeArmaturDaten),
      typeof(FestwiderstandDaten),
      typeof(ZählEinrichtungDaten),
      typeof(RückflussVerhindererDaten),
      typeof(RingleitungsArmaturDaten),
      typeof(SicherheitsTrennstationDaten),
      typeof(DrosselArmaturMitAntriebDaten),
      
      typeof(Blatt20Daten),
      typeof(TrinkwasserSpeicherDaten),
      typeof(DurchflussTrinkwasserErwärmerDaten),
      typeof(TrinkwasserErwärmerSystemDaten),
      typeof(FrischwasserstationDaten),
      typeof(KaltwasserKühlerDaten),
      typeof(ThermoboxDaten),

      typeof(Blatt29Daten),
      typeof(StromTrennerDaten),
      typeof(FormstückDaten),
      typeof(BelüftungsVentilDaten),
      typeof(TransportTaschenDaten),
      typeof(RohrDaten),
      typeof(TStückDaten),
      typeof(RohrReihenDaten),
      typeof(RohrSystemDaten),

      typeof(Blatt32Daten),
      typeof(VerteilerSystemDaten),
      typeof(VerteilerDaten),

      typeof(Blatt35Daten),
      typeof(Blatt35SystemDaten),
      typeof(RückstauverschlussDaten),

      typeof(Blatt38Daten),
      typeof(AblaufSystemDaten),
      typeof(AblaufDaten),

      typeof(Blatt40Daten),
      typeof(AbscheideranlagenSystemDaten),
      typeof(FettabscheiderDaten),

      typeof(Blatt43Daten),
      typeof(DruckhalteEinrichtungSystemDaten),
      typeof(MembranAusdehnungsGefäßDaten),
      typeof(DruckhalteStationDaten),

      typeof(Blatt44Daten),
      typeof(WohnungsStationSystemDaten),
      typeof(WohnungsStationDaten),
      typeof(WohnungsStationBaseDaten),

      typeof(Blatt45Daten),
      typeof(SanitärObjekteSystemDaten),
      typeof(SanitärObjektDaten),

      typeof(Blatt1000Daten),
      typeof(WohnungsStationSystemDaten),
      typeof(WohnungsStationDaten),
    };




    public static TBlattDaten Load<TBlattDaten>(string fileName)
    {
      // The whole file is read into memory first and is decoded as UTF-8. The root element has to
      // match TBlattDaten, otherwise Deserialize throws InvalidOperationException.
      var fileInText = File.ReadAllText(fileName, Encoding.UTF8);
      using (var reader = new StringReader(fileInText))
      {
        var serializer = new XmlSerializer(typeof(TBlattDaten), KnownTypes);
        TBlattDaten obj = (TBlattDaten)serializer.Deserialize(reader);
        return obj;
      }
    }

    public static void Save<TBlattDaten>(string fileName, TBlattDaten blattDaten)
    {
      using (var reader = new Utf8StringWriter())
      {
        // Using the runtime type rather than TBlattDaten means a derived sheet passed through a
        // base-typed variable is written with its own root element and members. A null blattDaten
        // throws here.
        var serializer = new XmlSerializer(blattDaten.GetType(), KnownTypes);
        serializer.Serialize(reader, blattDaten);
        // An existing file at fileName is overwritten.
        File.WriteAllText(fileName, reader.ToString());
      }
    }

    private sealed class Utf8StringWriter : StringWriter
    {
      public override Encoding Encoding
      {
        get { return Encoding.UTF8; }
      }
    }
  }
}
