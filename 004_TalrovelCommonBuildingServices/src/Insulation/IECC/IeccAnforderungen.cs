/*
 * Chooses an IECC pipe insulation requirement from the fluid temperature alone. A static table
 * lists entries, each with three parts. The first is a thickness function of the nominal size in
 * inches. The second is a pair of conductivities in Btu·in/(h·ft²·°F). The third is a
 * vonFluidTemperatur running from 350 °F down to 40 °F, which the first entry is not given.
 * GetAnforderung requires a fluid temperature and hands it to GetMatchingAnforderung. That method
 * scans the table from its last entry backwards for the first whose BisFluidTemperatur is at least
 * that temperature or unset.
 */
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Linq;

namespace Talrovel.Common.BuildingServices.Insulation.IECC
{
    public class IeccAnforderungen : IDämmNormAnforderungen
    {
        #region Variables

        /// <summary>
        /// Entries are ordered by descending vonFluidTemperatur, and GetMatchingAnforderung relies
        /// on this order by walking the array in reverse. Each thickness function reads nennweite
        /// as millimetres and converts it to inches before comparing, so 25 mm becomes about 0.98
        /// in. The entry at 105 °F always returns zero inches and has both conductivities set to
        /// zero.
        /// </summary>
        internal static readonly IeccAnforderung[] Anforderungen = new[]
        {
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        // Under 1 in gives 4.5 in, otherwise 5 in. For example, nennweite 25 mm
                        // (≈0.98 in) gives 4.5 in, while 32 mm (≈1.26 in) gives 5 in.
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        var ergebnisInInch = nennweiteInInch < 1 ? 4.5 : 5;
                        return Länge.FromInch(ergebnisInInch);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.32d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.34d)),
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        double? ergebnisInInch;
                        // Three size bands: under 1 in gives 3 in, from 1 in to under 1.5 in gives
                        // 4 in, and 1.5 in or more gives 4.5 in. Every branch sets ergebnisInInch,
                        // so .Value below always has a value.
                        if (nennweiteInInch < 1)
                        {
                            ergebnisInInch = 3;
                        }
                        else if (nennweiteInInch < 1.5)
                        {
                            ergebnisInInch = 4;
                        }
                        else
                        {
                            ergebnisInInch = 4.5;
                        }

                        return Länge.FromInch(ergebnisInInch.Value);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.29d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.32d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(350)),
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        // The band break is at 4 in. For example, 80 mm (≈3.15 in) and 100 mm
                        // (≈3.94 in) both give 2.5 in, while 125 mm (≈4.92 in) gives 3 in.
                        var ergebnisInInch = nennweiteInInch < 4 ? 2.5 : 3;
                        return Länge.FromInch(ergebnisInInch);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.27d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.30d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(250)),
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        // 40 mm is about 1.57 in, so it already gets 2 in, while 32 mm (≈1.26 in)
                        // gets 1.5 in.
                        var ergebnisInInch = nennweiteInInch < 1.5 ? 1.5 : 2;
                        return Länge.FromInch(ergebnisInInch);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.25d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.29d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(200)),
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        // Same 1.5 in break as the previous entry, with each result half an inch
                        // thinner.
                        var ergebnisInInch = nennweiteInInch < 1.5 ? 1 : 1.5;
                        return Länge.FromInch(ergebnisInInch);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.21d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.28d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(140)),
            new IeccAnforderung(
                getDicke: (außenDurchmesser, innenDurchmesser, nennweite, wärmeleitfähigkeit) => Länge.FromInch(0),
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(105)),
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        // Same 1.5 in break again, with 0.5 in below it and 1 in from it upward.
                        var ergebnisInInch = nennweiteInInch < 1.5 ? 0.5 : 1;
                        return Länge.FromInch(ergebnisInInch);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.21d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.27d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(60)),
            new IeccAnforderung(
                getDicke:
                    (außenDurchmesser,
                    innenDurchmesser,
                    nennweite,
                    wärmeleitfähigkeit) =>
                    {
                        var nennweiteInInch = Länge.FromMilliMeter(nennweite).InInch;
                        double? ergebnisInInch;
                        // Three bands for the last entry: under 1 in gives 0.5 in, and from 1 in
                        // to under 8 in gives 1 in. So 200 mm (≈7.87 in) still gives 1 in, and 8
                        // in (203.2 mm) or more gives 1.5 in.
                        if (nennweiteInInch < 1)
                        {
                            ergebnisInInch = 0.5;
                        }
                        else if (nennweiteInInch < 8)
                        {
                            ergebnisInInch = 1;
                        }
                        else
                        {
                            ergebnisInInch = 1.5;
                        }

                        return Länge.FromInch(ergebnisInInch.Value);
                    },
                wärmeleitfähigkeitBei110: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.21d),
                wärmeleitfähigkeitBei250: Wärmeleitfähigkeit.FromBtuInProHFt2F(0.26d),
                vonFluidTemperatur: Temperatur.FromFahrenheit(40)),

        };

        #endregion Variables

        #region Methods

        public DämmNormAnforderung? GetAnforderung(Durchmesser innenDurchmesserRohr, Durchmesser außenDurchmesserRohr, double nennweite, Temperatur umgebungsTemperatur, Medium teilstreckenMedium, bool istZirkulierendeTeilstrecke, bool istEinzelStockwerksOderRingleitung, bool istVerteilOderSteigleitung, Temperatur? fluidTemperatur)
        {
            // The fluid temperature is the only selection key, so a missing value throws
            // ArgumentException rather than returning null.
            if(!fluidTemperatur.HasValue)
            {
                throw new ArgumentException("Interner Fehler: Für die Bestimmung der Dämmanforderung nach IECC fehlt die Angabe der Fluditemperatur");
            }
            return this.GetMatchingAnforderung(Anforderungen, fluidTemperatur.Value);
        }

        private DämmNormAnforderung GetMatchingAnforderung(IeccAnforderung[] anforderungen, Temperatur fluidTemperatur)
        {
            // The lifted >= yields false when BisFluidTemperatur is null, so only the HasValue
            // test admits an unset bound. Because the walk is reversed, the entry nearest the end
            // of the array that qualifies wins. First throws InvalidOperationException if no entry
            // qualifies.
            return anforderungen.Reverse().First(a => (a.BisFluidTemperatur >= fluidTemperatur) || (!a.BisFluidTemperatur.HasValue));
        }

        public bool HatAnforderung(Medium medium)
        {
            // Unlike the EnEV variant, this defers wholly to HatDämmungsAnforderung and adds no
            // media of its own.
            return medium.HatDämmungsAnforderung();
        }

        #endregion Methods
    }
}
