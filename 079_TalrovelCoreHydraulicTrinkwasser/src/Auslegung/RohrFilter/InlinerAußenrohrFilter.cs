/*
 * For sections of type InlinerAußenrohr, keeps only outer pipes whose
 * inner diameter exceeds the outer diameter of the inner pipe found by the injected rule. All
 * other section types pass through unchanged. This rule records no design notes and returns an
 * empty array instead of throwing when nothing fits.
 */
using System;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;

/// <summary>
/// Teilstrecken Rohrfilter für Außenrohre eines Inliners.
/// </summary>
internal class InlinerAußenrohrFilter : TeilstreckenRohrFilter, ITrinkwasserTeilstreckenRohrFilter
{
    public const string Id = nameof(InlinerAußenrohrFilter);

    private readonly IInlinerInnenrohrErmittlungsRegel _inlinerInnenrohrErmittlungsRegel;

    public override int Priority => 6;
    
    public InlinerAußenrohrFilter(IInlinerInnenrohrErmittlungsRegel inlinerInnenrohrErmittlungsRegel)
        : base(Id)
    {
        _inlinerInnenrohrErmittlungsRegel = inlinerInnenrohrErmittlungsRegel;
    }

    public override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
    {
        if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser.InlinerAußenrohr)
        {
            return verfügbareRohre;
        }

        // Drinking-water sections use the cold inliner medium for the inner pipe lookup. Every
        // other medium maps to the warm inliner medium.
        var medium = teilstrecke.Medium == Medium.Trinkwasser ? Medium.KaltwasserZirkulation : Medium.Warm;
        var innenRohr = _inlinerInnenrohrErmittlungsRegel.ErmittleInlinerInnenrohr(teilstrecke, rohrfolgeErmittler, medium);
        // The comparison is strict. With an inner pipe of outer diameter 16, outer pipes with
        // inner diameters 14, 16 and 20 leave only 20.
        return verfügbareRohre.Where(r => innenRohr.Aussendurchmesser < r.Innendurchmesser).ToArray();
    }

    protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium,
        IRohrFilterArgs args)
    {
        // Only the public overload that takes an IRohrfolgeErmittler does any filtering, because
        // the inner pipe lookup needs it.
        throw new NotSupportedException();
    }
}
