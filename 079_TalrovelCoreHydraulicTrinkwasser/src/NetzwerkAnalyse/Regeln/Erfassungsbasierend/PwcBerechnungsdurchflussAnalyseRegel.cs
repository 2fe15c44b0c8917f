/*
 * Defines the cold-water (PWC) design-flow analysis rule. It passes its own name and tooltip
 * resources, the pipe-section, options and product-data getters and the norm volume-flow
 * repository unchanged to BerechnungsdurchflussAnalyseRegel, and only selects the medium.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class PwcBerechnungsdurchflussAnalyseRegel : BerechnungsdurchflussAnalyseRegel
    {
        public PwcBerechnungsdurchflussAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter, Func<IProductData> productDataFunc, INormVolumenstromRepository normVolumenstromRepository)
            : base(Resources.PwcBerechnungsdurchflussAnalyseRegel_Berechnungsdurchfluss_PWC, Resources.PwcBerechnungsdurchflussAnalyseRegel_Berechnungsdurchfluss_PWC_ToolTip, getTeilstrecken, optionsGetter, productDataFunc, normVolumenstromRepository)
        {
        }

        /// <summary>
        /// Medium.PWC is the only difference from PwhBerechnungsdurchflussAnalyseRegel, which
        /// returns Medium.PWH.
        /// </summary>
        protected override Medium Medium => Medium.PWC;
    }
}
