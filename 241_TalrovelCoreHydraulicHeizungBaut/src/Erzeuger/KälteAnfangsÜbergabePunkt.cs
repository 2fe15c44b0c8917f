/*
 * Defines a start handover point registered as a cold generator, whose supply and return sides are
 * fixed to the cold-water media.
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
     [ComponentKind(componentTrade.HeizungSanitaerLueftung, componentKind.BauteilKälteAnfangsÜbergabePunktErzeuger)]
    public class KälteAnfangsÜbergabePunkt : AnfangsÜbergabePunkt, IKälteErzeuger, IThermischerErzeugerMitZirkulation
    {
        /// <summary>
        /// Both media are constants, so every instance reports the same pair whatever its state.
        /// </summary>
        public override Medium VorlaufMedium
        {
            get
            {
                return Medium.KaltwasserRücklauf;
            }
        }

        public override Medium RücklaufMedium
        {
            get
            {
                return Medium.KaltwasserVorlauf;
            }
        }
    }
}
