/*
 * Heat generator with a pump in its supply path: ThermischerErzeugerMitPumpe builds the start
 * segment and pump, and this class only fixes the heating-water media that those parts and the
 * outer connections are created with.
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
     [ComponentKind(componentTrade.HeizungSanitaerLueftung, componentKind.BauteilTherme)]
    public class Therme : ThermischerErzeugerMitPumpe, IWärmeErzeuger, IThermischerErzeugerMitZirkulation
    {
        /// <summary>
        /// This is read during base construction, before this class's constructor body runs, so it
        /// returns a constant.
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
