/*
 * Assigns MagTyp values to the HeizungsMembranAusdehnungsGefäß objects of a heating network in
 * three steps that must run in this order. First the mags that end a flow path are cleared to
 * null. Next, mags whose flow path holds a zeta-value fitting other than a KappenVentil become
 * NurRohrnetz. Last, each distribution system fills its still-unset mags depending on whether it
 * already holds a NurRohrnetz mag. Both later steps only touch mags without a value.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung
{
    internal class MagTypErmittlungsRegel
    {
        public static void BestimmeMagTypen(IEnumerable<IFließweg> gesamtFließwege,
            IEnumerable<IThermischesVerteilsystem> thermischeVerteilsysteme)
        {
            // A fresh instance is used per call; the class keeps no fields, so nothing carries
            // over between calls.
            var regel = new MagTypErmittlungsRegel();
            regel.BestimmeMagTyp(gesamtFließwege, thermischeVerteilsysteme);
        }

        public void BestimmeMagTyp(IEnumerable<IFließweg> gesamtFließwege,
            IEnumerable<IThermischesVerteilsystem> thermischeVerteilsysteme)
        {
            var gesamtFließwegeArray = gesamtFließwege as IFließweg[] ?? gesamtFließwege.ToArray();
            
            // Only mags that are the end component of a flow path's last Teilstrecke are collected
            // and reset. Distinct makes a mag shared by several flow paths appear once.
            var alleMags = gesamtFließwegeArray.Select(TryGetMag).Where(mag => mag != null).Distinct().ToArray();

            foreach (var mag in alleMags)
            {
                mag.MagTyp = null;
            }
            
            // Must follow the reset, because it skips mags that already have a value.
            SetzeNurRohrNetzMags(gesamtFließwegeArray);

            // Jetzt nur noch ungesetzte Mags bestimmen
            foreach (var verteilsystem in thermischeVerteilsysteme)
            {
                BestimmeMagTyp(verteilsystem.ZirkulationsAnlagen);
            }
        }

        internal void BestimmeMagTyp(IEnumerable<IThermischeZirkulationsAnlage> zirkulationsAnlagen)
        {
            var alleMags = zirkulationsAnlagen.SelectMany(za => za.AlleTeilstrecken)
                .SelectMany(ts => ts.Bauteile.OfType<HeizungsMembranAusdehnungsGefäß>()).Distinct().ToArray();
            // Decided once, before any mag of these systems is changed. For example, mags A =
            // NurRohrnetz and B = null give true, so B becomes Standard. If all mags are null the
            // result is false, and each becomes NurThermischerErzeuger.
            var istZweileitersystem = alleMags.Any(mag => mag.MagTyp == MagTyp.NurRohrnetz);
            foreach (var mag in alleMags)
            {
                if (!mag.MagTyp.HasValue)
                {
                    if (istZweileitersystem)
                    {
                        mag.MagTyp = MagTyp.Standard;
                    }
                    else
                    {
                        mag.MagTyp = MagTyp.NurThermischerErzeuger;
                    }
                }
            }
        }

        internal void SetzeNurRohrNetzMags(IEnumerable<IFließweg> gesamtFließwege)
        {
            foreach (var fließweg in gesamtFließwege)
            {
                var mag = TryGetMag(fließweg);
                if (mag != null)
                {
                    // A mag reached by several flow paths is set by the first qualifying one; the
                    // HasValue check skips later matches.
                    if (!mag.MagTyp.HasValue &&
                        fließweg.Bauteile.OfType<HeizungsArmaturMitZetaWert>().Any(a => !(a is KappenVentil)))
                    {
                        mag.MagTyp = MagTyp.NurRohrnetz;
                    }
                }
            }
        }

        private HeizungsMembranAusdehnungsGefäß TryGetMag(IFließweg fließweg)
        {
            // Only the end component of the last Teilstrecke counts, so a mag in the middle of a
            // flow path is not returned. The flow path needs at least one Teilstrecke for Last to
            // succeed.
            if (fließweg.Teilstrecken.Last().TryGetEndbauteil() is HeizungsMembranAusdehnungsGefäß mag)
                return mag;
            return null;
        }
    }
}
