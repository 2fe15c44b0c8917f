/*
 * Builds the editable parts-list rows, keyed by the unique Datanorm link, in three layers. It
 * optionally starts with one zero-quantity row per catalogue article, then adds the quantities
 * accumulated from CAD, then applies manual corrections. SaveManuelleStückliste writes back only
 * rows that have a manual quantity or surcharge, as a difference list, into the manual list given
 * to the constructor. The two CreateGesamtStückliste methods repeat the merge without change
 * handlers or catalogue rows for totals, and drop near-zero rows.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Partslist.Model;
    using Talrovel.Common.UiServices.Progress;
    using Talrovel.Common;
    using Talrovel.Common.Utilities;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Model;
    using Talrovel.Core.Partslist.UI.Model;
    using Talrovel.Core.Partslist.UI.Properties;
    using Talrovel.Material.Articles.Contract;
    using Talrovel.Material.Articles.Contract.Model;

    using Stück = Talrovel.Common.Partslist.Model.Stück;
    using ProgressEvent = Talrovel.Common.UiServices.Progress.ProgressEvent;

    public class EditierbareProjektStücklisteManager
    {
        public MaterialOptions MaterialOptions { get; }

        public IExternesPreisRepository ExternesPreisRepository { get; }

        /// <summary>
        /// Maps a parts-list file name to a project document. It is only called through
        /// TryGetProjectDocumentOfStücklistenFileName, with a non-null name.
        /// </summary>
        private readonly Func<string, string> _tryGetProjectDocumentOfStücklistenFileName;

        private readonly IManufacturerRepository _manufacturerRepository;

        private readonly IMaterialRepository _materialRepository;

        /// <summary>
        /// Held by reference. Each save replaces its whole content.
        /// </summary>
        private readonly Stückliste _manuelleStückliste;

        private readonly ProgressManager _progressManager;

        public EditierbareProjektStücklisteManager(
            Func<string, string> tryGetProjectDocumentOfStücklistenFileName,
            IManufacturerRepository manufacturerRepository,
            MaterialOptions materialOptions,
            IMaterialRepository materialRepository,
            IExternesPreisRepository externesPreisRepository,
            Stückliste manuelleStückliste,
            ProgressManager progressManager)
        {
            this._tryGetProjectDocumentOfStücklistenFileName = tryGetProjectDocumentOfStücklistenFileName;
            this._manufacturerRepository = manufacturerRepository;
            this.MaterialOptions = materialOptions;
            this._materialRepository = materialRepository;
            this.ExternesPreisRepository = externesPreisRepository;
            this._manuelleStückliste = manuelleStückliste;
            this._progressManager = progressManager;
        }

        public virtual bool ProjektPreiseLoaded { get; private set; }

        /// <summary>
        /// The order is needed: catalogue rows come first so CAD quantities add onto them, and
        /// manual corrections come last because they adjust rows that already exist or add new
        /// ones. projektListeEdited is attached to every row, so edits reach the caller.
        /// </summary>
        public IEnumerable<StückViewModel> CreateEditierbareProjektStückliste(
            IEnumerable<KumulierteStücke> projektStückliste,
            IEnumerable<Stück> manuelleStückliste,
            EventHandler<PropertyChangedEventArgs> projektListeEdited,
            bool addDataNormArtikels = true)
        {
            // Articles are fetched again on every call. ToDictionary throws if two articles share
            // an ArticleLink.
            var articlesWithOrderData =
                new ArticlesWithOrderData(
                    this._materialRepository.GetArticles().ToDictionary(a => a.ArticleLink, a => a));

            // Also throws if two catalogue articles produce the same unique Datanorm link.
            var stückViewModels = (addDataNormArtikels
                       ? this.CreateStückViewModelsByDatanorm(articlesWithOrderData, projektListeEdited)
                       : Enumerable.Empty<StückViewModel>()).ToDictionary(
                stückViewModel => stückViewModel.KumulierteStücke.Stück.EindeutigenDatanormLink,
                stückViewModel => stückViewModel);

            // Fills the same dictionary instance in place and returns it.
            stückViewModels = this.AddProjektStücklisteToStückViewModels<StückViewModel>(
                projektStückliste,
                stückViewModels,
                articlesWithOrderData,
                projektListeEdited);

            stückViewModels = this.AddManuelleStücklisteToStückViewModels<StückViewModel>(
                manuelleStückliste,
                stückViewModels,
                articlesWithOrderData,
                projektListeEdited);

            return stückViewModels.Values.ToArray();
        }

        /// <summary>
        /// For a link that already has a row, the manual values are set on that row. Otherwise a
        /// new row is built on the manual item itself, unless both its quantity and its surcharge
        /// are negligible.
        /// </summary>
        private Dictionary<DatanormLink, TStückViewModel> AddManuelleStücklisteToStückViewModels<TStückViewModel>(
            IEnumerable<Stück> manuelleStückliste,
            Dictionary<DatanormLink, TStückViewModel> stückViewModels,
            ArticlesWithOrderData articlesWithOrderData,
            EventHandler<PropertyChangedEventArgs> projektListeEdited)
            where TStückViewModel : StückViewModel, new()
        {
            foreach (var manuellesStück in manuelleStückliste)
            {
                // The amount is read before the new-row branch sets the item's Menge to 0.
                var anzahlManuell = manuellesStück.Menge;
                var eindeutigenDatanormLink = manuellesStück.EindeutigenDatanormLink;
                TStückViewModel stückViewModel;
                if (stückViewModels.ContainsKey(eindeutigenDatanormLink))
                {
                    stückViewModel = stückViewModels[eindeutigenDatanormLink];
                }
                else
                {
                    // Both values must be at most 0.01 to skip the item. When Zuschlag is null,
                    // the lifted comparison is false and the item is kept. For example, Menge 0
                    // with Zuschlag 0 % is skipped, while Menge 0 with no Zuschlag is kept.
                    if (anzahlManuell <= 0.01
                        && manuellesStück.Zuschlag?.InProzent <= 0.01)
                    {
                        continue;
                    }

                    stückViewModel = new TStückViewModel
                                         {
                                             KumulierteStücke = new KumulierteStücke(
                                                 Enumerable.Empty<Stück>(),
                                                 manuellesStück)
                                         };
                    stückViewModel.SetDaten(
                        this._materialRepository,
                        articlesWithOrderData,
                        this._manufacturerRepository,
                        this.ExternesPreisRepository,
                        this.MaterialOptions);
                    stückViewModels.Add(eindeutigenDatanormLink, stückViewModel);
                    if (projektListeEdited != null)
                    {
                        PropertyChangedEventManager.AddHandler(stückViewModel, projektListeEdited, string.Empty);
                    }

                    // The manual item now serves as the row's base Stück. Setting its Menge to
                    // zero leaves the amount only in the manual quantity set below, so it is not
                    // also counted as a base quantity. This changes the caller's Stück object.
                    manuellesStück.Menge = 0.0;
                }

                // Runs for both existing and new rows.
                stückViewModel.SetzeManuelleMenge(manuellesStück.Zuschlag, anzahlManuell);
            }

            return stückViewModels;
        }

        /// <summary>
        /// Each accumulated entry first becomes a row. If its link is already present, only its
        /// Menge is added to the existing row's Stück, and the new row is discarded. For example, a
        /// catalogue row with 0 plus CAD entries of 3 and 5 gives 8. Handlers are attached only to
        /// rows that are kept.
        /// </summary>
        private Dictionary<DatanormLink, TStückViewModel> AddProjektStücklisteToStückViewModels<TStückViewModel>(
            IEnumerable<KumulierteStücke> kumulierteProjektStückliste,
            Dictionary<DatanormLink, TStückViewModel> stückViewModels,
            ArticlesWithOrderData articlesWithOrderData,
            EventHandler<PropertyChangedEventArgs> projektListeEdited)
            where TStückViewModel : StückViewModel, new()
        {
            var materialOptions = this.MaterialOptions;

            foreach (var kumulierteStücke in kumulierteProjektStückliste)
            {
                var stück = kumulierteStücke.Stück;

                var stückViewModel =
                    new TStückViewModel { KumulierteStücke = kumulierteStücke };
                stückViewModel.SetDaten(
                    this._materialRepository,
                    articlesWithOrderData,
                    this._manufacturerRepository,
                    this.ExternesPreisRepository,
                    materialOptions);
                // The key is read from the row after SetDaten, not from the entry.
                var eindeutigenDatanormLink = stückViewModel.Stück.EindeutigenDatanormLink;

                if (stückViewModels.ContainsKey(eindeutigenDatanormLink))
                {
                    // Changes the existing row's base Stück, which for catalogue rows is the one
                    // built by CreateStückFromArtikel.
                    stückViewModels[eindeutigenDatanormLink].KumulierteStücke.Stück.Menge += stück.Menge;
                }
                else
                {
                    stückViewModels.Add(eindeutigenDatanormLink, stückViewModel);
                    if (projektListeEdited != null)
                    {
                        PropertyChangedEventManager.AddHandler(stückViewModel, projektListeEdited, string.Empty);
                    }
                }
            }

            return stückViewModels;
        }

        /// <summary>
        /// Publishes progress once with the total, then after every 100 articles. With 250
        /// articles, updates go out at 0, 100 and 200, and the final count is not published.
        /// </summary>
        private IEnumerable<StückViewModel> CreateStückViewModelsByDatanorm(
            ArticlesWithOrderData articlesWithOrderData,
            EventHandler<PropertyChangedEventArgs> projektListeEdited)
        {
            var articleCount = articlesWithOrderData.Articles.Values.Count;

            var stückViewModels = new List<StückViewModel>();
            var progressEvent = new ProgressEvent(
                Resources.EditierbareProjektStücklisteManager_EditierbareProjektStücklisteManager_Artikel_ermitteln,
                articleCount);

            this._progressManager.PublishProgress(progressEvent);

            var processed = 0;
            foreach (var article in articlesWithOrderData.Articles.Values)
            {
                stückViewModels.Add(
                    this.CreateStückViewModel(
                        article,
                        articlesWithOrderData,
                        this.MaterialOptions,
                        projektListeEdited));

                processed++;
                if (processed % 100 == 0)
                {
                    progressEvent.ProgressValue = processed;
                    this._progressManager.PublishProgress(progressEvent);
                }
            }

            return stückViewModels;
        }

        private StückViewModel CreateStückViewModel(
            IArticle article,
            ArticlesWithOrderData articlesWithOrderData,
            MaterialOptions materialOptions,
            EventHandler<PropertyChangedEventArgs> projektListeEdited)
        {
            var stück = CreateStückFromArtikel(article);

            var stückViewModel = new StückViewModel
                                     {
                                         KumulierteStücke =
                                             new KumulierteStücke(
                                             Enumerable.Empty<Stück>(),
                                             stück)
                                     };

            stückViewModel.SetDaten(
                this._materialRepository,
                articlesWithOrderData,
                this._manufacturerRepository,
                this.ExternesPreisRepository,
                materialOptions);

            // Subscribes through the weak-event PropertyChangedEventManager. The empty property
            // name listens for every property of the row.
            PropertyChangedEventManager.AddHandler(stückViewModel, projektListeEdited, string.Empty);

            return stückViewModel;
        }

        /// <summary>
        /// Builds a zero-quantity Stück from the manufacturer id and article number. The unit text
        /// is the culture-specific name from the unit's EnumDescriptionAttribute. It is an empty
        /// string when there is no unit or the lookup yields null.
        /// </summary>
        private static Stück CreateStückFromArtikel(IArticle artikel)
        {
            var stück = new Stück
                            {
                                DatanormLink =
                                    new Common.Domaintypes.DatanormLink(
                                    artikel.ArticleLink.ManufacturerId,
                                    artikel.ArticleLink.ArticleNumber),
                                Menge = 0
                            };

            var quantityUnit = artikel.QuantityUnit;
            stück.MengenEinheit = (quantityUnit.HasValue
                                      ? quantityUnit.Value.TryGetAttribute<Common.Utilities.Attributes.EnumDescriptionAttribute>()
                                            .GetName(System.Globalization.CultureInfo.CurrentCulture)
                                      : null) ?? "";

            return stück;
        }

        /// <summary>
        /// Takes a snapshot with ToArray before removing, so the removal does not run over the list
        /// it is changing. The list then holds only the differences.
        /// </summary>
        public void SaveManuelleStückliste(IEnumerable<StückViewModel> stückViewModels)
        {
            this._manuelleStückliste.Remove(this._manuelleStückliste.ToArray());
            this._manuelleStückliste.Add(this.CreateDifferenzStückliste(stückViewModels));
        }

        /// <summary>
        /// Only rows with a manual quantity or surcharge are stored. When both are set, only the
        /// quantity is written. The link and description are copied so the difference can be
        /// matched back to its row.
        /// </summary>
        private Stückliste CreateDifferenzStückliste(IEnumerable<StückViewModel> stückViewModels)
        {
            var stückliste = new Stückliste();

            foreach (var stückViewModel in stückViewModels.Where(
                            stückViewModel => stückViewModel.AnzahlManuell.HasValue
                                              || stückViewModel.ProzentualerZuschlagManuell.HasValue))
            {
                var startStück = stückViewModel.KumulierteStücke.Stück;
                var differenzStück = new Stück
                                         {
                                             DatanormLink = startStück.DatanormLink,
                                             ArtikelBezeichnung = startStück.ArtikelBezeichnung
                                         };
                if (stückViewModel.AnzahlManuell.HasValue)
                {
                    differenzStück.Menge = stückViewModel.AnzahlManuell.Value;
                }
                else if (stückViewModel.ProzentualerZuschlagManuell.HasValue)
                {
                    differenzStück.Zuschlag = stückViewModel.ProzentualerZuschlagManuell.Value;
                }

                stückliste.Add(differenzStück);
            }

            return stückliste;
        }

        /// <summary>
        /// Rebuilds the totals without catalogue rows or change handlers. It keeps only rows whose
        /// total exceeds 0.01. The result is a lazy query that is evaluated when it is enumerated.
        /// </summary>
        public IEnumerable<TStückViewModel> CreateGesamtStückliste<TStückViewModel>(
            IEnumerable<KumulierteStücke> stückliste,
            IEnumerable<Stück> manuelleStückliste,
            IMaterialRepository materialRepository) where TStückViewModel : StückViewModel, new()
        {
            var articlesWithOrderData =
                new ArticlesWithOrderData(materialRepository.GetArticles().ToDictionary(a => a.ArticleLink, a => a));

            var stückViewListe = new Dictionary<DatanormLink, TStückViewModel>();
            // The return value can be ignored because the dictionary is filled in place.
            this.AddProjektStücklisteToStückViewModels(stückliste, stückViewListe, articlesWithOrderData, null);
            stückViewListe = this.AddManuelleStücklisteToStückViewModels(
                manuelleStückliste,
                stückViewListe,
                articlesWithOrderData,
                null);

            return stückViewListe.Values.Where(stückReportModel => stückReportModel.AnzahlGesamt > 0.01);
        }

        /// <summary>
        /// Uses only the CAD quantities and filters on Menge above 0.01, not on the total.
        /// </summary>
        public IEnumerable<TStückViewModel> CreateGesamtStücklisteOhneManuelle<TStückViewModel>(
            IEnumerable<KumulierteStücke> stückliste,
            IMaterialRepository materialRepository) where TStückViewModel : StückViewModel, new()
        {
            var articlesWithOrderData =
                new ArticlesWithOrderData(materialRepository.GetArticles().ToDictionary(a => a.ArticleLink, a => a));

            var stückViewListe = new Dictionary<DatanormLink, TStückViewModel>();
            this.AddProjektStücklisteToStückViewModels(stückliste, stückViewListe, articlesWithOrderData, null);

            return stückViewListe.Values.Where(stückReportModel => stückReportModel.Menge > 0.01);
        }

        /// <summary>
        /// Returns null for a null name without calling the delegate.
        /// </summary>
        internal string TryGetProjectDocumentOfStücklistenFileName(string stücklistenFileName)
        {
            if (stücklistenFileName == null)
            {
                return null;
            }

            return this._tryGetProjectDocumentOfStücklistenFileName(stücklistenFileName);
        }
    }
}
