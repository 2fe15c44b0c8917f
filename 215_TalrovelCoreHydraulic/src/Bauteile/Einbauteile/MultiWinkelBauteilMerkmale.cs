/*
 * Characteristics for an angle summary component of one fixed angle. The angle given at
 * construction selects which of the Teilstrecke's per-angle count fields and which zeta value
 * field each property reads and writes. Counts exist for 90, 45, 15, 30 and 70 degrees, and any
 * other angle makes the count accessors throw. BauteilAnzahl times the zeta value of one angle
 * gives the summary component's total resistance.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    [Serializable]
    public class MultiWinkelBauteilMerkmale : MultiZetaWertBauteilMerkmale
    {
        /// <summary>
        /// Getter-only, so only the constructor sets it; the parameterless constructor used for
        /// deserialization leaves it at 0.
        /// </summary>
        [ReadOnly(true)] public int WinkelInGrad { get; }

        /// <summary>
        /// Wird benötigtum das Bauteil zu deseriliaisieren.
        /// </summary>
        public MultiWinkelBauteilMerkmale() : base(null)
        {

        }

        public MultiWinkelBauteilMerkmale(Teilstrecken.Teilstrecke teilstrecke, int winkelInGrad ) : base(teilstrecke)
        {
            WinkelInGrad = winkelInGrad;
        }

        /// <summary>
        /// When the Teilstrecke is a bent pipe the count is 0, so MultiZetaWertBauteil lists no
        /// installed parts for it. Otherwise a fixed count, even 0, wins over the drawn count:
        /// fixed null with 2 drawn gives 2.
        /// </summary>
        public override int BauteilAnzahl
        {
            get
            {
                // ReSharper disable once PossibleInvalidOperationException
                return !Teilstrecke.Merkmale.IstGebogenesRohr ? (FestgelegteAnzahlWinkel ?? GezeichneteAnzahlWinkel) : 0;
            }
        }

        /// <summary>
        /// Reads and writes the fixed-count field that matches WinkelInGrad. The getter and setter
        /// use the same five-way dispatch, and an unlisted angle such as 60 throws in both.
        /// </summary>
        public int? FestgelegteAnzahlWinkel
        {
            get =>
                WinkelInGrad == 90 ? Teilstrecke.Merkmale.FestgelegteAnzahlWinkel90Grad :
                    WinkelInGrad == 45 ? Teilstrecke.Merkmale.FestgelegteAnzahlWinkel45Grad :
                        WinkelInGrad == 15 ? Teilstrecke.Merkmale.FestgelegteAnzahlWinkel15Grad :
                            WinkelInGrad == 30 ? Teilstrecke.Merkmale.FestgelegteAnzahlWinkel30Grad :
                                WinkelInGrad == 70 ? Teilstrecke.Merkmale.FestgelegteAnzahlWinkel70Grad :
                                    throw new Exception($"Internal Error. Unexpected angle {WinkelInGrad}");
            set
            {
                if (WinkelInGrad == 90)
                {
                    Teilstrecke.Merkmale.FestgelegteAnzahlWinkel90Grad = value;
                }
                else if (WinkelInGrad == 45)
                {
                    Teilstrecke.Merkmale.FestgelegteAnzahlWinkel45Grad = value;
                }
                else if (WinkelInGrad == 15)
                {
                    Teilstrecke.Merkmale.FestgelegteAnzahlWinkel15Grad = value;
                }
                else if (WinkelInGrad == 30)
                {
                    Teilstrecke.Merkmale.FestgelegteAnzahlWinkel30Grad = value;
                }
                else if (WinkelInGrad == 70)
                {
                    Teilstrecke.Merkmale.FestgelegteAnzahlWinkel70Grad = value;
                }
                else
                {
                    throw new Exception($"Internal Error. Unexpected angle {WinkelInGrad}");
                }
            }
        }

        /// <summary>
        /// Same dispatch as FestgelegteAnzahlWinkel, but for the drawn counts, which are
        /// non-nullable.
        /// </summary>
        public int GezeichneteAnzahlWinkel
        {
            get =>
                WinkelInGrad == 90 ? Teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad :
                    WinkelInGrad == 45 ? Teilstrecke.Merkmale.GezeichneteAnzahlWinkel45Grad :
                        WinkelInGrad == 15 ? Teilstrecke.Merkmale.GezeichneteAnzahlWinkel15Grad :
                            WinkelInGrad == 30 ? Teilstrecke.Merkmale.GezeichneteAnzahlWinkel30Grad :
                                WinkelInGrad == 70 ? Teilstrecke.Merkmale.GezeichneteAnzahlWinkel70Grad :
                                    throw new Exception($"Internal Error. Unexpected angle {WinkelInGrad}");
            set
            {
                if (WinkelInGrad == 90)
                {
                    Teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad = value;
                }
                else if (WinkelInGrad == 45)
                {
                    Teilstrecke.Merkmale.GezeichneteAnzahlWinkel45Grad = value;
                }
                else if (WinkelInGrad == 15)
                {
                    Teilstrecke.Merkmale.GezeichneteAnzahlWinkel15Grad = value;
                }
                else if (WinkelInGrad == 30)
                {
                    Teilstrecke.Merkmale.GezeichneteAnzahlWinkel30Grad = value;
                }
                else if (WinkelInGrad == 70)
                {
                    Teilstrecke.Merkmale.GezeichneteAnzahlWinkel70Grad = value;
                }
                else
                {
                    throw new Exception($"Internal Error. Unexpected angle {WinkelInGrad}");
                }
            }
        }

        /// <summary>
        /// Only two zeta fields exist: 45 degrees uses the 45-degree value, and every other angle,
        /// including 15, 30 and 70, reads and writes the 90-degree value.
        /// </summary>
        public override ZetaWert ZetaWert
        {
            get
            {
                return WinkelInGrad == 45
                    ? Teilstrecke.Merkmale.ZetaWertVon45GradWinkel
                    : Teilstrecke.Merkmale.ZetaWertVon90GradWinkel;
            }
            set
            {
                if (WinkelInGrad == 45)
                {
                    Teilstrecke.Merkmale.ZetaWertVon45GradWinkel = value;
                }
                else
                {
                    Teilstrecke.Merkmale.ZetaWertVon90GradWinkel = value;
                }
            }
        }
    }
}
