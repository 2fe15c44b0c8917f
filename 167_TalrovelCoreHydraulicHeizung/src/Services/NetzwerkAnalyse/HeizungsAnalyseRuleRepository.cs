/*
 * Builds the set of heating-network analysis rules from four factory delegates that the
 * constructor stores unchanged. Each call to GetRules creates seventeen new rule instances. The
 * first eight receive the section delegate itself, uncalled, together with either the options
 * getter or the pipe-sequence provider getter. The other nine receive a design result that is
 * produced during GetRules, so the result delegate must already be able to supply one at that
 * moment.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse;

/// <summary>
/// Holds no state besides the delegates, so rules created by separate GetRules calls do not share
/// instances.
/// </summary>
public class HeizungsAnalyseRuleRepository : IAnalyseRuleRepository
{
    /// <summary>
    /// Passed on as a delegate rather than a list, so the section-based rules receive the means to
    /// fetch sections rather than a fixed snapshot.
    /// </summary>
    private readonly Func<IEnumerable<Teilstrecke>> _teilstrecken;

    /// <summary>
    /// Invoked inside GetRules once for each result-based rule, which makes nine invocations per
    /// call; whether they return the same object depends on the delegate.
    /// </summary>
    private readonly Func<IHeizungsAuslegungsErgebnis> _auslegungsErgebnis;

    private readonly Func<IImmutableOptions> _optionsGetter;

    private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderGetter;

    /// <summary>
    /// Stores the delegates without calling or null-checking them, so a failing delegate only shows
    /// up when GetRules or a rule invokes it.
    /// </summary>
    public HeizungsAnalyseRuleRepository(
        Func<IEnumerable<Teilstrecke>> teilstrecken,
        Func<IHeizungsAuslegungsErgebnis> auslegungsErgebnis, Func<IImmutableOptions> optionsGetter,
        Func<IRohrfolgeProvider> rohrfolgeProviderGetter)
    {
        _teilstrecken = teilstrecken;
        _auslegungsErgebnis = auslegungsErgebnis;
        _optionsGetter = optionsGetter;
        _rohrfolgeProviderGetter = rohrfolgeProviderGetter;
    }


    /// <summary>
    /// Returns a new collection on every call, and the order of the entries is the order in which a
    /// caller enumerating it meets the rules.
    /// </summary>
    public IEnumerable<IAnalyseRegel> GetRules()
    {
        return
        [
            new TeilstreckenBauabschnittAnalyseRegel(_teilstrecken, _optionsGetter),
            new TeilstreckenLängenAnalyseRegel(_teilstrecken, _optionsGetter),
            new FestgelegteNennweitenRegel(_teilstrecken, _optionsGetter),
            new FestgelegterTeilstreckentypAnalyseRegel(_teilstrecken, _optionsGetter),
            new MitHeizlastVerknüpfteHeizflächenAnalyseRegel(_teilstrecken, _optionsGetter),
            new HeizungsNetzabschnittAnalyseRegel(_teilstrecken, _optionsGetter),
            new TeilstreckentypAnalyseRegel(_teilstrecken, _optionsGetter),
            new RohrfolgenAnalyseRegel(_teilstrecken, _rohrfolgeProviderGetter),
            new DämmungsGradAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new DimensionierungsGrundAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new HydraulikAbschnittAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new HydraulischesNetzAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new MengenKonstantVariabelAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new MischerSchaltungsAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new NennweitenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new RohrartenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            new VorrangschaltungAnalyseRegel(_auslegungsErgebnis(), _optionsGetter)
        ];
    }
}
