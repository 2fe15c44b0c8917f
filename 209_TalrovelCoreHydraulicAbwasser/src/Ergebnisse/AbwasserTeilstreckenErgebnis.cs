/*
 * Holds one wastewater segment's results: six flow components (Qww, Qs, Qc, Qr, Qp, QNO) that are
 * summed into the total Qtot, plus dimensioning values such as the permissible flow, the effective
 * velocity and the fill height. Qp is not stored. It is recomputed on every read from the set of
 * incoming lifting plants, either as a plain sum or weighted when the norm simultaneity flag is
 * set. Nested types record figures per discharge coefficient and per grease consumer. The height
 * difference over the segment comes from its length and the slope that the given options yield.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fluid.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    [System.Serializable]
    public class AbwasserTeilstreckenErgebnis : TeilstreckenErgebnis
    {
        /// <summary>
        /// A set, so adding the same lifting plant twice counts it once in Qp. The field is
        /// readonly, so callers fill this instance rather than replace it.
        /// </summary>
        public readonly HashSet<IHatHebeAnlagenVolumenstrom> EingehendeHebeAnlagen = new();
        public List<AbflussKennzahlErgebnis> AbflussKennzahlErgebnisse { get; set; }
        public List<FettVerbraucherErgebnis> FettVerbraucherErgebnisse { get; set; }
        /// <summary>
        /// Every read re-evaluates PumpenFörderstromQp, so a change to EingehendeHebeAnlagen or to
        /// the simultaneity flag changes Qtot at once.
        /// </summary>
        public Volumenstrom GesamtAbwasserAbflussQtot => SchmutzwasserAbflussQww + FettAbflussQs + DauerAbflussQc + RegenwasserabflussQr + PumpenFörderstromQp + MindestabflussvermögenNotentwässerungQnot;

        /// <summary>
        /// True only when both the total flow and the connected-load sum Qt are exactly zero.
        /// </summary>
        public bool IstTeilstreckeMitDuWert0 => GesamtAbwasserAbflussQtot == Volumenstrom.Zero && SummeAnschlusswerte == Volumenstrom.Zero;

        /// <summary>
        /// Qww
        /// </summary>
        public Volumenstrom SchmutzwasserAbflussQww { get; set; }

        /// <summary>
        /// q
        /// </summary>
        public double? EindeutigeAbflusskennzahl { get; set; }

        /// <summary>
        /// Qc
        /// </summary>
        public Volumenstrom DauerAbflussQc { get; set; }


        /// <summary>
        /// Qr
        /// </summary>
        public Volumenstrom RegenwasserabflussQr { get; set; }

        /// <summary>
        /// Qs
        /// </summary>
        public Volumenstrom FettAbflussQs { get; set; }

        public RegenspendenInfo RegenspendenInfo { get; set; }

        /// <summary>
        /// QNO
        /// </summary>
        public Volumenstrom MindestabflussvermögenNotentwässerungQnot { get; set; }

        /// <summary>
        /// Becomes true as soon as any lifting plant has been added to EingehendeHebeAnlagen.
        /// </summary>
        public bool IstTeilstreckeNachHebeAnlage => EingehendeHebeAnlagen.Any();

        /// <summary>
        /// Chooses between the weighted Qp formula and the plain sum.
        /// </summary>
        public bool HebeAnlagenGleichzeitigkeitNachNorm { get; set; }

        /// <summary>
        /// QP
        /// </summary>
        public Volumenstrom PumpenFörderstromQp
        {
			get
			{
				// Plants without a pump flow are skipped. Sorting in descending order gives the
				// largest pump the full weight in the weighted formula.
				var einzelnePumpenförderströme = EingehendeHebeAnlagen.Where(aha => aha.PumpenVolumenstrom.HasValue).Select(aha => aha.PumpenVolumenstrom.Value).OrderByDescending(v => v).ToArray();

                if (HebeAnlagenGleichzeitigkeitNachNorm)
                {
                    // Example with flows 5, 3, 2 and 1: 5 + 3·0.4 + (2+1)·0.1 = 6.5. With no
                    // plants the result is zero.
                    return einzelnePumpenförderströme.Length switch
                    {
                        0 => Volumenstrom.Zero,
                        1 => einzelnePumpenförderströme.Single(),
                        2 => einzelnePumpenförderströme[0] + einzelnePumpenförderströme[1] * 0.4,
                        _ => einzelnePumpenförderströme[0] + einzelnePumpenförderströme[1] * 0.4 + einzelnePumpenförderströme.Skip(2).Sum() * 0.1
                    };
                }

                // Without the flag every pump counts fully, so the same example gives 11.
                return einzelnePumpenförderströme.Sum();
			}
		}

        /// <summary>
        /// Qt
        /// </summary>
        public Volumenstrom SummeAnschlusswerte { get; set; }

        /// <summary>
        /// Qi
        /// </summary>
        public Volumenstrom SummeQi { get; set; }

        public Volumenstrom? ZulässigerAbwasserabflussQmax { get; set; }
        public string QzulBerechnungsgrundlage { get; set; }
        public bool Gefälle0WegenSuperTube { get; set; }
        public StrömungsGeschwindigkeit? EffektiveStrömungsGeschwindigkeit { get; set; }
        public Länge? EffektiveFüllHöhe { get; set; }
        /// <summary>
        /// The fill ratio is the fill height divided by the pipe's inner diameter, both in metres,
        /// for example 0.05 / 0.1 = 0.5. It is null when the fill height or the pipe is missing.
        /// </summary>
        public Verhältnis? TryGetEffektiverFüllungsGrad(IRohr rohr) => EffektiveFüllHöhe is {} && rohr is {} ? (Verhältnis?)new Verhältnis(EffektiveFüllHöhe.Value.InMeter / rohr.Innendurchmesser.InMeter) : null;
        public Volumenstrom MaximalerAnschlussWert { get; set; }
        public int AnzahlWCs { get; set; }
        public int AnzahlKüchenspülen { get; set; }
        public bool IstAußerhalbVonGebäuden { get; set; }
        /// <summary>
        /// Also true for a Kanal segment. If there is no operating-case data, the comparison is
        /// false, so only the flag then decides.
        /// </summary>
        public bool IstAußerhalbVonGebäudenOderKanalleitung => IstAußerhalbVonGebäuden || TeilstreckenDatenDesBetriebsFalls?.Teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Kanal;
        public bool IstBelüftet { get; set; }
        public bool IstDimensioniertNachPrandtlColebrook { get; set; }
        public EntwässerungsObjekt GrößtesEntwässerungsObjekt { get; set; }
        public bool WirdBelüftetDurchOffenenSchacht { get; set; }
        public Verhältnis? GezeichnetesGefälle { get; set; }
        public Länge? GezeichneteHorizontaleLänge { get; set; }


        [System.Serializable]
        public class AbflussKennzahlErgebnis
        {
            public string AbflusskennzahlId { get; set; }
            public Volumenstrom SummeAnschlusswerte { get; set; }
            public Volumenstrom SchmutzwasserAbflussQww { get; set; }
        }

        [System.Serializable]
        public class FettVerbraucherErgebnis
        {

            public string FettVerbraucherDisplayName { get; set; }
            /// <summary>
            /// Example of the derived Qs: 2 units × Qi 0.5 l/s × Zi 0.8 = 0.8 l/s.
            /// </summary>
            public int Anzahl { get; set; }

            /// <summary>
            /// Qi
            /// </summary>
            public Volumenstrom FettAbflussQi { get; set; }

            /// <summary>
            /// Qs
            /// </summary>
            public Volumenstrom FettAbflussQs => Volumenstrom.FromLtrProSek(Anzahl * FettAbflussQi.InLtrProSek * GleichzeitigkeitsFaktorZi);

            public double GleichzeitigkeitsFaktorZi { get; set; }

            public IFettVerbraucher FettVerbraucher { get; set; }
        }

        /// <summary>
        /// Multiplies the segment length in metres by the slope in cm/m to get centimetres, for
        /// example 10 m × 2 cm/m = 20 cm. It returns null when no slope is determined. The
        /// operating-case data must be set, and its segment must be an AbwasserTeilstrecke.
        /// </summary>
        public Länge? GetHöhenunterschied(AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
        {
            var länge = TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Länge.InMeter;
            var gefälle = ((AbwasserTeilstrecke)TeilstreckenDatenDesBetriebsFalls?.Teilstrecke).Gefälle(abwasserTeilstreckenOptions)?.InCmProMeter;
            var höhenunterschiedInCm = länge * gefälle;

            return höhenunterschiedInCm != null ? Länge.FromCm(höhenunterschiedInCm.Value) : null;
        }
    }
}
