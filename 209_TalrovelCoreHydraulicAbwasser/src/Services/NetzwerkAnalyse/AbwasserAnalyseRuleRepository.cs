/*
 * Builds the list of analysis rules for wastewater networks. Each call to GetRules creates new
 * rule instances. Most rules receive the section and options getters themselves and read them only
 * when they run. The four design-based rules instead get a design result that is fetched at the
 * moment GetRules runs. The rules therefore see the sections and options as they are when
 * executed, but the design result as it was when GetRules was called.
 */
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse;

using System;
using System.Collections.Generic;
using Model;
using Contracts.Optionen.Immutable;
using Hydraulic.Services.RohrFolgen;
using Common.Services.Contracts.Analyse;
using Erfassungsbasierend;
using Auslegungsbasierend;

public class AbwasserAnalyseRuleRepository : IAnalyseRuleRepository
{
    /// <summary>
    /// Every dependency is kept as a delegate. None is invoked in the constructor, so their targets
    /// are first read by GetRules or by a rule's own execution.
    /// </summary>
    private readonly Func<IAuslegungsErgebnis> _auslegungsErgebnis;
    private readonly Func<IImmutableOptions> _optionsGetter;
    private readonly Func<AbwasserTeilstreckenModell> _teilstreckenModellProvider;
    private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderGetter;
    private readonly Func<IEnumerable<Teilstrecke>> _teilstrecken;

    public AbwasserAnalyseRuleRepository(
        Func<IEnumerable<Teilstrecke>> teilstrecken,
        Func<IAuslegungsErgebnis> auslegungsErgebnis,
        Func<IImmutableOptions> optionsGetter,
        Func<IRohrfolgeProvider> rohrfolgeProviderGetter,
        Func<AbwasserTeilstreckenModell> teilstreckenModellProvider
    )
    {
        // No argument is checked here, so a null delegate only fails at the point where it is
        // invoked.
        _teilstrecken = teilstrecken;
        _auslegungsErgebnis = auslegungsErgebnis;
        _optionsGetter = optionsGetter;
        _rohrfolgeProviderGetter = rohrfolgeProviderGetter;
        _teilstreckenModellProvider = teilstreckenModellProvider;
    }

    /// <summary>
    /// _auslegungsErgebnis is called once for each of the four design-based rules
    /// (Dimensionierungsgrund, Gefälle, Nennweiten, Rohrarten). If the delegate returns a fresh
    /// object per call, each of these rules gets its own instance.
    /// </summary>
    public IEnumerable<IAnalyseRegel> GetRules()
    {
        return new IAnalyseRegel[]
        {
            // Left out with their files (another version: flow-calculation types, section types and media that this version's
            // enums lack): new DurchflussBerechnungsTypAnalyseRegel(_teilstrecken, _optionsGetter), new TeilstreckentypAnalyseRegel(
            // _teilstrecken, _optionsGetter), new RückstauschutzAnalyseRegel(_teilstrecken, _optionsGetter,_teilstreckenModellProvider).
            new AbflusskennzahlAnalyseRegel(_teilstrecken, _optionsGetter), new TeilstreckenBauabschnittAnalyseRegel(_teilstrecken, _optionsGetter),
            new DachflächenAnalyseRegel(_teilstrecken, _optionsGetter),
            new TeilstreckenLängenAnalyseRegel(_teilstrecken, _optionsGetter), new FestgelegteNennweitenRegel(_teilstrecken, _optionsGetter),
            new FestgelegterTeilstreckentypAnalyseRegel(_teilstrecken, _optionsGetter), new InnenAußenAnalyseRegel(_teilstrecken, _optionsGetter),
            new IstBelüftetAnalyseRegel(_teilstrecken, _optionsGetter), new RohrfolgenAnalyseRegel(_teilstrecken, _rohrfolgeProviderGetter),
            new DimensionierungsGrundAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new GefälleAnalyseRegel(_auslegungsErgebnis(), _optionsGetter), new NennweitenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new RohrartenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter), new IstStauraumLeitungAnalyseRegel(_teilstrecken, _optionsGetter)
        };
    }
}
