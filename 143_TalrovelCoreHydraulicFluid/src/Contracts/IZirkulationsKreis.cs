/*
 * Describes a circulation circuit as a section sequence split into supply and return parts. It
 * also exposes its length, the first and last section of each part, and the components and
 * built-in components along it.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Contracts
{
    /// <summary>
    /// Beschreibt einen Zirkulationskreis
    /// </summary>
    public interface IZirkulationsKreis : ITeilstreckenFolge
    {
        IEnumerable<FluidTeilstrecke> Teilstrecken { get; }
        IEnumerable<FluidTeilstrecke> Vorlauf { get; }
        IEnumerable<FluidTeilstrecke> Rücklauf { get; }
        Länge Länge { get; }

        /// <summary>
        /// These four boundary sections give direct access to both ends of supply and return
        /// without enumerating Vorlauf or Rücklauf.
        /// </summary>
        FluidTeilstrecke ErsteVorlaufTeilstrecke { get; }
        FluidTeilstrecke LetzteVorlaufTeilstrecke { get; }
        FluidTeilstrecke ErsteRücklaufTeilstrecke { get; }
        FluidTeilstrecke LetzteRücklaufTeilstrecke { get; }

        /// <summary>
        /// Bauteile is typed IRohrnetzBauteil while Einbauteile is typed Einbauteil, so the two
        /// sequences can differ in content.
        /// </summary>
        IEnumerable<IRohrnetzBauteil> Bauteile { get; }
        IEnumerable<Einbauteil> Einbauteile { get; }
    }
}
