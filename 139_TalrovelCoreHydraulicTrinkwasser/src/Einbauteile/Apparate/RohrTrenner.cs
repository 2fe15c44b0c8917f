/*
 * Registers the pipe separator as an appliance with separator-specific sizing and makes its
 * flow-only pressure-loss calculation tolerant of failure.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;

using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.RohrTrenner)]
    [BauteilRegistration]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.RohrtrennerSpezifisch)]
    public class RohrTrenner : Apparat
    {
        /// <summary>
        /// Ignores regelDifferenz and turns a TalrovelException from BerechneDruckverlustUnsafe into
        /// a zero loss. Other exception types still propagate.
        /// </summary>
        public override DruckVerlust BerechneDruckverlust(
            Volumenstrom auslegungsVolumenstrom,
            double? regelDifferenz = null)
        {
            try
            {
                return BerechneDruckverlustUnsafe(auslegungsVolumenstrom);
            }
            catch (TalrovelException)
            {
                return DruckVerlust.Zero;
            }
        }
    }
}
