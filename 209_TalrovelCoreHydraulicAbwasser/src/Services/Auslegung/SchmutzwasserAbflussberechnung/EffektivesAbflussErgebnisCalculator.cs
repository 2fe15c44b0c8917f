/*
 * Finds the fill level at which a partly filled pipe of the given inner diameter and slope carries
 * the given total wastewater flow. It bisects the fill degree between 0 % and 100 %, evaluating
 * each trial with MaxSchmutzwasserabflussCalculator's Prandtl-Colebrook method. It returns that
 * trial's full result, and BerechneEffektiveFließgeschwindigkeit just takes the velocity from it.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung
{
    public static class EffektivesAbflussErgebnisCalculator
    {
        public static StrömungsGeschwindigkeit BerechneEffektiveFließgeschwindigkeit(Volumenstrom gesamtSchmutzwasserAbflussQtot, Durchmesser innendurchMesser, Verhältnis gefälle)
        {
            return BerechneEffektivesAbflussErgebnis(gesamtSchmutzwasserAbflussQtot, innendurchMesser, gefälle).StrömungsGeschwindigkeit;
        }

        public static SchmutzwasserAbflussErgebnis BerechneEffektivesAbflussErgebnis(Volumenstrom gesamtSchmutzwasserAbflussQtot, Durchmesser innendurchMesser, Verhältnis gefälle)
        {
            // Zero flow or zero slope skips the search and yields an all-zero result.
            if (gesamtSchmutzwasserAbflussQtot == Volumenstrom.Zero || gefälle == Verhältnis.Zero)
            {
                return new SchmutzwasserAbflussErgebnis(Länge.Zero, Länge.Zero, Fläche.Zero, Durchmesser.Zero, Volumenstrom.Zero, StrömungsGeschwindigkeit.Zero);
            }

            SchmutzwasserAbflussErgebnis ergebnis;
            // The tolerance is in litres per second, because the deviation is compared via
            // InLtrProSek.
            double akzeptierteAbweichung = 0.001;
            Verhältnis aktuellerFüllungsgrad = Verhältnis.FromProzent(50);
            Verhältnis sucheVon = Verhältnis.FromProzent(0);
            Verhältnis sucheBis = Verhältnis.FromProzent(100);
            do
            {
                ergebnis = MaxSchmutzwasserabflussCalculator.BerechneSchmutzwasserAbflussErgebnisNachPrandtlColebrook(innendurchMesser, aktuellerFüllungsgrad, gefälle);
                double abweichungVonQtot = (gesamtSchmutzwasserAbflussQtot - ergebnis.Schmutzwasserabfluss).InLtrProSek;
                if (Math.Abs(abweichungVonQtot) < akzeptierteAbweichung)
                {
                    break;
                }
                else
                {
                    // A negative deviation means the trial carries more than Qtot, so the upper
                    // bound drops to the current fill. The search treats flow as rising with fill
                    // degree. Example: 50 % is too high, so the range becomes 0–50 % and the next
                    // trial is 25 %. If 25 % is then too low, the range becomes 25–50 % and the
                    // next trial is 37.5 %.
                    if (abweichungVonQtot < 0)
                    {
                        sucheBis = aktuellerFüllungsgrad;
                        aktuellerFüllungsgrad = sucheVon + (sucheBis - sucheVon) / 2.0;
                    }
                    else
                    {
                        sucheVon = aktuellerFüllungsgrad;
                        aktuellerFüllungsgrad = sucheVon + (sucheBis - sucheVon) / 2.0;
                    }
                }
            } while (sucheVon < sucheBis);

            return ergebnis;
        }
    }
}
