/*
 * Describes one hydraulic circuit as a circulation loop and an ordered section sequence, split
 * into supply (Vorlauf) and return (Rücklauf), each with its first and last section.
 * LaufendeNummer is the only settable member, so numbering can be assigned after construction. The
 * remaining members report pump pressure, residual pressure and pressure losses, split into pipe
 * friction, fittings with zeta values, fittings without zeta values and the loss without control
 * elements.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public interface IHydraulischerKreis : IZirkulationsKreis, ITeilstreckenFolge
    {
        IEnumerable<HeizungsTeilstrecke> Teilstrecken { get; }
        IEnumerable<HeizungsTeilstrecke> Vorlauf { get; }
        IEnumerable<HeizungsTeilstrecke> Rücklauf { get; }
        HeizungsTeilstrecke ErsteVorlaufTeilstrecke { get; }
        HeizungsTeilstrecke LetzteVorlaufTeilstrecke { get; }
        HeizungsTeilstrecke ErsteRücklaufTeilstrecke { get; }
        HeizungsTeilstrecke LetzteRücklaufTeilstrecke { get; }

        int LaufendeNummer { get; set; }

        DruckVerlust Restdruck { get; }
        DruckVerlust PumpenDruck { get; }
        DruckVerlust DruckVerlustEinzelwiderständeOhneZetaWerte { get; }
        DruckVerlust DruckVerlustAusRohrreibung { get; }
        DruckVerlust DruckVerlustAusEinzelwiderständenMitZetaWert { get; }
        DruckVerlust DruckVerlustOhneRegelOrgane { get; }
    }
}
