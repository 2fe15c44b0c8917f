/*
 * Defines a start handover point registered as a heat generator for heating, whose supply and
 * return sides are fixed to the heating-water flow and return media.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    [BauteilRegistration]
     [ComponentKind(componentTrade.HeizungSanitaerLueftung, componentKind.BauteilHeizungsAnfangsÜbergabePunktThermischerErzeuger)]
    public class HeizungsAnfangsÜbergabePunkt : AnfangsÜbergabePunkt, IWärmeErzeuger, IThermischerErzeugerMitZirkulation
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
