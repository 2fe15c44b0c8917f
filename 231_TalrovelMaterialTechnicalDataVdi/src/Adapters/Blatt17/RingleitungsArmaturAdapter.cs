using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    /// <summary>
    /// Adapts a VDI 3805 Blatt 17 ring-line valve with four connections: two on the through path
    /// (inlet, outlet) and two on the ring (inflow, outflow).
    /// </summary>
    public class RingleitungsArmaturAdapter : ArmaturAdapter, IRingleitungsArmatur
    {
        private readonly Blatt17ErweiterungsDaten _vorlaufDaten;
        private IGeometrieAnschlussDaten _ausgangDurchgang;
        private IGeometrieAnschlussDaten _abgangRing;

        public RingleitungsArmaturAdapter(
            DatanormLink datanormLink,
            VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten vorlaufDaten)
            : base(datanormLink, bauteildaten, vorlaufDaten)
        {
            _vorlaufDaten = vorlaufDaten;
            // The type-J sub-records form both the characteristic curve and the basis for the
            // pressure-loss calculation; if there are none, Kennlinie is empty and
            // GetKennlinienBetriebsGrenzen throws.
            TypDatenJ = bauteildaten.SubRecords.OfType<TypspezifischeDatenJ>();
        }

        public IEnumerable<TypspezifischeDatenJ> TypDatenJ { get; }

        /// <summary>
        /// regelDifferenz is ignored; the loss comes only from the type-J points for the design
        /// flow.
        /// </summary>
        public override DruckVerlust BerechneDruckverlust(
            Volumenstrom auslegungsVolumenstrom,
            double? regelDifferenz = null)
        {
            return DruckverlustBerechnungFürRingleitungsArmaturen.BerechneDruckverlust(TypDatenJ, auslegungsVolumenstrom);
        }

        public DatenReihe<Volumenstrom, DruckVerlust> Kennlinie
        {
            get
            {
                // Points are sorted by through-flow so the series rises in X; a record with a null
                // through-flow or pressure difference throws when .Value is read.
                var kennlinie = new DatenReihe<Volumenstrom, DruckVerlust>(TypDatenJ.OrderBy(j => j.DurchflussImDurchgang).Select(td => new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProH(td.DurchflussImDurchgang.Value), DruckVerlust.FromHPa(td.DruckdifferenzImDurchgang.Value))));
                return kennlinie;
            }
        }

        /// <summary>
        /// The limits are the smallest and largest through-flow in the type-J records, in l/h; for
        /// points at 100, 400 and 900 l/h they are 100 and 900 l/h.
        /// </summary>
        public void GetKennlinienBetriebsGrenzen(out Volumenstrom minimum, out Volumenstrom maximum)
        {
            var minDurchfluss = TypDatenJ.Min(j => j.DurchflussImDurchgang);
            // Min over nullable values ignores nulls and returns null only when there are no
            // records or every flow is null, so this catches an empty set.
            if (minDurchfluss == null)
            {
                throw new MissingDataException(Beschreibung, nameof(GetKennlinienBetriebsGrenzen));
            }

            var maxDurchfluss = TypDatenJ.Max(j => j.DurchflussImDurchgang);
            if (maxDurchfluss == null)
            {
                throw new MissingDataException(Beschreibung, nameof(GetKennlinienBetriebsGrenzen));
            }

            minimum = Volumenstrom.FromLtrProH(minDurchfluss.Value);
            maximum = Volumenstrom.FromLtrProH(maxDurchfluss.Value);
        }

        /// <summary>
        /// Runs after outlet and ring outflow have been built; every connection it reads must
        /// already exist, so it is called only from CreateAndValidateAnschlüsse.
        /// </summary>
        private void ValidateAnschlüsse()
        {
            // im Katalog ist NW Durchgang Eingang größer als NW Ring.
            // Aber im Datenblatt sind die NW des Durchgangs kleiner groß als die NW des Rings
            // Die Datensätze in der VDI3805-Datenbank sind an den Stellen, wo sich Werte wiedersprechen
            // nach VDI 3805 Blatt 1.0 Tabelle 5 geprüft und falls nötig korrigiert worden.
            // Wir gehen hier vorsichtshalber davon aus, dass bei den VDI3805-Daten EingangDurchgang.MinimalerVerbindungsdurchmesserInMillimeter die NW des Durchgangs Eingang ist.
            // Da die Ringleitung als in Linie mit dem Verteiler geführt wird, wird davon ausgegangen, dass die Daten dem Bauteil zugeordnet sind und nicht auf einer Seite vertauscht sind.
            // Der Durchgang ist wie üblich der direkte Weg von Eingang zu Ausgang des Bauteils. Nur der Ring-Anschluss verläuft im Winkel zu Durchgang.
            // Daher werden hier sicherheitshalber maxmal die Werte zum Validieren gebraucht.
            if (AbgangRing.MinimalerVerbindungsdurchmesserInMillimeter >
                EingangDurchgang.MinimalerVerbindungsdurchmesserInMillimeter ||
                ZugangRing.MinimalerVerbindungsdurchmesserInMillimeter >
                EingangDurchgang.MinimalerVerbindungsdurchmesserInMillimeter ||
                AbgangRing.MinimalerVerbindungsdurchmesserInMillimeter >
                AusgangDurchgang.MinimalerVerbindungsdurchmesserInMillimeter ||
                ZugangRing.MinimalerVerbindungsdurchmesserInMillimeter >
                AusgangDurchgang.MinimalerVerbindungsdurchmesserInMillimeter)
            {
                throw new InvalidProductDataException(
                    $"Interner Fehler: Ringleitungsarmatur {Beschreibung}. Die Ringanschlüsse {ZugangRing}, {AbgangRing} dürfen nicht größer sein als die Anschlüsse des Durchgangs {EingangDurchgang}, {AusgangDurchgang}.");
            }

            // The size rule alone would pass swapped connections, so each connection's direction
            // is checked as well.
            if (EingangDurchgang.AnschlussFunktion != AnschlussFunktion.E)
            {
                throw new InvalidProductDataException(
                    $"Interner Fehler: Ringleitungsarmatur {Beschreibung}. Der EingangDurchgang {EingangDurchgang} ist nicht als Eingang gekennzeichnet");
            }

            if (AusgangDurchgang.AnschlussFunktion != AnschlussFunktion.A)
            {
                throw new InvalidProductDataException(
                    $"Interner Fehler: Ringleitungsarmatur {Beschreibung}. Der AusgangDurchgang {AusgangDurchgang} ist nicht als Ausgang gekennzeichnet");
            }

            if (ZugangRing.AnschlussFunktion != AnschlussFunktion.E)
            {
                throw new InvalidProductDataException(
                    $"Interner Fehler: Ringleitungsarmatur {Beschreibung}. Der ZugangRing {ZugangRing} ist nicht als Eingang gekennzeichnet");
            }

            if (AbgangRing.AnschlussFunktion != AnschlussFunktion.A)
            {
                throw new InvalidProductDataException(
                    $"Interner Fehler: Ringleitungsarmatur {Beschreibung}. Der AbgangRing {AbgangRing} ist nicht als Ausgang gekennzeichnet");
            }
        }

        /// <summary>
        /// Aufgrund fehlender Daten lüfmwieder in VDI3805, wird der 1. Anschluss als EingangDurchgang angesehen.
        /// Außerdem existieren Daten bei denen der 3. und 4. Anschluss eine falsche Funktion hätten.
        /// </summary>
        public IGeometrieAnschlussDaten EingangDurchgang
        {
            get
            {
                return Anschluss1;
            }
        }

        /// <summary>
        /// Built on first access from connection index 2, then validated; an invalid set throws
        /// here and clears the fields, so later reads build and check again.
        /// </summary>
        public IGeometrieAnschlussDaten AusgangDurchgang
        {
            get
            {
                CreateAndValidateAnschlüsse();
                return _ausgangDurchgang;
            }
        }

        /// <summary>
        /// Built from connection index 3, on the same lazy path as AusgangDurchgang; either getter
        /// builds both and validates.
        /// </summary>
        public IGeometrieAnschlussDaten AbgangRing
        {
            get
            {
                CreateAndValidateAnschlüsse();
                return _abgangRing;
            }
        }

        /// <summary>
        /// Aufgrund fehlender Daten lüfmwieder in VDI3805, wird der 2. Anschluss als ZugangRing angesehen.
        /// Außerdem existieren Daten bei denen der 3. und 4. Anschluss eine falsche Funktion hätten.
        /// </summary>
        public IGeometrieAnschlussDaten ZugangRing
        {
            get
            {
                return Anschluss2;
            }
        }

        public bool IsInlinerCompatibel
        {
            get
            {
                // SingleOrDefault throws if more than one extension entry has the same article
                // number; no entry means not inliner compatible.
                var erweiterung = _vorlaufDaten.RingleitungsArmaturErweiterungen.SingleOrDefault(
                    a => DatanormLink.ArtikelId == a.ArtikelNummer);

                return erweiterung?.IsInlinerCompatible ?? false;
            }
        }

        private void CreateAndValidateAnschlüsse()
        {
            // Once both fields are set, this returns early; validation runs only in the call that
            // first creates them.
            if (_ausgangDurchgang != null && _abgangRing != null)
            {
                return;
            }

            if (_ausgangDurchgang == null)
            {
                _ausgangDurchgang = new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlussDaten(2));
            }

            if (_abgangRing == null)
            {
                _abgangRing = new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlussDaten(3));
            }

            try
            {
                ValidateAnschlüsse();
            }
            catch
            {
                _ausgangDurchgang = null;
                _abgangRing = null;
                throw;
            }
        }

        /// <summary>
        /// Order is inlet, outlet, ring outflow, ring inflow; reading the outlet validates the
        /// whole set, so listing the connections can throw InvalidProductDataException.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return
                new IGeometrieAnschlussDaten[]
                {
                    EingangDurchgang,
                    AusgangDurchgang,
                    AbgangRing,
                    ZugangRing,
                };
        }
    }
}
