/*
 * Turns a pump XML file into a model: LoadPump deserializes the file into the schema class TXml,
 * creates an empty TModel and hands both to Fill. Fill copies the fields every pump shares, adds
 * one PumpLevel per level element through CreateLevel, then picks a type-specific block by
 * matching model and XML type together. Connections come from CreateAnschluss, and schema enums
 * become model enums by member name in Map. Missing optional elements such as levels, points,
 * connections or hose-length pairs become empty or null instead of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.PumpProviders.Model;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.PumpProviders.Repositories
{
    /// <summary>
    /// Liest die Pumpendateien (*.pump, *.liftingstation, *.vacuumpump, *.dea): XML nach den
    /// Schema-Klassen (pump, liftingstation, vacuumpump, dea), übertragen in die Modelle.
    /// Temperaturen in °C, Masse in kg, Höhen und Längen in m, Volumen in l; die Punkte der
    /// Kennlinien (v, p, p1) werden unverändert übernommen.
    /// </summary>
    public static class PumpSerializer
    {
        /// <summary>
        /// Liest eine unverschlüsselte Pumpendatei. Eine Datei, die kein XML mit dem Wurzelelement
        /// des Schematyps ist, wirft eine InvalidOperationException.
        /// </summary>
        public static PumpBase LoadPump<TModel, TXml>(string fileName)
            where TModel : PumpBase, new()
            where TXml : pumpBase
        {
            TXml xml;
            using (var stream = File.OpenRead(fileName))
            {
                // The stream is closed when the using block ends, before the model is filled, so
                // only the deserialized object is kept.
                xml = (TXml)new XmlSerializer(typeof(TXml)).Deserialize(stream);
            }

            // The new() constraint lets the generic method create the model; its concrete type
            // then chooses the case in Fill.
            var model = new TModel();
            Fill(model, xml);
            return model;
        }

        /// <summary>
        /// Die verschlüsselte Form (*_x) braucht einen Schlüssel, der nicht Teil dieses Codes ist.
        /// </summary>
        public static PumpBase LoadPumpCrypted<TModel, TXml>(string fileName)
            where TModel : PumpBase, new()
            where TXml : pumpBase
        {
            throw new NotSupportedException("Verschlüsselte Pumpendateien können nicht gelesen werden: " + fileName);
        }

        private static void Fill(PumpBase model, pumpBase xml)
        {
            // Null text fields become empty strings, so these five model properties never receive
            // null from the file.
            model.HerstellerId = xml.company ?? string.Empty;
            model.Model = xml.model ?? string.Empty;
            model.Artikelnummer = xml.ordernumber ?? string.Empty;
            model.Serie = xml.serie ?? string.Empty;
            model.Voltage = xml.voltage ?? string.Empty;
            model.MaximaleFördermedienTemperatur = Temperatur.FromGradC((double)xml.maximaleFördermedienTemperatur);
            model.MinimaleFördermedienTemperatur = Temperatur.FromGradC((double)xml.minimaleFördermedienTemperatur);
            model.Masse = Masse.FromKg((double)xml.masse);
            model.PumpenAnzahl = xml.pumpenAnzahl;
            model.Aktiv = xml.aktiv;

            // A file without level elements gives a pump with no levels instead of a
            // null-reference failure.
            foreach (var level in xml.levels ?? new level[0])
                model.AddLevel(CreateLevel(level));

            // Each case needs both the model and the XML to be of its type, and the first matching
            // case wins. A mismatched pair, for example VacuumPump with a liftingstation file,
            // falls through to default and throws after the common fields were already set.
            switch (model)
            {
                case PhysicalPump physicalPump when xml is pump p:
                    physicalPump.AvailablePumpOperatingModes = Map<AvailablePumpOperatingModes>(p.controltype);
                    physicalPump.HauptAnwendungsBereich = Map<PumpenAnwendungsBereich>(p.hauptAnwendungsBereich);
                    physicalPump.Bauart = Map<PumpenBauart>(p.bauart);
                    physicalPump.Nennweite = p.nennweite;
                    physicalPump.NominalerDruck = p.pn;
                    physicalPump.MinP = (double)p.pmin;
                    physicalPump.MaxP = (double)p.pmax;
                    // Pumps and DEAs have one connection marked U; the lifting station below has
                    // three, marked E, A and U.
                    physicalPump.Anschluss = CreateAnschluss(p.anschluss, AnschlussFunktion.U);
                    break;
                case Dea dea when xml is dea d:
                    dea.AvailablePumpOperatingModes = Map<AvailablePumpOperatingModes>(d.controltype);
                    dea.Regelung = Map<DeaRegelung>(d.regelung);
                    dea.MinP = (double)d.pmin;
                    dea.MaxP = (double)d.pmax;
                    dea.Anschluss = CreateAnschluss(d.anschluss, AnschlussFunktion.U);
                    break;
                case LiftingStation station when xml is liftingstation l:
                    station.WastewaterType = Map<WastewaterType>(l.wasteWaterType);
                    station.PumpLocation = Map<PumpLocation>(l.location);
                    station.ReservoirVolume = Volumen.FromLtr(l.reservoirVolume);
                    station.NutzVolumen = Volumen.FromLtr(l.NutzVolumen);
                    station.AnschlussSchmutzwasser = CreateAnschluss(l.anschlussSchmutzwasser, AnschlussFunktion.E);
                    station.AnschlussDruckleitung = CreateAnschluss(l.anschlussDruckleitung, AnschlussFunktion.A);
                    station.AnschlussLüftung = CreateAnschluss(l.anschlussLueftung, AnschlussFunktion.U);
                    break;
                case VacuumPump vacuumPump when xml is vacuumpump v:
                    vacuumPump.MaximaleAnzahlSammelTanks = v.maximaleAnzahlSammelTanks;
                    vacuumPump.MaximaleHöheDruckseite = Länge.FromMeter(v.maximaleHöheDruckseite);
                    vacuumPump.MaximaleHöheSaugseite = Länge.FromMeter(v.maximaleHöheSaugseite);
                    vacuumPump.Anschluss = CreateAnschluss(v.anschluss, AnschlussFunktion.U);
                    // The setter sorts the pairs by rise height and copies them, so file order
                    // does not matter: pairs (4 m, 10 m) and (2 m, 20 m) are stored as 2 m → 20 m,
                    // then 4 m → 10 m. A missing list sets an empty table.
                    vacuumPump.MaximaleSchlauchlängen = (v.maximaleSchlauchlängen ?? new doublePaar[0])
                        .Select(paar => new KeyValuePair<Länge, Länge>(Länge.FromMeter(paar.x), Länge.FromMeter(paar.y)));
                    break;
                default:
                    throw new ArgumentException($"{xml.GetType().Name} passt nicht zu {model.GetType().Name}.");
            }
        }

        private static PumpLevel CreateLevel(level xml)
        {
            var level = new PumpLevel { ID = xml.id };
            // A level element without points gives a level with no data points.
            foreach (var point in xml.point ?? new dataPoint[0])
                level.DataPoints.Add(new PumpCurveItem((double)point.v, (double)point.p, (double)point.p1));

            // Min and Max throw on an empty sequence, hence the guard; a level without points
            // keeps its default bounds. For points whose Volumenstrom is 0.5, 2 and 1.2, the range
            // becomes 0.5 to 2.
            if (level.DataPoints.Count > 0)
            {
                level.MinVolumenstrom = level.DataPoints.Min(p => p.Volumenstrom);
                level.MaxVolumenstrom = level.DataPoints.Max(p => p.Volumenstrom);
            }
            return level;
        }

        private static IGeometrieAnschlussDaten CreateAnschluss(geometrieAnschlussDaten xml, AnschlussFunktion funktion)
        {
            // A missing connection element yields null rather than an adapter; the form code is
            // handed on as its member name, such as MUFF.
            return xml == null
                ? null
                : new XmlAnschlussDatenAdapter(xml.nennweite, xml.anschlussFormKennung.ToString(), xml.verbindungsArt, funktion);
        }

        // The schema's enums carry the member names of the model's enums.
        private static T Map<T>(Enum value) where T : struct
        {
            // Parsing goes by name, so a schema member without an equally named member in T makes
            // Enum.Parse throw ArgumentException; the numeric values of the two enums play no
            // part.
            return (T)Enum.Parse(typeof(T), value.ToString());
        }
    }
}
