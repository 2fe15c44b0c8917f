/*
 * Holds one day of hot-water load as 1440 one-minute slots of withdrawn and supplied power.
 * Profiles add withdrawals through EntnehmeLeistung, and EinspeisenLeistung spreads supply over
 * the slots. AktualisiereEntnahmen and AktualisiereZuführungen then derive the peak, its time and
 * the running energy sums. BerechneObereUndUntereGerade compares cumulative net storage with
 * evenly spread daily demand, and BerechneLadeprofilThermoTank charges and discharges a buffer
 * tank minute by minute to count generator switching cycles. Every placement adds to what is
 * already there, so ResetData must clear the arrays before an instance is reused.
 */
using Talrovel.KTS.Contracts.Result;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    /// <summary>
    /// Die Summenlinie repräsentiert einen Tagesverlauf mit Intervallen zu 1 Minute.
    /// Auf diesem Tagesverlauf können Entnahmen/Zuführungen mit gewünschtem Volumenstrom zu Zeitpunkten platziert werden.
    /// Der Bedarfsprofilermittlung liegt die Summenlinie zugrunde, um Thermotankvolumina zu errechnen und Ladeprofile zu ermitteln.
    /// </summary>
    public class Summenlinie
    {
        /// <summary>
        /// Every array slot is one minute, and GetIndex, the one-minute TimeSpan steps and
        /// SpitzenLeistungUhrzeit all rely on this value.
        /// </summary>
        public const int IntervalldauerInMinuten = 1;

        /// <summary>
        /// Withdrawn power per minute slot, 1440 entries; EntnehmeLeistung adds into it, and the
        /// peak, average and storage results all read it.
        /// </summary>
        private Leistung[] _EntnommeneLeistung;

        /// <summary>
        /// Net charging power per minute (supply minus withdrawal), filled only by
        /// BerechneObereUndUntereGerade.
        /// </summary>
        private Leistung[] _PufferLadeLeistung;

        private Leistung[] _ZugeführteLeistung;

        public Summenlinie()
        {
            ResetData();
        }

        /// <summary>
        /// Lazy running sum in which entry i is the energy withdrawn up to the end of minute i;
        /// each enumeration recomputes it from the array's current slots.
        /// </summary>
        public IEnumerable<Energie> AkkumulierteEntnommeneEnergie { get; private set; }

        public IEnumerable<Energie> AkkumulierteZugeführteEnergie { get; private set; }

        public static int AnzahlIntervalleProTag => 1440;

        public Leistung[] EntnommeneLeistung => _EntnommeneLeistung;

        public IEnumerable<Energie> GespeicherteEnergie { get; private set; }

        public Energie[] ObereGerade { get; private set; }

        public Leistung SpitzenLeistung { get; set; }

        public Leistung SpitzenLeistungOhneZirkulation { get; set; }

        public TimeSpan SpitzenLeistungUhrzeit { get; set; }

        public Energie[] UntereGerade { get; private set; }

        public void AktualisiereEntnahmen()
        {
            // The peak is the highest one-minute value, and its time is the first slot holding an
            // equal value; the slot index reads directly as minutes, so a peak in slot 450 gives
            // 07:30.
            SpitzenLeistung = _EntnommeneLeistung.Max();
            SpitzenLeistungUhrzeit = new TimeSpan(0, _EntnommeneLeistung.ToList().FindIndex(x => x == SpitzenLeistung), 0);
            AkkumulierteEntnommeneEnergie = BerechneAkkumulierteEnergie(_EntnommeneLeistung);
        }

        public void AktualisiereZuführungen()
        {
            AkkumulierteZugeführteEnergie = BerechneAkkumulierteEnergie(_ZugeführteLeistung);
        }

        public void BerechneLadeprofilThermoTank(KtsBaugruppe ktsBaugruppe, Temperatur maximaleWärmequellenVorlaufTemperatur, BerechnungsErgebnis berechnungsErgebnis, Leistung wärmeErzeugerLeistung)
        {
            // The tank's range runs from the heat source's flow temperature down to the design
            // return temperature, and the tank is reset to its start state before any charging.
            var thermoTank = ktsBaugruppe.ThermoTank;
            thermoTank.TemperaturMax = maximaleWärmequellenVorlaufTemperatur;
            thermoTank.TemperaturMin = berechnungsErgebnis.AuslegungsPrimärkreisRücklaufTemperatur;
            thermoTank.SetzeStartZustand();

            var startEnergie = thermoTank.GetEnergieInhalt();

            // Rejects a generator that would deliver more in five intervals than one full tank
            // charge.
            if (wärmeErzeugerLeistung.GetEnergie(TimeSpan.FromMinutes(IntervalldauerInMinuten * 5)) > thermoTank.GetEnergieInhaltBeiVollerLadung())
            {
                throw new KtsBerechnungsException($"Die Wärmeerzeugerleistung ist zu hoch für die Größe des Thermotanks. Der Thermotank wird innerhalb von 5 Intervallen (= {5:d} Minuten) geladen.");
            }

            var eingeschaltet = false;

            berechnungsErgebnis.AnzahlTaktungen = 0;
            var wärmeErzeugung = new Leistung[AnzahlIntervalleProTag];
            // Each pass is one minute slot; the generator state is read before charging, so the
            // state left by the previous minute decides this minute's supply.
            for (var tag = 0; tag < AnzahlIntervalleProTag; tag++)
            {
                // A switching cycle counts only on an off-to-on transition while the tank can
                // still take energy.
                if (thermoTank.GetNochZuführbareEnergie() > Energie.Zero && eingeschaltet != thermoTank.WärmeErzeugerEingeschaltet() && thermoTank.WärmeErzeugerEingeschaltet())
                {
                    berechnungsErgebnis.AnzahlTaktungen += 1;
                }

                eingeschaltet = thermoTank.WärmeErzeugerEingeschaltet();

                var wez = eingeschaltet ? wärmeErzeugerLeistung : Leistung.Zero;
                // Net energy can be negative, so Lade also handles discharge; with the generator
                // off and 6 kW drawn, a minute gives −0.1 kWh.
                var energie = (wez - _EntnommeneLeistung[tag]).GetEnergie(TimeSpan.FromMinutes(IntervalldauerInMinuten));

                thermoTank.Lade(energie);
                wärmeErzeugung[tag] = wez;
            }

            // The supplied-energy curve starts from the tank's initial content, not from zero.
            berechnungsErgebnis.AkkumulierteZugeführteEnergie = BerechneAkkumulierteEnergie(wärmeErzeugung, startEnergie);
        }

        public Leistung BerechneMittlerenLeistungsBedarf()
        {
            AkkumulierteEntnommeneEnergie = BerechneAkkumulierteEnergie(_EntnommeneLeistung);
            // Total daily energy spread evenly over 24 hours, so 36 kWh withdrawn gives 1.5 kW.
            return AkkumulierteEntnommeneEnergie.Last().GetLeistung(TimeSpan.FromDays(1));
        }

        public void BerechneObereUndUntereGerade()
        {
            AktualisiereEntnahmen();
            AktualisiereZuführungen();
            _PufferLadeLeistung = _ZugeführteLeistung.Zip(_EntnommeneLeistung, (zufuhr, entnahme) => zufuhr - entnahme).ToArray();
            GespeicherteEnergie = BerechneAkkumulierteEnergie(_PufferLadeLeistung).ToList();

            // This is the mean power over the day, the slope of the line of evenly spread demand.
            var tagesverbrauch = AkkumulierteEntnommeneEnergie.Last().GetLeistung(TimeSpan.FromDays(1));

            var energiemengeMax = GespeicherteEnergie.Max();
            var energiemengeMin = GespeicherteEnergie.Min();

            for (var tag = 0; tag < AnzahlIntervalleProTag; tag++)
            {
                // At slot tag the mean line is tagesverbrauch × tag/1440 days; the lower line sits
                // the largest stored surplus below it and the upper line the largest deficit above
                // it. With a 1.5 kW mean, slot 720 gives 18 kWh, and a 4 kWh maximum puts the
                // lower line at 14 kWh.
                UntereGerade[tag] = tagesverbrauch.GetEnergie(TimeSpan.FromDays((double)tag / AnzahlIntervalleProTag)) - Energie.FromWattSec(Math.Abs(energiemengeMax.InWattSec));
                ObereGerade[tag] = tagesverbrauch.GetEnergie(TimeSpan.FromDays((double)tag / AnzahlIntervalleProTag)) + Energie.FromWattSec(Math.Abs(energiemengeMin.InWattSec));
            }
        }

        public void EinspeisenLeistung(Leistung leistung)
        {
            // Replaces any earlier supply instead of adding to it, then fills slots 0 up to 1440.
            _ZugeführteLeistung = this.CreateArray<Leistung>(AnzahlIntervalleProTag);

            EinspeisenLeistung(new TimeSpan(0, 0, 0), new TimeSpan(24, 0, 0), leistung);
        }

        public void EinspeisenLeistung(TimeSpan uhrzeitVon, TimeSpan uhrzeitBis, Leistung leistung)
        {
            // Uses a half-open range of whole minutes with both ends truncated; an end past 24:00
            // indexes beyond the array and throws.
            for (var index = GetIndex(uhrzeitVon); index < GetIndex(uhrzeitBis); index++)
            {
                _ZugeführteLeistung[index] += leistung;
            }
        }

        /// <summary>
        /// Entnimmt Leistung aus der Summenlinie und berücksichtigt dabei auch teilweise Leistungsentnahmen innerhalb eines Intervalls.
        /// </summary>
        /// <param name="uhrzeitVon">Anfangsuhrzeit der entnommenen Leistung.</param>
        /// <param name="uhrzeitBis">Endzeit der entnommenen Leistung.</param>
        /// <param name="leistung">Entnommene Leistung.</param>
        /// <param name="leistungsFaktor">
        ///     Faktor mit dem die entnommene Leistung multipliziert wird.
        ///     Wird bei der Berechnung der Zirkulationsverluste verwendet.
        /// </param>
        public void EntnehmeLeistung(TimeSpan uhrzeitVon, TimeSpan uhrzeitBis, Leistung leistung, double leistungsFaktor = 1.0)
        {
            // Steps one minute at a time from the start, and only the last step is prorated. So
            // 08:00 to 08:02:30 adds full power to slots 480 and 481 and half to slot 482. A start
            // at or after the end adds nothing.
            for (var uhrzeit = uhrzeitVon; uhrzeit < uhrzeitBis; uhrzeit = uhrzeit.Add(new TimeSpan(0, IntervalldauerInMinuten, 0)))
            {
                var intervallIndexStart = GetIndex(uhrzeit);
                var uhrzeitEndeIntervall = uhrzeit.Add(new TimeSpan(0, IntervalldauerInMinuten, 0));
                var innerhalbIntervall = 1.0;

                if (uhrzeitBis < uhrzeitEndeIntervall) // Ende der Entnahme liegt innerhalb des Intervalls?
                {
                    innerhalbIntervall = (1 - uhrzeitEndeIntervall.Subtract(uhrzeitBis).TotalMinutes / IntervalldauerInMinuten);
                }

                _EntnommeneLeistung[intervallIndexStart] += leistung.MultiplyBy(innerhalbIntervall * leistungsFaktor);
            }
        }

        /// <summary>
        /// Truncates to the slot containing the time, so 06:00:45 gives 360.
        /// </summary>
        public static int GetIndex(TimeSpan uhrzeit) => (int)(uhrzeit.TotalMinutes / IntervalldauerInMinuten);

        /// <summary>
        ///     Bestimmt die maximale Leistungsentnahme eines Zeitintervalls, das dem Mittelwert des jeweiligen Intervalls
        ///     entspricht.
        /// </summary>
        /// <returns>Maximale Wärmeleistung, die der Mittelwert einer Entnahme von einem Zeitintervall ist</returns>
        public virtual Leistung GetMaxEntnahmeLeistung() => _EntnommeneLeistung.Max();

        /// <summary>
        /// Each array is refilled with newly constructed elements, so no slot is null and += and
        /// Max need no checks.
        /// </summary>
        public void ResetData()
        {
            _ZugeführteLeistung = this.CreateArray<Leistung>(AnzahlIntervalleProTag);
            _EntnommeneLeistung = this.CreateArray<Leistung>(AnzahlIntervalleProTag);
            _PufferLadeLeistung = this.CreateArray<Leistung>(AnzahlIntervalleProTag);
            UntereGerade = this.CreateArray<Energie>(AnzahlIntervalleProTag);
            ObereGerade = this.CreateArray<Energie>(AnzahlIntervalleProTag);
        }

        private IEnumerable<Energie> BerechneAkkumulierteEnergie(IEnumerable<Leistung> leistung)
        {
            return BerechneAkkumulierteEnergie(leistung, Energie.Zero);
        }

        /// <summary>
        /// Each yielded value is the total after that slot's one-minute energy, so the last one
        /// equals the start energy plus the whole day.
        /// </summary>
        private IEnumerable<Energie> BerechneAkkumulierteEnergie(IEnumerable<Leistung> leistung, Energie startEnergie)
        {
            var sum = startEnergie;

            foreach (var l in leistung)
            {
                sum += l.GetEnergie(new TimeSpan(0, IntervalldauerInMinuten, 0));
                yield return sum;
            }
        }

        private T[] CreateArray<T>(int size) where T : new()
        {
            var array = new T[size];
            for (var i = 0; i < size; i++)
            {
                array[i] = new T();
            }

            return array;
        }
    }
}
