/*
 * Places two temperature sensors in a thermo tank by turning stored volumes into heights along its
 * cylinder. The usable volume is split by percentage shares into demand, safety surcharge and
 * return buffer, and the two boundary volumes are mapped to heights by a linear volume-to-height
 * function. Both heights are checked against the cylinder height before any property of the tank
 * is written.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.ObjectModel;

namespace Talrovel.KTS.Services.Berechnung.Thermotank
{
    public class ThermotankFühlerBerechnungsService
    {
        public void SetzeFühlerPositionen(ThermoTank thermotank, BerechnungsOptionen berechnungsOptionen)
        {
            var speichervolumen = thermotank.Volumen;

            var klöpperVolumen = thermotank.KlöpperbodenVolumen;
            var zylinderhöhe = thermotank.HöheZylinder;

            var sicherheitsZuschlag = berechnungsOptionen.ThermoTankOptionen.SicherheitsZuschlag;
            var pufferVolumen = berechnungsOptionen.ThermoTankOptionen.RücklaufPufferVolumen;
            
            // Berechne benötigtes Volumen für das Speicheroptimierte Nachladen. Dieses Volumen liegt unter dem ermittelten Bedarf, da die Speicher Schichtung mit dem Sicherheitszuschlag und 
            // dem Rücklauf-Puffer vergrössert wurde

            // GesamtVolumen = benötigtes Volumen * ( 100% + Sicherheitszuschlag + Puffervolumen)
							//      benötigtes Volumen = GesamtVolumen / ( 100% + Sicherheitszuschlag + Puffervolumen)
            
            var benötigtesVolumen = Volumen.FromM3(thermotank.NutzbaresVolumen.InM3 / (100+sicherheitsZuschlag.InProzent+pufferVolumen.InProzent));

            // benötigtesVolumen is one percent of the demand: usable 1.2 m³ with 10 % surcharge
            // and 10 % buffer gives 1.2 / 120 = 0.01 m³, so the demand boundary lies at 1.0 m³.
            var fühlerPositionTF02 = Volumen.FromM3(benötigtesVolumen.InM3 * 100);

            // With the same numbers the surcharge is 0.1 m³, putting the upper boundary at 1.1 m³
            // and the buffer at 0.1 m³.
            var zuschlagVolumen = Volumen.FromM3(benötigtesVolumen.InM3 * sicherheitsZuschlag.InProzent);
            var fühlerPositionTF04 = fühlerPositionTF02 + zuschlagVolumen;

            var pufferVolumenL = Volumen.FromM3(benötigtesVolumen.InM3 * pufferVolumen.InProzent);

            var position2 = this.BerechneFühlerPositionAusVolumen(fühlerPositionTF02, speichervolumen, klöpperVolumen, zylinderhöhe);
            // Both checks run before the tank is modified, so an exception leaves its properties
            // untouched and the variant is recorded as failed.
            if (position2.InMeterGerundet < 0 || position2.InMeterGerundet > zylinderhöhe.InMeterGerundet)
            {
                throw new KtsBerechnungsException($"Ungültige Fühlerposition TF02-TF04: {position2.InMeterGerundet:F2} m, Zulässig: 0-{zylinderhöhe.InMeterGerundet:F2} m");
            }

            var position3 = this.BerechneFühlerPositionAusVolumen(fühlerPositionTF04, speichervolumen, klöpperVolumen, zylinderhöhe);
            if (position3.InMeterGerundet < 0 || position3.InMeterGerundet > zylinderhöhe.InMeterGerundet)
            {
                throw new KtsBerechnungsException($"Ungültige Fühlerposition TF02-TF05: {position3.InMeterGerundet:F2} m, Zulässig: 0-{zylinderhöhe.InMeterGerundet:F2} m");
            }

            thermotank.AbstandTF04 = position2;
            thermotank.AbstandTF05 = position3;
            thermotank.RücklaufPufferVolumen = pufferVolumenL;
            thermotank.SicherheitsZuschlagsVolumen = zuschlagVolumen;
            thermotank.BedarfsVolumen = fühlerPositionTF02;
        }

        private Länge BerechneFühlerPositionAusVolumen(Volumen fühlerPositionsVolumen,
            Volumen gesamtSpeichervolumen, Volumen volumenKlöpperBoden, Länge zylinderhöhe)
        {
            // Treats the cylinder volume as the total minus both dished ends, with height zero
            // where the lower end ends: total 1.2 m³, end 0.1 m³ and height 2 m give 2 m per m³,
            // so 1.0 m³ maps to 1.8 m and 1.1 m³ to 2.0 m; volumes below one end come out
            // negative.
            var steigung = zylinderhöhe.InMeter / (gesamtSpeichervolumen.InM3 - (2 * volumenKlöpperBoden.InM3));
            var versatz = -steigung * volumenKlöpperBoden.InM3;
            return new Länge(steigung * fühlerPositionsVolumen.InM3 + versatz);
        }
    }
}
