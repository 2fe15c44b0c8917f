/*
 * Exposes a draw-off fitting's catalogue data through IEntnahmeArmatur: flows, minimum flow
 * pressure, connections and the sheet 17 extension matched by article number. The type B record is
 * read once in the constructor, and most values come from it. The design flow is cached after its
 * first successful computation. It is the catalogue Vr value when present; otherwise it is derived
 * from the upper flow. The upper flow is itself derived from Vr when the catalogue gives none, so
 * at least one of the two must be stored.
 */
using System;
using AutoMapper;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using System.Linq;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class EntnahmeArmaturAdapter : ArmaturAdapterBase, IEntnahmeArmatur
    {
        private readonly Blatt17ErweiterungsDaten _erweiterungsDaten;
        private IGeometrieAnschlussDaten _eingang;
        private IGeometrieAnschlussDaten _ausgang;
        private System.Collections.Generic.IEnumerable<string> _availableReglungsIds;
        private EntnahmeArmaturErweiterung _entnahmeArmaturErweiterung;
        private Volumenstrom? _durchfluss;
        /// <summary>
        /// Kept apart from _durchfluss because null is a valid cached result. If the computation
        /// throws, the flag stays false and the next read tries again.
        /// </summary>
        private bool _durchflussCalced;

        public EntnahmeArmaturAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten,
                                  Blatt17ErweiterungsDaten erweiterungsDaten) : base(datanormLink, bauteildaten, erweiterungsDaten)
        {
            _erweiterungsDaten = erweiterungsDaten;
            TypDatenB = Bauteildaten.SubRecords.OfType<TypspezifischeDatenB>().SingleOrDefault();
        }

        /// <summary>
        /// Passes null for every base argument and sets no TypDatenB. Values on such an instance
        /// come only from members a derived type overrides.
        /// </summary>
        public EntnahmeArmaturAdapter() : base(null, null, null)
        {
        }

        private Volumenstrom? Durchfluss
        {
            get
            {
                if (!_durchflussCalced)
                {
                    _durchfluss = GetBerechnungsDurchfluss();
                    _durchflussCalced = true;
                }

                return _durchfluss;
            }
        }

        private Volumenstrom? GetBerechnungsDurchfluss()
        {
            // Only reached without a catalogue Vr value, so the fallback relies on
            // ObererDurchfluss having an explicit upper flow, since the derived path throws
            // without Vr.
            var berechnungsDurchfluss = TypDatenB?.BerechnungsdurchflussVr ?? CalcBerechnungsDurchflussInLtrProMinAusOberemDurchfluss();
            return berechnungsDurchfluss != null ? Volumenstrom.FromLtrProMin(berechnungsDurchfluss.Value) : (Volumenstrom?)null;

        }

        private double? CalcBerechnungsDurchflussInLtrProMinAusOberemDurchfluss()
        {
            if (ObererDurchfluss == null)
                return null;

            // The network curve passes through the upper flow at the fitting curve's P0FlkInHPa
            // pressure loss. It is then solved for the flow that produces the minimum flow
            // pressure.
            var kennlinie = new RohrNetzKennlinie(new BetriebsPunkt(ObererDurchfluss.Value, DruckVerlust.FromHPa(EntnahmeArmaturKennline.P0FlkInHPa)));

            var dValue = ObererDurchfluss.Value;
            if (DurchflussMengenBegrenzung != null && DurchflussMengenBegrenzung.Value < dValue)
            {
                dValue = DurchflussMengenBegrenzung.Value;
            }

            var dmindest = HydraulicCalculator.BerechneVolumenstrom(DruckVerlust.FromBar(MindestFliessdruck.InBar), (volumenstrom) => kennlinie.GetDruckVerlust(volumenstrom));
            if (DurchflussMengenBegrenzung != null && DurchflussMengenBegrenzung.Value < dmindest)
            {
                dmindest = DurchflussMengenBegrenzung.Value;
            }

            // Both flows are first capped by any flow limiter and then averaged. For example, an
            // upper flow of 20 l/min and a minimum-pressure flow of 12 l/min give 16 l/min; a
            // mixing fitting halves that to 8. With a 10 l/min limiter, both become 10 and the
            // result is 10, or 5 for a mixer.
            var value = (dValue + dmindest) / 2;
            if (IsMischverbraucher)
                value = value / 2;

            return value.InLtrProMin;
        }

        protected virtual TypspezifischeDatenB TypDatenB { get; }

        public Volumenstrom PwcVolumenstrom
        {
            get
            {
                if (Durchfluss == null)
                    throw new InvalidProductDataException(
                        $"Für das Bauteil {this} ist im VDI Katalog kein Volumenstrom hinterlegt.");
                return Durchfluss.Value;
            }
        }

        public Volumenstrom? Berechnungsdurchfluss
        {
            // Unlike PwcVolumenstrom, this gives only the catalogue Vr value, with no derived
            // fallback.
            get => TypDatenB?.BerechnungsdurchflussVr == null ? (Volumenstrom?) null : Volumenstrom.FromLtrProMin(TypDatenB.BerechnungsdurchflussVr.Value);
        }

        /// <summary>
        /// The lookup matches the extension by article number. A null result is not cached, so the
        /// search repeats on each read. SingleOrDefault throws if two extensions share the article
        /// number.
        /// </summary>
        public EntnahmeArmaturErweiterung EntnahmeArmaturErweiterung =>
            _entnahmeArmaturErweiterung ?? (_entnahmeArmaturErweiterung =
                _erweiterungsDaten?.EntnahmeArmaturErweiterungen?.SingleOrDefault(a => a.ArtikelNummer == DatanormLink.ArtikelId));

        public Volumenstrom PwhVolumenstrom
        {
            get
            {
                // A separate hot-water Vr value takes precedence. Otherwise the hot side uses the
                // same design flow as the cold side.
                var pwhVolumenstrom = GetVrPwh();
                if (pwhVolumenstrom != null)
                {
                    return pwhVolumenstrom.Value;
                }
                if (Durchfluss == null)
                    throw new InvalidProductDataException(
                        $"Für das Bauteil {this} ist im VDI Katalog kein Volumenstrom hinterlegt.");
                return Durchfluss.Value;
            }
        }

        private Volumenstrom? GetVrPwh()
        {
            var pwhVolumenstrom = TypDatenB?.BerechnungsdurchflussVrPwh == null
                                ? (Volumenstrom?) null
                                : Volumenstrom.FromLtrProMin(TypDatenB.BerechnungsdurchflussVrPwh.Value);
            return pwhVolumenstrom;
        }

        public virtual Volumenstrom? ObererDurchfluss
        {
            get
            {
                if (TypDatenB?.ObererDurchfluss != null)
                {
                    return Volumenstrom.FromLtrProMin(TypDatenB.ObererDurchfluss.Value);
                }
                if (TypDatenB?.BerechnungsdurchflussVr == null)
                {
                    throw new InvalidProductDataException($"Für das Bauteil {this} ist im VDI Katalog kein Volumenstrom hinterlegt.");
                }

                // For a mixing fitting, twice the smaller of the cold and hot Vr values is used.
                // For example, Vr 6 l/min and hot Vr 4 l/min give 8 l/min. Without a hot value,
                // twice Vr is used. The result then goes with the minimum flow pressure into the
                // fitting curve, which throws if that pressure is missing.
                double x1;
                if (IsMischverbraucher)
                {
                    var pwhVolumenstrom = GetVrPwh();
                    if (pwhVolumenstrom != null)
                    {
                        x1 = 2 * Math.Min(TypDatenB.BerechnungsdurchflussVr.Value, pwhVolumenstrom.Value.InLtrProMin);
                    }
                    else
                    {
                        x1 = 2 * TypDatenB.BerechnungsdurchflussVr.Value;
                    }
                }
                else
                {
                    x1 = TypDatenB.BerechnungsdurchflussVr.Value;
                }
                var vstrom = EntnahmeArmaturKennline.BerechneOberenDurchflussAusVrWert(Volumenstrom.FromLtrProMin(x1), MindestFliessdruck);
                return vstrom;
            }
        }

        public virtual Druck MindestFliessdruck
        {
            get
            {
                var mindestFliessdruck = TypDatenB?.Mindestfließdruck != null
                    ? Druck.FromBar(TypDatenB.Mindestfließdruck.Value)
                    : (Druck?) null;
                if (mindestFliessdruck == null)
                {
                    throw new InvalidProductDataException(
                        $"Für das Bauteil {this} ist im VDI Katalog kein Mindestfließdruck hinterlegt.");
                }

                return mindestFliessdruck.Value;
            }
        }

        public DruckVerlust? MaximalerDifferenzDruckPwcPwh
        {
            get => EntnahmeArmaturErweiterung?.MaximalerDifferenzDruckPwcPwh;
        }

        public virtual Volumenstrom? DurchflussMengenBegrenzung
        {
            get => EntnahmeArmaturErweiterung?.DurchflussMengenBegrenzung;
        }

        public Volumenstrom? MaximalerVolumendurchfluss
        {
            get
            {
                return Bauteildaten.MaximalerVolumendurchfluss != null
                    ? Volumenstrom.FromM3ProH(Bauteildaten.MaximalerVolumendurchfluss.Value)
                    : (Volumenstrom?) null;
            }
        }

        /// <summary>
        /// First throws if no connection has function "E". Unlike Ausgang, there is no null result.
        /// </summary>
        public IGeometrieAnschlussDaten Eingang =>
            _eingang ?? (_eingang = new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlüsse().First(a =>
                       a.Anschlussfunktion == "E")));

        /// <summary>
        /// CreateAusgang returns null without an "A" connection. A null is not cached, so the
        /// search repeats on each read.
        /// </summary>
        public IGeometrieAnschlussDaten Ausgang => _ausgang ?? (_ausgang = CreateAusgang());

        public System.Collections.Generic.IEnumerable<string> AvailableReglungsIds
        {
            get
            {
                if (_availableReglungsIds == null)
                {
                    // Defaults to an empty sequence when there is no extension or no IDs list, so
                    // callers never get null. The first result is kept.
                    _availableReglungsIds = Enumerable.Empty<string>();
                    var regelungsIds = EntnahmeArmaturErweiterung?.AvailableRegelungsIds;
                    if (regelungsIds != null)
                    {
                        _availableReglungsIds = regelungsIds;
                    }
                }
                return _availableReglungsIds;
            }
        }

        public Volumen? MaximalesSpülvolumenPwc
        {
            get => EntnahmeArmaturErweiterung?.MaximalesSpülvolumenPwc;
        }

        public Volumen? MaximalesSpülvolumenPwh
        {
            get => EntnahmeArmaturErweiterung?.MaximalesSpülvolumenPwh;
        }

        public bool? Verbrühschutz
        {
            // Only a stored value of 1 counts as protection; any other value gives false, and a
            // missing one gives null.
            get => TypDatenB?.Temperatursperre == null ? (bool?) null : TypDatenB.Temperatursperre.Value == 1;
        }

        private IGeometrieAnschlussDaten CreateAusgang()
        {
            var anschluss = GetAnschlüsse().FirstOrDefault(a => a.Anschlussfunktion == "A");
            return anschluss != null
                ? new ArmaturenGeometrieAnschlussDatenAdapter(anschluss)
                : null;
        }

        public virtual bool IsMischverbraucher
        {
            // More than one connection with function E marks a mixing fitting. This doubles the Vr
            // basis in ObererDurchfluss and halves the derived design flow.
            get => Anschlüsse.Count(a => a.AnschlussFunktion == AnschlussFunktion.E) > 1;
        }
    }
}
