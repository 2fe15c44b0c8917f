/*
 * Maps each pipe section to a flow-through hygiene class and gives each class a display group for
 * the hygiene analysis of the drinking-water design result.
 * HygieneAnalyserService.GetDurchströmung supplies both the classes and the section mapping. This
 * rule then derives one group per returned class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Allgemein;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>Durchströmungsanalyse für die Trinkwasserhygiene</summary>
    internal class DurchströmungHygieneAnalyseRegel : TwHygieneAnalyseRegel
    {
        private readonly INormVolumenstromRepository _normVolumenstromRepository;

        /// <summary>Initialisiert eine neue Instanz der <see cref="DurchströmungHygieneAnalyseRegel"/> Klasse.</summary>
        public DurchströmungHygieneAnalyseRegel(INormVolumenstromRepository normVolumenstromRepository, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.DurchströmungHygieneAnalyseRegel_TW_Hygiene_Durchströmung, Resources.DurchströmungHygieneAnalyseRegel_TW_Hygiene_Durchströmung_ToolTip, auslegungsErgebnis, optionsGetter)
        {
            _normVolumenstromRepository = normVolumenstromRepository;
        }

        /// <inheritdoc />
        protected override Dictionary<Teilstrecke, Part> CreateTeilstreckeToPartMapping()
        {
            // The design result and options are cast to their drinking-water types, so any other
            // result or options type throws an InvalidCastException. Parts is filled as an out
            // argument.
            HygieneAnalyserService.GetDurchströmung(_normVolumenstromRepository, (ITrinkwasserAuslegungsErgebnis)AuslegungsErgebnis, null, () => (TrinkwasserOptionen)Options, out var map, out Parts, null);
            // Each group takes the part's slice colour and its position in Parts as its sort
            // value, so the third part sorts as 2. A part repeated in Parts would make
            // ToDictionary throw.
            PartToGroup = Parts.ToDictionary(part => part, part => new AnalyseGruppe(part.Name)
            {
                Color = part.SliceColor,
                SortableValue = Array.IndexOf(Parts.ToArray(), part)
            });

            return map;
        }
    }
}
