/*
 * Derives the operating settings of a circulating thermal generator from its type. A generator
 * that implements IKälteErzeuger is treated as a cooling generator, and every other one as a
 * heating generator. On that basis the code picks the supply and return media, the operating case,
 * and fallback temperatures from the system options. Values set on the component always take
 * precedence over the options. The fluid comes first from a fluid id fixed on a cooling or heating
 * generator, and only then from the dimensioning options.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class ThermischerErzeugerMitZirkulationExtensions
    {
        /// <summary>
        /// A cooling generator gets the chilled water supply and return media. Every other
        /// generator gets the heating supply medium and the heating water return medium.
        /// </summary>
        public static void GetVorUndRücklaufMedium(this IThermischerErzeugerMitZirkulation erzeuger, out Medium vorlaufMedium, out Medium rücklaufMedium)
        {
            var isKälteErzeuger = erzeuger is IKälteErzeuger;
            vorlaufMedium = isKälteErzeuger ? Medium.KaltwasserVorlauf : Medium.Heizung;
            rücklaufMedium = isKälteErzeuger ? Medium.KaltwasserRücklauf : Medium.HeizwasserRücklauf;
        }
        
        public static BetriebsFall GetBetriebsFall(this IThermischerErzeugerMitZirkulation erzeuger)
        {
            return erzeuger is IKälteErzeuger ? BetriebsFall.Kälte : BetriebsFall.Heizung;
        }
        /// <summary>
        /// A supply temperature set on the generator wins. Otherwise the cooling or heating
        /// generator default comes from the options and may itself be null.
        /// </summary>
        public static Temperatur? TryGetVorlaufTemperatur(this IThermischerErzeugerMitZirkulation erzeuger, HeizungsSystemTemperaturOptionen options)
        {
            return erzeuger.VorlaufTemperatur ?? 
                   (erzeuger is IKälteErzeuger ? options.VorlaufTemperaturKälteerzeuger : options.VorlaufTemperaturWärmeerzeuger);
        }
        
        /// <summary>
        /// The return temperature follows the same precedence: the generator's own value first,
        /// then the options default for its kind.
        /// </summary>
        public static Temperatur? TryGetRücklaufTemperatur(this IThermischerErzeugerMitZirkulation erzeuger, HeizungsSystemTemperaturOptionen options)
        {
            return erzeuger.RücklaufTemperatur ?? 
                   (erzeuger is IKälteErzeuger ? options.RücklaufTemperaturKälteerzeuger : options.RücklaufTemperaturWärmeerzeuger);
        }
        
        /// <summary>
        /// Null when the generator is neither an IKälteErzeuger nor an IWärmeErzeuger, or when it
        /// has no fixed fluid id.
        /// </summary>
        public static IFluid? TryGetFestgelegtesFluid(this IThermischerErzeugerMitZirkulation erzeuger)
        {
            string? fluidId = null;
            if (erzeuger is IKälteErzeuger kälteErzeuger)
            {
                fluidId = kälteErzeuger.FestgelegteFluidId;
            }
            else if (erzeuger is IWärmeErzeuger wärmeErzeuger)
            {
                fluidId = wärmeErzeuger.FestgelegteFluidId;
            }
            
            // A fixed id is resolved through TryGetFluid, which may still yield null if no fluid
            // matches.
            return fluidId is not null ? new FluidId(fluidId).TryGetFluid() : null;
        }

        public static IFluid? GetFluid(this IThermischerErzeugerMitZirkulation erzeuger, HeizungsDimensionierungsOptionen optionen) 
        {
            // Falls am Bauteil ein Fluid festgelegt wird, wird dieses immer bevorzugt
            var festgelegtesFluid = erzeuger.TryGetFestgelegtesFluid();
            if (festgelegtesFluid is not null)
            {
                return festgelegtesFluid;
            }

            // Only reached without a fixed fluid. The options supply both fluids, and the
            // generator's kind picks one.
            optionen.GetFluide(out var wärmeFluid, out var kältefluid);
            return erzeuger is IKälteErzeuger ? kältefluid : wärmeFluid;
        }
    }
}
