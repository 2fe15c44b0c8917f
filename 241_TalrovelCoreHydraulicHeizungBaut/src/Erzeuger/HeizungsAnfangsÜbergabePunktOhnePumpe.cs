/*
 * Defines the pumpless start handover point registered as a heat generator for heating, with its
 * supply and return sides fixed to the heating-water flow and return media.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    [BauteilRegistration]
     [ComponentKind(componentTrade.HeizungSanitaerLueftung, componentKind.BauteilHeizungsAnfangsÜbergabePunktOhnePumpeThermischerErzeuger)]
    public class HeizungsAnfangsÜbergabePunktOhnePumpe : AnfangsÜbergabePunktOhnePumpe, IWärmeErzeuger, IThermischerErzeugerMitZirkulation
    {
        /// <summary>
        /// Both media are constants, so every instance reports the same pair whatever its state.
        /// </summary>
        public override Medium VorlaufMedium
        {
            get
            {
                return Medium.HeizwasserVorlauf;
            }
        }

        public override Medium RücklaufMedium
        {
            get
            {
                return Medium.HeizwasserRücklauf;
            }
        }
    }
}
