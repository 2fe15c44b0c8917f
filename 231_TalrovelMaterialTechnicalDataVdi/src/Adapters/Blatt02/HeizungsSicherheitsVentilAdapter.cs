/*
 * Adapts a safety valve's base record to the heating-valve interface. It has no Kvs value, reports
 * zero maximum flow and refuses to compute a pressure loss. Its usable data are the
 * Sicherheitsventil sub-records of the base data, which TryGetTypspezifischeDaten filters by
 * EinsatzBereich. Each of the three characteristic-curve properties takes the records of one area
 * and maps one column onto KennlinienPunkt arrays: maximum heating output in kW, maximum blow-off
 * rate in m³/h, or collector area in m². EinsatzBereiche lists every area that has at least one
 * record, and every result is cached in a field on first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    /// <summary>
    /// Sicherheitsventil für Heizungsanlagen
    /// </summary>
    public class HeizungsSicherheitsVentilAdapter : HeizungsArmaturAdapterBase,
        IHeizungsSicherheitsVentil
    {
        /// <summary>
        /// Cached adapter over connection index 0, built on the first read of AnschlussDaten.
        /// </summary>
        private IGeometrieAnschlussDaten? _anschlussDaten;
        
        /// <summary>
        /// Kennlinien für Solaranlagen
        /// </summary>
        IEinsatzBereichsKennlinien<Fläche>? _solaranlagenKennlinien;
        
        /// <summary>
        /// Kennlinien für Wärmeerzeuger (Heizung)
        /// </summary>
        IEinsatzBereichsKennlinien<Leistung>? _wärmeerzeugerKennlinien;

        /// <summary>
        /// Kennlinien für Kühlsysteme und Ausdehnungsgefäße (Heizung)
        /// </summary>
        IEinsatzBereichsKennlinien<Volumenstrom>? _kühlsystemAusdehnungsgefäßKennlinien;

        /// <summary>
        /// Einsatzbereiche, für die das Sicherheitsventil geeignet ist.
        /// </summary>
        private EinsatzBereich[]? _einsatzBereiche;

        /// <inheritdoc />
        public HeizungsSicherheitsVentilAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten)
            : base(datanormLink, bauteildaten)
        {
        }

        /// <inheritdoc />
        public override KvWert? KvsWert => null;

        /// <inheritdoc />
        public IGeometrieAnschlussDaten AnschlussDaten =>
            _anschlussDaten ??= new GeometrieAnschlussDatenAdapter(GetAnschlussDaten(0));

        /// <inheritdoc />
        public override Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null)
        {
            // Always zero, whatever regelDifferenz is passed; a maximum flow is not derived for
            // this valve type.
            return Volumenstrom.Zero;
        }

        /// <inheritdoc />
        public IEinsatzBereichsKennlinien<Leistung> WärmeerzeugerKennlinien
        {
            get
            {
                if (_wärmeerzeugerKennlinien == null)
                {
                    // The records come back ordered so that Ansprechdruck does not rise from the
                    // first record to the last (see TryGetTypspezifischeDaten).
                    var typSpezifischeDaten = TryGetTypspezifischeDaten(EinsatzBereich.Wärmeerzeuger);
                    if (typSpezifischeDaten != null)
                    {
                        // The curve is passed as a factory delegate that captures this record
                        // array, so its points come from the same records each time it runs.
                        // FromKW reads each stored value as kilowatts, and InKW turns a Leistung
                        // back into a kW number.
                        _wärmeerzeugerKennlinien =
                            new EinsatzBereichsKennlinien<Leistung>(typSpezifischeDaten,
                                () => new KennlinieFürEinstellbareVentile<Leistung>(
                                    CreateMaximaleHeizleistungWärmeerzeugerKennlinienPunkte(typSpezifischeDaten),
                                    Leistung.FromKW, v => v.InKW));
                    }
                }

                // TryGetTypspezifischeDaten returns an array, empty when nothing matches, never
                // null, so the field is always set by this point.
                return _wärmeerzeugerKennlinien!;
            }
        }

        /// <inheritdoc />
        public IEinsatzBereichsKennlinien<Volumenstrom> KühlsystemAusdehnungsgefäßKennlinien
        {
            get
            {
                if (_kühlsystemAusdehnungsgefäßKennlinien == null)
                {
                    // Records for Kühlsysteme; their blow-off values are treated as m³/h through
                    // FromM3ProH and InM3ProH.
                    var typSpezifischeDaten = TryGetTypspezifischeDaten(EinsatzBereich.Kühlsysteme);
                    if (typSpezifischeDaten != null)
                    {
                        _kühlsystemAusdehnungsgefäßKennlinien =
                            new EinsatzBereichsKennlinien<Volumenstrom>(typSpezifischeDaten,
                                () => new KennlinieFürEinstellbareVentile<Volumenstrom>(
                                    CreateAbblaseleistungenKennlinienPunkte(typSpezifischeDaten),
                                    Volumenstrom.FromM3ProH,
                                    v => v.InM3ProH));
                    }
                }

                return _kühlsystemAusdehnungsgefäßKennlinien!;
            }
        }

        /// <inheritdoc />
        public IEinsatzBereichsKennlinien<Fläche> SolaranlagenKennlinien
        {
            get
            {
                if (_solaranlagenKennlinien == null)
                {
                    // Records for Solaranlagen; their collector values are treated as m² through
                    // FromM2 and InM2.
                    var typSpezifischeDaten = TryGetTypspezifischeDaten(EinsatzBereich.Solaranlagen);
                    if (typSpezifischeDaten != null)
                    {
                        _solaranlagenKennlinien =
                            new EinsatzBereichsKennlinien<Fläche>(typSpezifischeDaten,
                                () => new KennlinieFürEinstellbareVentile<Fläche>(
                                    CreateKollektorEintrittsflächeKennliniKennlinienPunkte(typSpezifischeDaten), Fläche.FromM2,
                                    v => v.InM2));
                    }
                }

                return _solaranlagenKennlinien!;
            }
        }

        /// <inheritdoc />
        public EinsatzBereich[] EinsatzBereiche
        {
            get
            {
                if (_einsatzBereiche == null)
                {
                    var einsatzBereiche = new List<EinsatzBereich>();
                    // Enum.GetValues yields every declared EinsatzBereich member, so a newly added
                    // member is checked here without further changes.
                    var verfügbareEinsatzbereiche =
                        Enum.GetValues(typeof(EinsatzBereich)).OfType<EinsatzBereich>().ToArray();
                    foreach (var verfügbarerEinsatzbereich in verfügbareEinsatzbereiche)
                    {
                        // An area counts as soon as one record carries its number. For
                        // Wärmeerzeuger the reordering in TryGetTypspezifischeDaten does not
                        // change this test.
                        if (TryGetTypspezifischeDaten(verfügbarerEinsatzbereich).Any())
                        {
                            einsatzBereiche.Add(verfügbarerEinsatzbereich);
                        }
                    }

                    // Cached, so the sub-records are scanned only on the first read.
                    _einsatzBereiche = einsatzBereiche.ToArray();
                }

                return _einsatzBereiche;
            }
        }

        /// <inheritdoc />
        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom,
            double? regelDifferenz = null)
        {
            // Always throws, so callers must not ask a safety valve for a pressure loss.
            throw new InvalidOperationException(
                $"Interner Fehler: Für das Sicherheitsventil {Beschreibung} kann kein Druckverlust berechnet werden.");
        }

        /// <summary>
        /// Gives one point per record, in input order. Each point keeps setting I (alphanumeric,
        /// numeric and step width) and takes the maximum heating output as its value.
        /// </summary>
        KennlinienPunkt[] CreateMaximaleHeizleistungWärmeerzeugerKennlinienPunkte(
            Sicherheitsventil[] typspezifischeDaten)
        {
            var kennlinienPunkts = typspezifischeDaten
                .Select(td => new KennlinienPunkt
                {
                    EinstellungAlphanumerisch = td.EinstellungIAlphanumerisch,
                    EinstellungNumerisch = td.EinstellungINumerisch,
                    SchritteEinstellung = td.SchrittweiteDerEinstellungI,
                    Value = td.MaximaleHeizleistungWärmeerzeuger
                })
                .ToArray();
            return kennlinienPunkts;
        }

        /// <summary>
        /// Same mapping as for the heating curve, but the value is the maximum blow-off rate.
        /// </summary>
        KennlinienPunkt[] CreateAbblaseleistungenKennlinienPunkte(Sicherheitsventil[] typspezifischeDaten)
        {
            var kennlinienPunkts = typspezifischeDaten
                .Select(td => new KennlinienPunkt
                {
                    EinstellungAlphanumerisch = td.EinstellungIAlphanumerisch,
                    EinstellungNumerisch = td.EinstellungINumerisch,
                    SchritteEinstellung = td.SchrittweiteDerEinstellungI,
                    Value = td.MaximaleAbblaseleistung
                })
                .ToArray();
            return kennlinienPunkts;
        }

        /// <summary>
        /// Same mapping again, with the collector value as the point value.
        /// </summary>
        KennlinienPunkt[] CreateKollektorEintrittsflächeKennliniKennlinienPunkte(
            Sicherheitsventil[] typspezifischeDaten)
        {
            var kennlinienPunkts = typspezifischeDaten
                .Select(td => new KennlinienPunkt
                {
                    EinstellungAlphanumerisch = td.EinstellungIAlphanumerisch,
                    EinstellungNumerisch = td.EinstellungINumerisch,
                    SchritteEinstellung = td.SchrittweiteDerEinstellungI,
                    Value = td.Kollektor
                })
                .ToArray();
            return kennlinienPunkts;
        }

        private Sicherheitsventil[] TryGetTypspezifischeDaten(EinsatzBereich einsatzbereich)
        {
            // Einsatzbereich on a record is a nullable int, so the enum is cast to int? for the
            // comparison. Records with no area never match.
            var typSpezifischeDaten = Bauteildaten.SubRecords.OfType<Sicherheitsventil>()
                .Where(sv => sv.Einsatzbereich == (int?)einsatzbereich).ToArray();
            // Only the Wärmeerzeuger records are reordered, and only the first and last
            // Ansprechdruck are compared. For example, 2.5, 3, 6 becomes 6, 3, 2.5, while 6, 3,
            // 2.5 or equal ends stay as they are.
            if (einsatzbereich == EinsatzBereich.Wärmeerzeuger && typSpezifischeDaten.Length > 0)
            {
                if (typSpezifischeDaten.Last().Ansprechdruck > typSpezifischeDaten.First().Ansprechdruck)
                {
                    // Enumerable.Reverse builds a new sequence, and ToArray turns it into a fresh
                    // array in reverse order.
                    typSpezifischeDaten = Enumerable.Reverse(typSpezifischeDaten).ToArray();
                }
            }

            return typSpezifischeDaten;
        }
    }
}
