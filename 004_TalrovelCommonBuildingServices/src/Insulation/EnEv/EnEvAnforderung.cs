/*
 * Chooses an EnEV pipe insulation requirement for a pipe section from its medium, inner diameter,
 * ambient temperature and routing flags. Two static tables back the choice. Cold entries are keyed
 * by an upper ambient temperature and have fixed thicknesses. Warm entries are keyed by an upper
 * inner diameter. GetAnforderung picks a table per medium and takes the first matching entry in
 * array order. It may then swap the thickness function for a flat 4 mm through WithGetDicke, which
 * builds a new entry, so the shared table objects are left unchanged.
 */
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Linq;

namespace Talrovel.Common.BuildingServices.Insulation.EnEv
{
    /// <summary>
    /// Cold-side entry that pairs a thickness function with an upper ambient temperature bound and
    /// gives the base a fixed thermal conductivity of 0.04 W/(m·K).
    /// </summary>
    internal class EnEvAnforderungKalt : DämmNormAnforderung
    {
        #region Constructor

        internal EnEvAnforderungKalt(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc, Temperatur bisUmgebungsTemperatur)
            : base(getDickeFunc, Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.04))
        {
            this.BisUmgebungsTemperatur = bisUmgebungsTemperatur;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Inclusive upper bound: GetAnforderung matches this entry when the ambient temperature is
        /// at most this value.
        /// </summary>
        public Temperatur BisUmgebungsTemperatur { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a new entry with the same ambient bound but another thickness function, leaving
        /// this instance as it is; GetAnforderung uses it for the 4 mm overrides.
        /// </summary>
        internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke)
        {
            return new EnEvAnforderungKalt(getDicke, this.BisUmgebungsTemperatur);
        }

        #endregion Methods
    }

    /// <summary>
    /// Warm-side entry keyed by an exclusive upper inner diameter, with a fixed conductivity of
    /// 0.035 W/(m·K) given to the base.
    /// </summary>
    internal class EnEvAnforderungWarm : DämmNormAnforderung
    {
        #region Constructor

        internal EnEvAnforderungWarm(Durchmesser? bisInnenDurchmesser, Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc)
            : base(getDickeFunc, Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035))
        {
            this.BisInnendurchmesser = bisInnenDurchmesser;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Exclusive upper bound on the pipe's inner diameter; null marks the catch-all entry that
        /// matches any diameter.
        /// </summary>
        public Durchmesser? BisInnendurchmesser { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Copies the diameter bound into a new entry with the given thickness function.
        /// </summary>
        internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke)
        {
            return new EnEvAnforderungWarm(this.BisInnendurchmesser, getDicke);
        }

        #endregion Methods
    }

    public class EnEvAnforderungen : IDämmNormAnforderungen
    {
        #region Variables

        /// <summary>
        /// Ordered by ascending ambient bound, so FirstOrDefault yields the tightest match: 18 °C
        /// gives 9 mm and 22 °C gives 13 mm. Above 25 °C no entry matches, and callers fall back to
        /// the warm table.
        /// </summary>
        internal static readonly EnEvAnforderungKalt[] AnforderungenKalt = new[]
        {
            new EnEvAnforderungKalt(
                getDickeFunc: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(9),
                bisUmgebungsTemperatur: Temperatur.FromGradC(20)),
            new EnEvAnforderungKalt(
                getDickeFunc: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(13),
                bisUmgebungsTemperatur: Temperatur.FromGradC(25)),
        };

        /// <summary>
        /// Ordered by ascending diameter bound and ended by a null-bound entry, so First always
        /// finds a match. Bounds are strict: a 20 mm inner diameter gives 20 mm and exactly 22 mm
        /// gives 30 mm. A 50 mm diameter gives a thickness equal to the inner diameter (50 mm), and
        /// 100 mm or more gives 100 mm.
        /// </summary>
        internal static readonly EnEvAnforderungWarm[] AnforderungenWarm = new[]
        {
            new EnEvAnforderungWarm(
                bisInnenDurchmesser: Durchmesser.FromMilliMeter(22),
                getDickeFunc: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(20)),
            new EnEvAnforderungWarm(
                bisInnenDurchmesser: Durchmesser.FromMilliMeter(35),
                getDickeFunc: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(30)),
            new EnEvAnforderungWarm(
                bisInnenDurchmesser: Durchmesser.FromMilliMeter(100),
                getDickeFunc: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMeter(innenDurchmesser.InMeter)),
            new EnEvAnforderungWarm(
                bisInnenDurchmesser: null,
                getDickeFunc: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromMilliMeter(100)),
        };

