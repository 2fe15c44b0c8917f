/*
 * A base class for analysis rules that work on a design result (IAuslegungsErgebnis) with a set of
 * options. It stores the result and wraps the options getter in a Lazy, so the getter runs the
 * first time Options is read and its value is then reused. CanExecute reads Options, so checking
 * it is enough to run the getter.
 */
using System;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Properties;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public abstract class ErgebnisAnalyseRegel : HydraulicAnalyseRegel
    {
        private readonly Lazy<IImmutableOptions> _lazyOptions;

        public IAuslegungsErgebnis AuslegungsErgebnis { get; }

        public IImmutableOptions Options => _lazyOptions.Value;

        public override bool CanExecute => AuslegungsErgebnis != null && Options != null;

        /// <summary>
        /// Uses the category from the ErgebnisAnalyseRegel_Berechnete_Daten resource when none is
        /// given.
        /// </summary>
        protected ErgebnisAnalyseRegel(string name, string description, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) :
            this(name, description, Resources.ErgebnisAnalyseRegel_Berechnete_Daten, auslegungsErgebnis, optionsGetter)
        {
        }

        protected ErgebnisAnalyseRegel(string name, string description, string category, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) : 
            base(name, description, category)
        {
            // If the getter throws, Lazy stores the exception and throws it again on every later
            // read.
            _lazyOptions = new Lazy<IImmutableOptions>(optionsGetter);
            AuslegungsErgebnis = auslegungsErgebnis;
        }
    }
}
