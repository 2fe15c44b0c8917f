/*
 * Groups sections for an analysis view by their section type. TryGetGruppe skips sections with no
 * type and sections reported by IstTeilstreckeVonNichtAngebundenemBauteil. It then maps the type
 * through AsAbwasser to a colour in GetColor. It builds a group named by the type's description
 * and sorted by its Wert. Any section whose type has no colour gets no group. The rule's title and
 * tooltip come from resources passed to the base.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend;

internal class TeilstreckentypAnalyseRegel : TeilstreckenErfassungsRegel
{
    public TeilstreckentypAnalyseRegel(
        Func<IEnumerable<Teilstrecke>> getTeilstrecken,
        Func<IImmutableOptions> optionsGetter)
        : base(
            Resources.TeilstreckentypAnalyseRegel_Teilstreckentypen,
            Resources.TeilstreckentypAnalyseRegel_Teilstreckentypen_ToolTip,
            getTeilstrecken,
            optionsGetter)
    {
    }

    /// <summary>
    /// A null result means no group is built for this section.
    /// </summary>
    protected override AnalyseGruppe? TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
    {
        if (teilstrecke.Merkmale.TeilstreckenTyp is null)
            return null;

        if (teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil())
            return null;

        // Value is safe here because the null case returned above.
        var objektAbwasserTyp = teilstrecke.Merkmale.TeilstreckenTyp.Value;
        var maybeColor = GetColor(objektAbwasserTyp.AsAbwasser());

        if (maybeColor is null)
            return null;

        // Sorting on Wert orders groups by the type's value rather than by the displayed
        // description.
        var gruppe = new AnalyseGruppe(objektAbwasserTyp.GetDescription())
        {
            SortableValue = objektAbwasserTyp.Wert,
            Color = maybeColor
        };

        return gruppe;
    }

    private System.Windows.Media.Color? GetColor(TeilstreckenTyp.Abwasser typ)
    {
        // Amosrh and Trennkanal share DodgerBlue, so only their group names tell them apart. Any
        // other type falls to the discard arm and yields null, which makes TryGetGruppe return
        // null.
        return typ switch
        {
            TeilstreckenTyp.Abwasser.Einlaufstueck => System.Windows.Media.Colors.DarkGoldenrod,
            TeilstreckenTyp.Abwasser.Schmutzwasser => System.Windows.Media.Colors.DarkGreen,
            TeilstreckenTyp.Abwasser.Grundleitung => System.Windows.Media.Colors.Red,
            TeilstreckenTyp.Abwasser.Notueberlauf => System.Windows.Media.Colors.DarkRed,
            TeilstreckenTyp.Abwasser.Regenwasser => System.Windows.Media.Colors.Blue,
            TeilstreckenTyp.Abwasser.Mischwasser => System.Windows.Media.Colors.Orange,
            TeilstreckenTyp.Abwasser.Anbindungskanal => System.Windows.Media.Colors.Purple,
            TeilstreckenTyp.Abwasser.Auslaufleitung => System.Windows.Media.Colors.LightBlue,
            TeilstreckenTyp.Abwasser.Amosrh => System.Windows.Media.Colors.DodgerBlue,
            TeilstreckenTyp.Abwasser.Sickerkoerper => System.Windows.Media.Colors.Pink,
            TeilstreckenTyp.Abwasser.Trennkanal => System.Windows.Media.Colors.DodgerBlue,
            TeilstreckenTyp.Abwasser.Schachtsicherungsleitung => System.Windows.Media.Colors.Green,
            TeilstreckenTyp.Abwasser.Sammelkanal => System.Windows.Media.Colors.DeepPink,
            TeilstreckenTyp.Abwasser.VerbindungsleitungPumpwerkNotueberlauf => System.Windows.Media.Colors.MediumPurple,
            TeilstreckenTyp.Abwasser.Entlastungsleitung => System.Windows.Media.Colors.DarkTurquoise,
            _ => null
        };
    }
}