        #endregion Variables

        #region Methods

        /// <summary>
        /// Returns null for media not named in the switch, and throws ArgumentException for the
        /// listed cold media, which have no EnEV requirement here.
        /// </summary>
        public DämmNormAnforderung? GetAnforderung(Durchmesser innenDurchmesserRohr, Durchmesser außenDurchmesserRohr, double nennweite,
                    Temperatur umgebungsTemperatur, Medium teilstreckenMedium, bool istZirkulierendeTeilstrecke,
                    bool istEinzelStockwerksOderRingleitung, bool istVerteilOderSteigleitung, Temperatur? fluidTemperatur)
        {
            DämmNormAnforderung anforderung;
            switch (teilstreckenMedium)
            {
                case Medium.Heizwasser:
                case Medium.ÖlLv:
                case Medium.Dampf:
                case Medium.ÖlMv:
                case Medium.Im:
                case Medium.GasNb:
                case Medium.GasMb:
                case Medium.GasHb:
                    // Warm media use only the diameter table, whatever the ambient temperature.
                    anforderung = AnforderungenWarm.First(a => (a.BisInnendurchmesser.HasValue && innenDurchmesserRohr < a.BisInnendurchmesser.Value) || !a.BisInnendurchmesser.HasValue);
                    break;
                case Medium.Trinkwarmwasser:
                    if (istZirkulierendeTeilstrecke)
                    {
                        anforderung = AnforderungenWarm.First(a => (a.BisInnendurchmesser.HasValue && innenDurchmesserRohr < a.BisInnendurchmesser.Value) || !a.BisInnendurchmesser.HasValue);
                    }
                    else
                    {
                        // The cast gives both operands of ?? the base type. A non-circulating hot
                        // drinking water section in ambient of at most 25 °C gets a cold entry; a
                        // warmer one gets the diameter-based warm entry.
                        anforderung = (DämmNormAnforderung)AnforderungenKalt.FirstOrDefault(a => umgebungsTemperatur <= a.BisUmgebungsTemperatur) ??
                        AnforderungenWarm.First(a => (a.BisInnendurchmesser.HasValue && innenDurchmesserRohr < a.BisInnendurchmesser.Value) || !a.BisInnendurchmesser.HasValue);
                    }
                    break;
                case Medium.Trinkwasserkalt:
                case Medium.Löschwasserkalt:
                case Medium.GleitendeSoleLt:
                case Medium.GleitendeSoleHt:
                case Medium.Chilledwater:
                case Medium.ÖlLH:
                    throw new ArgumentException($"Für das Medium {teilstreckenMedium} gibt es keine ENEV-Anforderungen an die Rohrdämmung.");
                case Medium.Kondensat:
                case Medium.Niedertemperaturheizung:
                    // Same cold-then-warm fallback as non-circulating hot drinking water.
                    anforderung = (DämmNormAnforderung)AnforderungenKalt.FirstOrDefault(a => umgebungsTemperatur <= a.BisUmgebungsTemperatur) ??
                        AnforderungenWarm.First(a => (a.BisInnendurchmesser.HasValue && innenDurchmesserRohr < a.BisInnendurchmesser.Value) || !a.BisInnendurchmesser.HasValue);
                    break;
                default:
                    return null;
            }
            // The overrides run after the table lookup, so the chosen entry's conductivity and
            // bound are kept and only the thickness becomes 4 mm. A circulating Heizwasser section
            // keeps its table thickness.
            if (teilstreckenMedium == Medium.Heizwasser && !istZirkulierendeTeilstrecke)
            {
                return anforderung.WithGetDicke((ad, id, nw, w) => Länge.FromMilliMeter(4));
            }
            // This override also needs istEinzelStockwerksOderRingleitung. Without it, a
            // non-circulating section keeps the cold or warm table value found above.
            if (teilstreckenMedium == Medium.Trinkwarmwasser && !istZirkulierendeTeilstrecke && istEinzelStockwerksOderRingleitung)
            {
                return anforderung.WithGetDicke((ad, id, nw, w) => Länge.FromMilliMeter(4));
            }
            return anforderung;
        }

        /// <summary>
        /// Adds Heizwasser and Trinkwarmwasser to whatever HatDämmungsAnforderung reports, matching
        /// the entries GetAnforderung returns for both.
        /// </summary>
        public bool HatAnforderung(Medium medium)
        {
            return medium.HatDämmungsAnforderung() || medium == Medium.Heizwasser || medium == Medium.Trinkwarmwasser;
        }

        #endregion Methods
    }
}
