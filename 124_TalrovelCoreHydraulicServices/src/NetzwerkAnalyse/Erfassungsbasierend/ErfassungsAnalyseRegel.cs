/*
 * Base for rules that read captured Teilstrecke data. It stores the supplier of Teilstrecken,
 * waits to build the options until Options is first read, and decides CanExecute from both.
 * Subclasses call GetTeilstrecken during Execute and can merge the parts of several Teilstrecken
 * through GetBauteile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    public abstract class ErfassungsAnalyseRegel : HydraulicAnalyseRegel
    {
        private readonly Lazy<IImmutableOptions> _lazyOptions;

        protected ErfassungsAnalyseRegel(string name, string description,
                                         Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                         Func<IImmutableOptions> optionsGetter)
            : base(name, description, Resources.ErfassungsAnalyseRegel_Erfasste_Daten)
        {
            // optionsGetter runs once, on the first read of Options, and its result is kept for
            // the lifetime of this rule, even when that result is null.
            _lazyOptions = new Lazy<IImmutableOptions>(optionsGetter);
            GetTeilstrecken = getTeilstrecken;
        }

        public Func<IEnumerable<Teilstrecke>> GetTeilstrecken { get; }

        public IImmutableOptions Options => _lazyOptions.Value;

        protected IRohrnetzBauteil[] GetBauteile(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Distinct uses default equality, so a part found in two Teilstrecken appears once in
            // the array.
            return teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray();
        }

        /// <summary>
        /// GetTeilstrecken is invoked up to twice here, and reading Options makes optionsGetter run
        /// if it has not run yet.
        /// </summary>
        public override bool CanExecute => GetTeilstrecken() != null && Options != null && GetTeilstrecken().Any();
    }
}
