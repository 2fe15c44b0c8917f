/*
 * Holds the segment sequence of one drainage flow path for the datasheet table. Length totals are
 * recomputed from the inherited Teilstrecken through extension methods on every read, and the roof
 * drainage object is searched among the inherited Bauteile on demand. The pressure and flow values
 * are virtual getter-only properties that stay null here unless a subclass overrides them. The
 * material repository is kept protected so subclasses can resolve articles.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Extensions;
    using Talrovel.Core.Hydraulic.Bauteile;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Extensions;
    using Talrovel.Core.PipeNetwork.Model.Exceptions;
    using Talrovel.Core.PipeNetwork.Model.Extensions;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using Talrovel.Material.Articles.Contract;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// ViewModel für Teilstrecken-Tabelle im Fließwegdatenblatt.
    /// </summary>
    public class AbwasserTeilstreckenFolgeViewModel : TeilstreckenFolgeViewModel
    {
        /// <summary>
        /// Protected so subclasses can resolve the designed article of a component;
        /// DruckentwässerungsFließwegViewModel reads it in its TryGetArticle.
        /// </summary>
        protected readonly IMaterialRepository MaterialRepository;
        private readonly IRaumRepository _raumRepository;

        public AbwasserTeilstreckenFolgeViewModel(
            IEnumerable<Teilstrecke> teilstrecken,
            Medium medium,
            int abwassersystemNummer,
            string fließwegId,
            int laufendeNummer,
            IMaterialRepository materialRepository,
            IRaumRepository raumRepository)
            : base(teilstrecken, fließwegId, laufendeNummer, medium, raumRepository)
        {
            MaterialRepository = materialRepository;
            _raumRepository = raumRepository;
            AbwassersystemNummer = abwassersystemNummer;
            // Starts as an empty typed sequence, so bindings see no rows until the property is
            // assigned elsewhere.
            TeilstreckenViewModels = Enumerable.Empty<AbwasserTeilstreckeErgebnisViewModel>();
        }

        /// <summary>
        /// These totals are not cached: each read walks the whole segment sequence again through
        /// the extension methods.
        /// </summary>
        public Länge Einzelanschlussleitungslänge => Teilstrecken.GetEinzelanschlussleitungslänge();
        public Länge Sammelanschlussleitungslänge => Teilstrecken.GetSammelanschlussleitungslänge();
        public Länge Fallleitungslänge => Teilstrecken.GetFallleitungslänge();
        public Länge SummeHöheAllerSteigendenLeitungen => Teilstrecken.BerechneSummeHöheAllerSteigendenLeitungen();
        public int AbwassersystemNummer { get; }

        /// <summary>
        /// Null when the path has no roof drainage object or that object has no DachablaufMerkmale.
        /// </summary>
        public string Dachfläche => DachEntwässerungsObjekt?.DachablaufMerkmale?.Entwässerungsflächenbezeichnung;
        /// <summary>
        /// Takes the first roof drainage object among the components and skips components of any
        /// other type; the search runs again on every access.
        /// </summary>
        protected DachEntwässerungsObjekt DachEntwässerungsObjekt => Bauteile.OfType<DachEntwässerungsObjekt>().FirstOrDefault();

        /// <summary>
        /// None of these getter-only properties is assigned in this class, so they read as null
        /// unless a derived class overrides them, as DruckentwässerungsFließwegViewModel does.
        /// </summary>
        public virtual Druck? VerfügbarerDruck { get; }
        public virtual Druck? VerfügbarerAnlaufDruck { get; }
        public virtual Länge? AnlaufHöhenDifferenz { get; }

        public virtual Druck? SollFließdruck { get; }
        public virtual Druck? IstFließdruck { get; }

        public virtual Volumenstrom? SollVolumenstrom { get; }
        public virtual Volumenstrom? AnlaufVolumenstrom { get; }
        public virtual Volumenstrom? IstVolumenstrom { get; }
        public virtual Verhältnis? AnteilIstZuSollVolumenstrom { get; }
        public virtual Verhältnis? AbweichungIstZuSollVolumenstrom { get; }
        public virtual Volumenstrom? VolumenstromAbweichung { get; }
    }
}
