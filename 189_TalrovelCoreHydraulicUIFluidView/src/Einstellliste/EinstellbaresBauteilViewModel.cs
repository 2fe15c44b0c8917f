/*
 * Holds one row of an adjustable component's setting list: the pipe-network component, its valve
 * setting, actual, target, minimum and maximum Kv values, and the pressure loss and flow it was
 * designed for. The Kv, pressure-loss and flow values can be changed after construction, while the
 * component and the setting are fixed. The article and its two short texts are derived from the
 * component's designed article, which is looked up in the material repository only when first
 * read.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste
{
    public class EinstellbaresBauteilViewModel
    {
        private readonly IMaterialRepository _materialRepository;

        public EinstellbaresBauteilViewModel(IRohrnetzBauteil rohrnetzBauteil,
                                             string ventilEinstellung, KvWert? kvIst, KvWert? kvSoll, KvWert? kvMin, KvWert? kvMax,
                                             IMaterialRepository materialRepository, DruckVerlust? deltaP, Volumenstrom? volumenstrom)
        {
            _materialRepository = materialRepository;
            Bauteil             = rohrnetzBauteil;
            // A null setting is stored as an empty string, so VentilEinstellung is never null.
            VentilEinstellung   = ventilEinstellung ?? string.Empty;
            KvIst               = kvIst;
            KvSoll              = kvSoll;
            KvMin               = kvMin;
            KvMax               = kvMax;
            DeltaP              = deltaP;
            Volumenstrom        = volumenstrom;
        }

        public IRohrnetzBauteil Bauteil { get; }
        public string           VentilEinstellung { get; }

        public KvWert? KvIst { get; set; }
        public KvWert? KvSoll { get; set; }
        public KvWert? KvMin { get; set; }
        public KvWert? KvMax { get; set; }

        private IArticle _article = default!;

        public IArticle Article
        {
            get
            {
                // Returns null without asking the repository when there is no component or it has
                // no designed article.
                if (Bauteil?.AusgelegterArtikel == null) return null;

                // A found article is cached in _article. A null lookup result is not cached, so
                // the lookup runs again on the next read.
                return _article ??= _materialRepository.TryGetArticle(Bauteil.AusgelegterArtikel.ToArticleLink());
            }
        }

        /// <summary>
        /// Both short texts are null when no article resolves, and reading either one can trigger
        /// the repository lookup.
        /// </summary>
        public string Kurztext1 => Article?.ShortText1;
        public string Kurztext2 => Article?.ShortText2;

        public DruckVerlust? DeltaP { get; set; }
        public Volumenstrom? Volumenstrom { get; set; }
    }
}
