/*
 * The standard design flows and minimum flow pressures of DIN 1988-300 by consumer variant,
 * read from an XML file of the program data (NormVolumenströme.xml):
 *   <NormVolumenströme>
 *     <Verbraucher Variante="Waschtisch" BerechnungsDurchfluss="0.07" MindestFließdruck="1000" />
 *   </NormVolumenströme>
 * with the flow in l/s and the pressure in hPa. Without the file no variant has an entry, and the
 * callers take the manufacturer's values. Written from its callers (103's drinking-water trade).
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Produktdaten.Services.NormVolumenströme
{
    public class NormVolumenstromRepository : INormVolumenstromRepository
    {
        private readonly Dictionary<string, VolumenstromUndFließdruck> _werte;

        public NormVolumenstromRepository(string fileName)
        {
            _werte = File.Exists(fileName)
                ? XDocument.Load(fileName).Root.Elements("Verbraucher").ToDictionary(v => (string)v.Attribute("Variante"),
                    v => new VolumenstromUndFließdruck(Volumenstrom.FromLtrProSek(Zahl(v, "BerechnungsDurchfluss")), Druck.FromHPa(Zahl(v, "MindestFließdruck")), true))
                : new Dictionary<string, VolumenstromUndFließdruck>();
        }

        public VolumenstromUndFließdruck TryGetVolumenstromUndFließdruck(string verbraucherVariante)
        {
            return verbraucherVariante != null && _werte.TryGetValue(verbraucherVariante, out var wert) ? wert : null;
        }

        private static double Zahl(XElement element, string attribut)
        {
            return double.Parse((string)element.Attribute(attribut), CultureInfo.InvariantCulture);
        }
    }
}
