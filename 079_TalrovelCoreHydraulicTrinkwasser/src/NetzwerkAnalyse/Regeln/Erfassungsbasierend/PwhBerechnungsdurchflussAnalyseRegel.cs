/*
 * Defines the hot-water (PWH) design-flow analysis rule, the counterpart of the PWC rule. It
 * passes the PWH name and tooltip resources and all its arguments unchanged to
 * BerechnungsdurchflussAnalyseRegel, and only overrides the medium.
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
    internal class PwhBerechnungsdurchflussAnalyseRegel : BerechnungsdurchflussAnalyseRegel
    {
        public PwhBerechnungsdurchflussAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter, Func<IProductData> productDataFunc, INormVolumenstromRepository normVolumenstromRepository)
            : base(Resources.PwhBerechnungsdurchflussAnalyseRegel_Berechnungsdurchfluss_PWH, Resources.PwhBerechnungsdurchflussAnalyseRegel_Berechnungsdurchfluss_PWH_ToolTip, getTeilstrecken, optionsGetter, productDataFunc, normVolumenstromRepository)
        {
        }

        /// <summary>
        /// Medium.PWH is the only thing separating this rule from
        /// PwcBerechnungsdurchflussAnalyseRegel, which returns Medium.PWC.
        /// </summary>
        protected override Medium Medium => Medium.PWH;
    }
}
