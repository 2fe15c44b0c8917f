/*
 * Registers a hydraulic separator for the heating trade. Its parameterless constructor fixes the
 * base separator's two media to heating flow and heating return water, and it adds no other
 * behaviour.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.BauteilLibrary.Attributes;
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.Weiche)]
    public class HeizungsHydraulischeWeiche : HydraulischeWeiche
    {
        #region Construction

        public HeizungsHydraulischeWeiche()
            : base(
            Medium.HeizwasserVorlauf,
            Medium.HeizwasserRücklauf)
        { }

        #endregion
    }
}
