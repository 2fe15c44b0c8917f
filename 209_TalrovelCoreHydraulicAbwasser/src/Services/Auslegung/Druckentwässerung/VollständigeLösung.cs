/*
 * Holds a snapshot of one candidate dimensioning and the figures used to rank it. The constructor
 * copies the parameters and collects the distinct sections of all flow paths with their pipe and
 * sizing reasons. For each flow path it computes the deviation, which is available pressure minus
 * target pressure loss. From those deviations it derives min and max, positive and negative sums,
 * the mean, the spread around the mean, the limit checks and the total water volume. IstBesserAls
 * ranks two candidates by a cascade of criteria, and SindNennweitenIdentisch compares their pipe
 * choices section by section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class VollständigeLösung
    {
        private readonly TeilstreckenDimensionierungsDaten[] _teilstreckenDatenArray;
        private IDictionary<DimensionierungsTeilstrecke, TeilstreckenDimensionierungsDaten> _teilstreckenDatenDictionary;
        private readonly IDictionary<DimensionierungsFließweg, FließwegDetails> _fließwegDetails;

        /// <summary>
        /// Built on first lookup; keys are unique because the array is made from distinct sections,
        /// and an unknown section throws KeyNotFoundException in GetDimensionierungsDaten.
        /// </summary>
        private IDictionary<DimensionierungsTeilstrecke, TeilstreckenDimensionierungsDaten> TeilstreckenDatenDictionary =>
            _teilstreckenDatenDictionary ?? (_teilstreckenDatenDictionary = _teilstreckenDatenArray.ToDictionary(td => td.Teilstrecke, td => td));

        public int LaufendeNummer { get; }
        public DimensionierungsFließweg[] DimensionierungsFließwege { get; }
        public DruckVerlust MinAbweichung { get; }
        public DruckVerlust MaxAbweichung { get; }
        public Volumen WasserInhalt { get; set; }
        public bool WirdMinAbweichungEingehalten { get; }
        public bool WirdMaxAbweichungEingehalten { get; }
        /// <summary>
        /// SummeNegativ is never positive, so this is the net total of all deviations.
        /// </summary>
        public DruckVerlust SummeAbweichungen => SummePositiv + SummeNegativ;
        public DruckVerlust SummePositiv { get; }
        public DruckVerlust SummeNegativ { get; }
        public DruckVerlust MittelWert { get; }
        public DruckVerlust MinMittelwertAbweichung { get; }
        public DruckVerlust MaxMittelwertAbweichung { get; }

        public DimensionierungsParameter DimensionierungsParameter { get; }

        /// <summary>
        /// A total deviation of exactly zero counts as invalid; overall, the available pressure
        /// must exceed the target losses.
        /// </summary>
        public bool IstGültigeLösung => SummeAbweichungen > DruckVerlust.Zero;

        public override string ToString()
        {
            return GetDescription(out var part2) + part2;
        }

        /// <summary>
        /// Returns the first half and hands the second half out separately so callers can print
        /// them apart; the leading hPa value is the negated current undershoot limit.
        /// </summary>
        public string GetDescription(out string part2)
        {
            var part1 = $"{LaufendeNummer} ({-DimensionierungsParameter.MaxDruckUnterschreitungAktuell.InHPa:F0} hPa): "
                        + $"Gültig={IstGültigeLösung}. "
                        + $"Min-Abweichung={MinAbweichung.InHPa:F0} hPa. "
                        + $"Max-Abweichung={MaxAbweichung.InHPa:F0} hPa. "
                        + $"Summe-Positiv={SummePositiv.InHPa:F0} hPa. "
                        + $"Summe-Negativ={SummeNegativ.InHPa:F0} hPa. "
                        + $"Wasserinhalt={WasserInhalt.InLtr:F1} l. ";
            part2 = $"Pos. Restdruck ung. FW={DimensionierungsParameter.PositiverRestdruckUngünstigstenFließweg}. "
                    + $"Restdruck: Mittel={MittelWert.InHPa:F0} hPa, Min-Abw.={MinMittelwertAbweichung.InHPa:F0} hPa, "
                    + $"Max-Abw.={MaxMittelwertAbweichung.InHPa:F0} hPa, "
                    + $"Rohrverjüngung={DimensionierungsParameter.RohrverjüngungInEinzelanschluss}.";
            return part1;
        }

        /// <summary>
        /// The path collection must hold at least one path, because Min and Max throw on an empty
        /// sequence, and it must not contain duplicates, because ToDictionary throws on a repeated
        /// key.
        /// </summary>
        public VollständigeLösung(int laufendeNummer, DimensionierungsFließweg[] fließwegCollection,
            DimensionierungsParameter parameter)
        {
            // A new parameter object is built with the current limits copied, so this snapshot
            // keeps them even if the caller's instance changes later.
            DimensionierungsParameter = new DimensionierungsParameter(
                parameter.MaxDruckUnterschreitungsOption,
                parameter.MaxDruckÜberschreitungsOption,
                parameter.PositiverRestdruckUngünstigstenFließweg,
                parameter.RohrverjüngungInEinzelanschluss)
            {
                MaxDruckUnterschreitungAktuell = parameter.MaxDruckUnterschreitungAktuell,
                MaxDruckÜberschreitungAktuell = parameter.MaxDruckÜberschreitungAktuell
            };

            LaufendeNummer = laufendeNummer;
            DimensionierungsFließwege = fließwegCollection;
            // A section shared by several paths appears once, in order of first appearance; this
            // keeps the water volume from counting it twice and fixes the order that
            // SindNennweitenIdentisch compares.
            var teilstrecken = fließwegCollection.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray();
            _teilstreckenDatenArray = teilstrecken.Select(ts => new TeilstreckenDimensionierungsDaten(ts)).ToArray();
            _fließwegDetails = fließwegCollection.ToDictionary(fw => fw, fw => new FließwegDetails(fw));
            // Example: deviations of +30, -10 and +5 hPa give MinAbweichung -10 and MaxAbweichung
            // +30.
            MinAbweichung = DruckVerlust.FromHPa(_fließwegDetails.Values.Min(fd => fd.AbweichungVonIdealemDruckVerlust.InHPa));
            MaxAbweichung = DruckVerlust.FromHPa(_fließwegDetails.Values.Max(fd => fd.AbweichungVonIdealemDruckVerlust.InHPa));
            // The undershoot option acts as a positive allowance: a deviation of -10 hPa passes
            // with an option of 20 hPa, while -25 hPa fails.
            WirdMinAbweichungEingehalten = _fließwegDetails.Values.All(fd => fd.AbweichungVonIdealemDruckVerlust + DimensionierungsParameter.MaxDruckUnterschreitungsOption >= DruckVerlust.Zero);
            WirdMaxAbweichungEingehalten = _fließwegDetails.Values.All(fd => fd.AbweichungVonIdealemDruckVerlust <= DimensionierungsParameter.MaxDruckÜberschreitungsOption);

            // For +30, -10 and +5 hPa, SummePositiv is 35 and SummeNegativ is -10, which gives a
            // net 25 and a mean of about 8.3 hPa.
            SummePositiv = _fließwegDetails.Values.Sum(fd => fd.AbweichungVonIdealemDruckVerlust >= DruckVerlust.Zero ? fd.AbweichungVonIdealemDruckVerlust : DruckVerlust.Zero);
            SummeNegativ = _fließwegDetails.Values.Sum(fd => fd.AbweichungVonIdealemDruckVerlust < DruckVerlust.Zero ? fd.AbweichungVonIdealemDruckVerlust : DruckVerlust.Zero);
            MittelWert = _fließwegDetails.Count > 0 ? SummeAbweichungen / _fließwegDetails.Count : DruckVerlust.Zero;
            // Both results are distances from the mean and are non-negative; in the example they
            // are 8.3 - (-10) = 18.3 and 30 - 8.3 = 21.7.
            MinMittelwertAbweichung = MittelWert - MinAbweichung;
            MaxMittelwertAbweichung = MaxAbweichung - MittelWert;
            // Throws InvalidCastException if a section's underlying object is not a Teilstrecke.
            WasserInhalt = teilstrecken.Sum(ts => ((Teilstrecke) ts.Teilstrecke).Inhalt);
        }

        public bool WerdenMinUndMaxAbweichungEingehalten =>
            WirdMinAbweichungEingehalten && WirdMaxAbweichungEingehalten;

        /// <summary>
        /// Each criterion decides only when the two candidates differ on it, in this order:
        /// validity, both limits kept, water volume, largest spread from the mean, absolute
        /// deviation sum, spread width, and largest absolute deviation.
        /// </summary>
        public bool IstBesserAls(VollständigeLösung other)
        {
            // The same instance is never better than itself.
            if (this == other)
                return false;
            var thisGültig = IstGültigeLösung;
            var otherGültig = other.IstGültigeLösung;
            if (!thisGültig && otherGültig)
                return false;
            if (thisGültig && !otherGültig)
                return true;

            // wenn beide eine Min-Max-Abweichung einhalten und
            // die andere mehr als doppelt soviel Wasser enthält, 
            // dann muss dies besser sein
            var thisMinMaxAbweichungenEingehalten = WerdenMinUndMaxAbweichungEingehalten;
            var otherMinMaxAbweichungenEingehalten = other.WerdenMinUndMaxAbweichungEingehalten;
            if (!thisMinMaxAbweichungenEingehalten && otherMinMaxAbweichungenEingehalten)
                return false;
            if (thisMinMaxAbweichungenEingehalten && !otherMinMaxAbweichungenEingehalten)
                return true;
            // wenn die andere mehr als doppelt soviel Wasser enthält, dann muss dies besser sein
            if (WasserInhalt*2 < other.WasserInhalt)
                return true;
            // Volumes within a factor of two fall through; 10 l against 25 l decides for this one,
            // while 10 l against 18 l goes on to the next criterion.
            if (other.WasserInhalt*2 < WasserInhalt)
                return false;

            // bestimme zu, welcher der Mittelwerte am nähesten bei Null liegt
            var myAbweichunsgMax = (int) Math.Max(Math.Abs(MaxMittelwertAbweichung.InHPa),
                Math.Abs(MinMittelwertAbweichung.InHPa));
            // Truncating to int makes spreads within the same whole hPa equal, so 18.3 and 18.9
            // both become 18 and the next criterion decides.
            var otherAbweichunsgMax =
                (int) Math.Max(Math.Abs(other.MaxMittelwertAbweichung.InHPa), Math.Abs(other.MinMittelwertAbweichung.InHPa));
            if (myAbweichunsgMax < otherAbweichunsgMax)
                return true;
            if (myAbweichunsgMax > otherAbweichunsgMax)
                return false;

            // bevorzuge die positiven Abweichungen
            if (SummePositiv - SummeNegativ < other.SummePositiv - other.SummeNegativ)
                return true;
            // Because SummeNegativ is never positive, this difference is the sum of absolute
            // deviations, 35 - (-10) = 45 in the example, and the smaller sum wins.
            if (SummePositiv - SummeNegativ > other.SummePositiv - other.SummeNegativ)
                return false;
            // bevorzuge die möglichst geringe Streuung
            var myWidth = MaxMittelwertAbweichung + MinMittelwertAbweichung;
            var otherWidth = other.MaxMittelwertAbweichung + other.MinMittelwertAbweichung;
            if (myWidth < otherWidth)
                return true;
            if (myWidth > otherWidth)
                return false;
            // Absolute Min und Max
            var myDruckverlust = GetMaxAbsoluteAbweichung();
            // When these values are also equal, the method returns false, so neither candidate
            // counts as better.
            var otherDruckverlust = other.GetMaxAbsoluteAbweichung();
            return myDruckverlust < otherDruckverlust;
        }

        /// <summary>
        /// Returns the larger absolute value of the two extremes; MinAbweichung -10 and
        /// MaxAbweichung +30 give 30 hPa.
        /// </summary>
        private DruckVerlust GetMaxAbsoluteAbweichung()
        {
            var max1 = Math.Abs(MinAbweichung.InHPa);
            var max2 = Math.Abs(MaxAbweichung.InHPa);
            if (max1 > max2)
                max2 = max1;
            return DruckVerlust.FromHPa(max2);
        }

        public TeilstreckenDimensionierungsDaten GetDimensionierungsDaten(DimensionierungsTeilstrecke teilstrecke)
        {
            return TeilstreckenDatenDictionary[teilstrecke];
        }

        public FließwegDetails GetFließwegDaten(DimensionierungsFließweg fließweg) =>
            _fließwegDetails[fließweg];

        /// <summary>
        /// Compares position by position, relying on both arrays listing sections in the same
        /// order; only the pipes are checked, and because Rohr is typed as an interface, !=
        /// compares references.
        /// </summary>
        public bool SindNennweitenIdentisch(VollständigeLösung other)
        {
            if (_teilstreckenDatenArray.Length != other._teilstreckenDatenArray.Length)
                return false;
            var i = 0;
            foreach (var pd1 in _teilstreckenDatenArray)
            {
                var pd2 = other._teilstreckenDatenArray[i];
                if (pd1.Rohr != pd2.Rohr)
                    return false;
                i++;
            }

            return true;
        }

        /// <summary>
        /// Target loss and deviation are computed once at construction and do not follow later
        /// changes to the flow path.
        /// </summary>
        public class FließwegDetails
        {
            public DimensionierungsFließweg Fließweg { get; }
            public DruckVerlust DruckVerluste { get; }
            public DruckVerlust AbweichungVonIdealemDruckVerlust { get; }

            public override string ToString()
            {
                return $"{Fließweg.Fließweg}: {AbweichungVonIdealemDruckVerlust.InHPa:F0} hPa";
            }

            public FließwegDetails(DimensionierungsFließweg fließweg)
            {
                Fließweg = fließweg;
                DruckVerluste = fließweg.Fließweg.GetSollDruckverlust();
                // The path's available pressure must already be set, or reading Value fails; for
                // example, 250 hPa available against a 220 hPa target gives +30 hPa.
                AbweichungVonIdealemDruckVerlust = DruckVerlust.FromHPa((fließweg.Fließweg.VerfügbarerDruck.Value - DruckVerluste).InHPa);
            }
        }

        /// <summary>
        /// The pipe is captured at construction, so resizing the section later does not change this
        /// record.
        /// </summary>
        public class TeilstreckenDimensionierungsDaten
        {
            public DimensionierungsTeilstrecke Teilstrecke { get; }
            public IRohr Rohr { get; }
            public AuslegungsGründe AuslegungsGründe { get; } = new AuslegungsGründe();

            public TeilstreckenDimensionierungsDaten(DimensionierungsTeilstrecke teilstrecke)
            {
                Teilstrecke = teilstrecke;
                // The sizing reasons are copied into this object's own instance; when the section
                // has no reasons, the instance stays empty.
                Rohr = teilstrecke.Rohr;
                ((Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke) teilstrecke.Teilstrecke).AuslegungsGründe?.CopyTo(AuslegungsGründe);
            }
        }
    }
}
