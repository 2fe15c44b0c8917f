/*
 * Registers the heat generator as a ThermischerErzeuger for two component kinds, fixing its supply
 * medium to heating-water supply and its return medium to heating-water return. TypNamen returns a
 * new single-element array on each read.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using System;

#pragma warning disable CS0809 // Obsolete member overrides non-obsolete member
    [Serializable]
    [BauteilRegistration]
    [ComponentKindAttribute(componentTrade.hvac, componentKind.Heat_generator_or_converter)]
    [ComponentKindAttribute(componentTrade.hvac, componentKind.Hot_water_equipment)]
    public class WärmeErzeuger :
        ThermischerErzeuger,
        IWärmeErzeuger,
        IThermischerErzeugerMitZirkulation
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Wärmeerzeuger };

        public override Medium VorlaufMedium => Medium.HeizwasserVorlauf;

        public override Medium RücklaufMedium => Medium.HeizwasserRücklauf;
    }
#pragma warning restore CS0809 // Obsolete member overrides non-obsolete member
}
