/*
 * Decides whether a pipe section (Teilstrecke) belongs to a pipe sequence that contains a
 * BottomTurn fitting. The pipe-sequence finder set by Init looks up the sequence, and the result
 * is cached per sequence Id. Init must be called before IsSuperTubeTeilstrecke.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;

public class SuperTubeRohrfolgenErkennung : ISuperTubeRohrfolgenErkennung
{
    public static readonly Länge MaxLängeVerzugGeberitSuperTubeDn100 = Länge.FromMeter(6);
    public static readonly Länge MaxLängeVerzugGeberitSuperTubeDn90 = Länge.FromMeter(4);

    private IDictionary<string, bool> _isSuperTubeRohrfolgenMapping;
    private readonly IProductData _productData;
    private IRohrfolgeErmittler _rohrfolgeErmittler;

    public SuperTubeRohrfolgenErkennung(IProductData productData)
    {
        _productData = productData;
    }

    /// <summary>
    /// Also clears the cache, so results from an earlier finder are not reused.
    /// </summary>
    public void Init(IRohrfolgeErmittler rohrfolgeErmittler)
    {
        _isSuperTubeRohrfolgenMapping = new Dictionary<string, bool>();
        _rohrfolgeErmittler = rohrfolgeErmittler;
    }

    public bool IsSuperTubeTeilstrecke(Teilstrecke teilstrecke)
    {
        var rohrfolge = _rohrfolgeErmittler.GetRohrfolge(teilstrecke);
        // Sections without a pipe sequence are false and are never cached.
        if (rohrfolge is null)
            return false;

        if (!_isSuperTubeRohrfolgenMapping.ContainsKey(rohrfolge.Id))
        {
            // True if any product in the sequence resolves to a two-connection fitting whose
            // addition is BottomTurn. For example, a pipe plus such a fitting gives true. The f?.
            // access skips null entries.
            var isSuperTubeRohrfolge = rohrfolge.Produkte
                .SelectMany(p => _productData.TechnischeDatenRepository.GetProdukte<
                       Talrovel.Material.TechnicalData.RohreFormstücke.IFormstückMit2Anschlüssen>(new[] { p }))
                   .Any(f => f?.FormstückZusatz == Talrovel.VDIErweiterungen.Model.Blatt29.FormstückZusatz.BottomTurn);

            _isSuperTubeRohrfolgenMapping.Add(rohrfolge.Id, isSuperTubeRohrfolge);
        }

        return _isSuperTubeRohrfolgenMapping[rohrfolge.Id];
    }
}
