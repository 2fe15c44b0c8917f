/*
 * Adapts a VDI 3805 Blatt 29 fitting record as a T-piece by reading its dimension-related
 * connection data. On first use it works out the loss code of each connection record, the branch
 * component type, and the three geometry connections: branch, run "von" and run "nach". Every
 * accessor for these calls InitializeAsNeeded first, which fills the cached fields together. Zeta
 * values are looked up per connection situation, either returning null or throwing
 * ZetawertNotFoundException. FormstückZusatz is matched from the extension data by article number,
 * defaults to Keine, and is cached.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDIErweiterungen.Model.Blatt29;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    /// <summary>
    /// Der TformStückAdapter kapselt alle Eigenschaften einer Datensatzart S5 für ein T-Formstück.
    /// </summary>
    [DebuggerDisplay("{Beschreibung} - {Einsatzbereich}")]
    public class TformStückAdapter : FormstückAdapter, ITformStück
    {
        /// <summary>
        /// Alle Vorlauferweiterungsdaten.
        /// </summary>
        private readonly VDIErweiterungen.Model.Blatt29.Blatt29ErweiterungsDaten _vorlaufDaten;

        /// <summary>
        /// Die Einzelwiderstands-Kurzzeichen aller Anschlussdaten.
        /// </summary>
        private EinzelwiderstandsKurzzeichen[] _einzelwiderstandsKurzzeichen;

        /// <summary>
        /// Gibt an, ob diese Instanz bereits initialisiert wurde.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Der Typ des Verzweigungsbauteils.
        /// </summary>
        private VerzweigungsBauteilTyp _verzweigungsBauteilTyp;

        /// <summary>
        /// Der Anschluss des Abzweigs.
        /// </summary>
        private IGeometrieAnschlussDaten _verzweigungAnschlussAbzweig;

        /// <summary>
        /// Der Anschluss des Durchgangs (von).
        /// </summary>
        private IGeometrieAnschlussDaten _verzweigungAnschlussTdVon;

        /// <summary>
        /// Der Anschluss des Durchgangs (nach).
        /// </summary>
        private IGeometrieAnschlussDaten _verzweigungAnschlussTdNach;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TformStückAdapter"/>-Klasse.
        /// </summary>
        /// <param name="datanormLink">Datanorm-Link des jeweiligen Formstückes.</param>
        /// <param name="ventilGrunddaten">VDI Grunddaten eines Formstückes.</param>
        /// <param name="vorlaufDaten">Alle Vorlauf-Erweiterungsdaten auf denen die Suche stattfinden soll.</param>
        public TformStückAdapter(DatanormLink datanormLink, Produktelemetdaten ventilGrunddaten, Blatt29ErweiterungsDaten vorlaufDaten)
            : base(datanormLink, ventilGrunddaten)
        {
            // May be null; CreateFormstückZusatz guards every access with null checks and then
            // falls back to FormstückZusatz.Keine.
            _vorlaufDaten = vorlaufDaten;
        }

        /// <inheritdoc />
        public IGeometrieAnschlussDaten VerzweigungAnschlussAbzweig
        {
            get
            {
                // One initialization fills the loss codes, the type and all three connections
                // together, so whichever getter runs first pays for it and later getters only read
                // the cached fields.
                InitializeAsNeeded();
                return _verzweigungAnschlussAbzweig;
            }
        }

        /// <inheritdoc />
        public IGeometrieAnschlussDaten VerzweigungAnschlussTdVon
        {
            get
            {
                InitializeAsNeeded();
                return _verzweigungAnschlussTdVon;
            }
        }

        /// <inheritdoc />
        public IGeometrieAnschlussDaten VerzweigungAnschlussTdNach
        {
            get
            {
                InitializeAsNeeded();
                return _verzweigungAnschlussTdNach;
            }
        }

        /// <inheritdoc />
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // The order is run "von", run "nach", then branch. When the type is FalscheRichtung,
            // all three elements are null because initialization stops before assigning them.
            return new IGeometrieAnschlussDaten[] { VerzweigungAnschlussTdVon, VerzweigungAnschlussTdNach, VerzweigungAnschlussAbzweig };
        }

        /// <inheritdoc />
        public EinzelwiderstandsKurzzeichen[] EinzelwiderstandsKurzzeichen
        {
            get
            {
                InitializeAsNeeded();
                return _einzelwiderstandsKurzzeichen;
            }
        }

        public VerzweigungsBauteilTyp VerzweigungsBauteilTyp
        {
            get
            {
                InitializeAsNeeded();
                return _verzweigungsBauteilTyp;
            }
        }

        /// <inheritdoc />
        public bool HatAbzweigInnenradius
        {
            get
            {
                // For example, a stored value of 1.005 counts as having an inner radius, while
                // 0.98 or a missing value does not.
                InitializeAsNeeded();
                // Berechnung verwendet 1, aber zur Sicherheit in einem kleinen Intervall.
                return AbmessungsbezogeneFormstückdaten.FormstückMitInnenradius.HasValue
                       && Math.Abs(AbmessungsbezogeneFormstückdaten.FormstückMitInnenradius.Value - 1) < 0.01;
            }
        }

        /// <inheritdoc />
        public Winkel AbzweigWinkel
        {
            get
            {
                InitializeAsNeeded();
                // Hat kein Winkel angegeben Formstück 90 Grad
                return AbmessungsbezogeneFormstückdaten.Winkel.HasValue == false ? Winkel.RechterWinkel : Winkel.FromGrad(AbmessungsbezogeneFormstückdaten.Winkel.Value);
            }
        }

        /// <summary>
        ///  Initialisiert diese Instanz, sobald wie dies benötigt wird.
        /// </summary>
        private void InitializeAsNeeded()
        {
            // The flag is set only after every field is assigned. If a Single call below throws,
            // the flag stays false and the next property access runs the whole initialization
            // again.
            if (_initialized)
            {
                return;
            }

            // Holds one code per connection record, in the same order as
            // AbmessungsbezogeneFormstückAnschlussdaten.
            _einzelwiderstandsKurzzeichen = AbmessungsbezogeneFormstückAnschlussdaten.Select(a => a.GetEinzelwiderstandsKurzzeichen()).ToArray();

            // The type is chosen from the whole set of connection records at once, not from any
            // single record.
            _verzweigungsBauteilTyp = VerzweigungsBauteilEinzelwiderstandsKurzzeichenMapping.GetVerzweigungsBauteilTyp(AbmessungsbezogeneFormstückAnschlussdaten);

            // With this type no branch or run connection is resolved. The connection fields keep
            // their default null, and the flag stops the lookup from being repeated.
            if (_verzweigungsBauteilTyp == VerzweigungsBauteilTyp.FalscheRichtung)
            {
                _initialized = true;
                return;
            }

            // For each type, the combination table holds the branch code at index 0 and the run
            // code at index 1.
            var kurzZeichenAbzweig = VerzweigungsBauteilEinzelwiderstandsKurzzeichenMapping.VerzweigungsBauteilRichtungsKombinationen[_verzweigungsBauteilTyp][0];
            var abzweigAnschlussdaten = AbmessungsbezogeneFormstückAnschlussdaten
                .Where(ad => ad.GetEinzelwiderstandsKurzzeichen() == kurzZeichenAbzweig).ToArray();
            // Single throws InvalidOperationException unless exactly one connection record carries
            // the branch code. That exception is not caught here, so it reaches whoever read the
            // property.
            var abzweigAnschlussInfo = abzweigAnschlussdaten.Single();
            // For ZSA the branch geometry is taken from the "von" end of the record; for any other
            // branch code it is taken from the "nach" end.
            var abzweigAnschlussRecordLink = kurzZeichenAbzweig == RohreFormstücke.EinzelwiderstandsKurzzeichen.ZSA
                                                 ? abzweigAnschlussInfo.IndexAnschlussVon
                                                 : abzweigAnschlussInfo.IndexAnschlussNach;
            // The "as" cast yields null if the linked record is not Anschlussdaten, and that null
            // is what the adapter receives.
            _verzweigungAnschlussAbzweig = new GeometrieAnschlussDatenAdapter(
                abzweigAnschlussRecordLink.LinkedRecord as Anschlussdaten);
            var kurzZeichenDurchgang = VerzweigungsBauteilEinzelwiderstandsKurzzeichenMapping.VerzweigungsBauteilRichtungsKombinationen[_verzweigungsBauteilTyp][1];
            var durchgangsAnschlussdaten = AbmessungsbezogeneFormstückAnschlussdaten
                .Where(ad => ad.GetEinzelwiderstandsKurzzeichen() == kurzZeichenDurchgang).ToArray();
            // The same exactly-one rule applies to the run code, with the same uncaught
            // InvalidOperationException.
            var durchgangsAnschlussInfo = durchgangsAnschlussdaten.Single();
            // Both run ends come from the one run record: its "von" link becomes TdVon and its
            // "nach" link becomes TdNach.
            _verzweigungAnschlussTdVon = new GeometrieAnschlussDatenAdapter(
                durchgangsAnschlussInfo.IndexAnschlussVon.LinkedRecord as Anschlussdaten);
            _verzweigungAnschlussTdNach = new GeometrieAnschlussDatenAdapter(
                durchgangsAnschlussInfo.IndexAnschlussNach.LinkedRecord as Anschlussdaten);
            _initialized = true;
        }

        /// <inheritdoc />
        public ZetaWert? TryGetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen anschlussSituation)
        {
            // This lookup is tolerant: zero matches or several matches both give null. It reads
            // the connection records directly and does not trigger InitializeAsNeeded.
            var matchingAnschlussdaten = AbmessungsbezogeneFormstückAnschlussdaten
                .Where(ad => ad.GetEinzelwiderstandsKurzzeichen() == anschlussSituation).ToArray();
            if (matchingAnschlussdaten.Length != 1)
            {
                return null;
            }

            var anschlussInfo = matchingAnschlussdaten.Single();
            // A matching record without a stored zeta value also gives null rather than an
            // exception.
            if (anschlussInfo.ZetaWert.HasValue == false)
            {
                return null;
            }

            return new ZetaWert(anschlussInfo.ZetaWert.Value);
        }

        /// <inheritdoc />
        public ZetaWert GetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen anschlussSituation)
        {
            try
            {
                // Single throws InvalidOperationException for zero or several matches. The catch
                // below turns that into a ZetawertNotFoundException naming the requested
                // situation.
                var anschlussInfo = AbmessungsbezogeneFormstückAnschlussdaten.Single(ad => ad.GetEinzelwiderstandsKurzzeichen() == anschlussSituation);
                if (anschlussInfo.ZetaWert.HasValue == false)
                {
                    throw new ZetawertNotFoundException("Kein Zetawert für das Formstück angegeben.");
                }
                return new ZetaWert(anschlussInfo.ZetaWert.Value);
            }
            catch (InvalidOperationException)
            {
                throw new ZetawertNotFoundException($"Kein Zetawert für das Formstück mit der Anschlusssituation {anschlussSituation} abrufbar.");
            }
        }

        /// <inheritdoc />
        public Länge? TryGetAbstand(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2)
        {
            // The centre is always computed from all three connections, whichever two are passed
            // in. Reading those connections triggers initialization.
            var zentrumPunkt = AbstandsBerechnungsService.TryGetZentrum(VerzweigungAnschlussTdVon, VerzweigungAnschlussTdNach, VerzweigungAnschlussAbzweig);

            // The distance between the two given connections is measured using the computed
            // centre.
            var abstand = AbstandsBerechnungsService.TryGetAbstand(anschluss1, anschluss2, zentrumPunkt);

            return abstand;
        }

        /// <summary>
        /// Der zwischengespeicherte Formstück-Zusatz.
        /// </summary>
        private FormstückZusatz? _formstückZusatz;

        /// <summary>
        /// Gibt das erweiterte Formstück de VDI Satzart zurück.
        /// </summary>
        public FormstückZusatz FormstückZusatz
        {
            get
            {
                // The nullable field acts as the cache marker. CreateFormstückZusatz always
                // returns a value, so the lookup runs only once per instance.
                if (_formstückZusatz == null)
                {
                    _formstückZusatz = CreateFormstückZusatz();
                }
                return _formstückZusatz.Value;
            }
        }

        /// <summary>
        /// Gibt den erweiterte Formstücktyp der VDI Satzart zurück.
        /// </summary>
        private FormstückZusatz CreateFormstückZusatz()
        {
            FormstückZusatz? formstückZusatz = null;
            // Without extension data, a list of fitting extras, or a Datanorm link, the result
            // falls back to Keine.
            if (_vorlaufDaten?.FormstückZusatzDaten != null && DatanormLink != null)
            {
                // Null list entries are skipped by the null-conditional access, and no match gives
                // null. SingleOrDefault throws InvalidOperationException if two entries share this
                // article number.
                formstückZusatz = _vorlaufDaten.FormstückZusatzDaten.SingleOrDefault(formstückZusatzDaten => formstückZusatzDaten?.ArtikelNummer == DatanormLink.ArtikelId)?.FormstückZusatz;
            }
            if (!formstückZusatz.HasValue)
            {
                formstückZusatz = FormstückZusatz.Keine;
            }
            return formstückZusatz.Value;
        }
    }
}
