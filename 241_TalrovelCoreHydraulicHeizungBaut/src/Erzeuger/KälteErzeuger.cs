/*
 * Cold generator built on ThermischerErzeuger: it supplies the two cold-water media that the base
 * Init reads to create its connections, and replaces the generic type name with the cold-generator
 * one.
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
     [ComponentKind(componentTrade.HeizungSanitaerLueftung, componentKind.BauteilKälteErzeuger)]
    public class KälteErzeuger : ThermischerErzeuger, IKälteErzeuger, IThermischerErzeugerMitZirkulation
    {
        public override string[] TypNamen
        {
            get { return new[] { Properties.Resources.BauteilTyp_Kälteerzeuger }; }
        }

        /// <summary>
        /// ThermischerErzeuger's constructor calls Init, which reads this property before this
        /// class's constructor body runs, so it must not depend on instance state.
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
