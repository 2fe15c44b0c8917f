/*
 * Edits a product structure stored in one .db file chosen from the Gliederungen folder. The open
 * repository's groups and items are loaded into a tree for display and into a flat list plus a
 * lookup by manufacturer and article. Fill and distribute actions write through a separate
 * short-lived repository instance, save, then reload everything and notify all bindings. Switching
 * the repository disposes the previous one first. Datanorm articles and manufacturer data supply
 * each item's text, price and product groups.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Graphics;
using Talrovel.Common.Patterns.MVVM;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Datanorm.Contracts;
using Talrovel.Core.Datanorm.Model;
using Talrovel.Core.Partslist.Services.Gruppierung;
using Talrovel.Core.Partslist.Services.Gruppierung.Model;
using Talrovel.Core.Products;

namespace Talrovel.Core.Partslist.UI.ViewModels
{
    public class GliederungsEditorViewModel : TalrovelDialogViewModel
    {
        private readonly IApplicationFolders _applicationFolders;
        private readonly ProgressManager _progressManager;
        private readonly Func<ISelectionDialog> _comboBoxSelectionDialog;
        private readonly GliederungsRepositoryService _gliederungsRepositoryService;
        private readonly IUnfilteredProductData _productData;
        /// <summary>
        /// Starts as "*" and is changed by the view; distributing is only enabled when it differs
        /// from the service's all-trades value.
        /// </summary>
        private string _selectedGewerk;
        private IList<ProductGroupItemViewModel> _selectedProductMappings;
        /// <summary>
        /// Caches the repository names so the folder is read only once per view model.
        /// </summary>
        private IEnumerable<string> _availableGliederungsRepositories;
        private string _selectedGliederungsRepository;
        private ObservableCollection<ViewModelWithModel> _gliederungsTree;

        public ICommand FillCommand { get; set; }
        public ICommand ArtikelAufGewerkVerteilenCommand { get; set; }

        public GliederungsEditorViewModel(IApplicationFolders applicationFolders, ProgressManager progressManager, Func<ISelectionDialog> comboBoxSelectionDialog, IDatanormRepository datanormRepository, GliederungsRepositoryService gliederungsRepositoryService, IUnfilteredProductData productData)
        {
            _applicationFolders = applicationFolders;
            _progressManager = progressManager;
            _comboBoxSelectionDialog = comboBoxSelectionDialog;
            DataNormRepository = datanormRepository;
            _gliederungsRepositoryService = gliederungsRepositoryService;
            _productData = productData;

            // Runs before the commands and trade list exist. The setter opens the first .db file
            // and loads its tree. First() throws if the folder has no .db files.
            SelectedGliederungsRepository = AvailableGliederungsRepositories.First();
            FillCommand = new DelegateCommand(FillMapping);
            ArtikelAufGewerkVerteilenCommand = new DelegateCommand(ArtikelAufGewerkVerteilen);
            SelectedGewerk = "*";
            AvailableGewerke = new[]
            {
                _gliederungsRepositoryService.AlleGewerke,
                "Trinkwasser",
                "Abwasser",
                "Heizung"
            };
            // Loads the tree a second time after the manufacturer list is built.
            LoadRepositories();
        }

        public GliederungsRepository GliederungsRepository { get; private set; }

        public ObservableCollection<ViewModelWithModel> GliederungsTree
        {
            get => _gliederungsTree;
            set
            {
                if (value != _gliederungsTree)
                {
                    _gliederungsTree = value;
                    OnPropertyChanged(nameof(GliederungsTree));
                }
            }
        }

        public ObservableCollection<ProductGroupItemViewModel> ProductMappings { get; set; }

        /// <summary>
        /// Keyed by (manufacturer id, article id) and rebuilt after every change to
        /// ProductMappings, so lookups match the current flat list.
        /// </summary>
        public Dictionary<Tuple<string, string>, ProductGroupItemViewModel> ProductMappingsDictionary { get; private set; }

        public IList<ProductGroupItemViewModel> SelectedProductMappings
        {
            get => _selectedProductMappings;
            set
            {
                // Refresh notifies every property, so IsArtikelAufGewerkVerteilenEnabled is
                // re-evaluated whenever the selection changes.
                _selectedProductMappings = value;
                Refresh();
            }
        }

        public IEnumerable<HerstellerViewModel> AvailableHersteller { get; set; }

        public string[] AvailableGewerke { get; private set; }

        private void LoadRepositories()
        {
            // Deferred Select: each enumeration creates new view models, repeats the
            // SingleOrDefault lookup and loads the icon again. Hersteller stays null when no
            // Datanorm entry has the id. SingleOrDefault throws if several share it.
            AvailableHersteller = _productData.HerstellerRepository.HerstellerListe
                .Select(herstellerInfo => new HerstellerViewModel
                {
                    Hersteller = DataNormRepository.Hersteller.SingleOrDefault(h => h.HerstellerId == herstellerInfo.HerstellerId),
                    HerstellerInfo = herstellerInfo,
                    Image = ImageHelper
                        .CreateBitmapImageFromResource(
                            "pack://application:,,,/Talrovel.Core.Partslist.UI;component/Images/factory_16.png")
                });
            LoadProductGroupsAndMappings();
        }

        private void LoadProductGroupsAndMappings()
        {
            // Load pulls both sets into Local, so the loops below query in memory instead of
            // running a query per group.
            GliederungsRepository.ProductGroupItems.Load();
            GliederungsRepository.ProductGroups.Load();
            ProductMappings = new ObservableCollection<ProductGroupItemViewModel>();
            GliederungsTree = new ObservableCollection<ViewModelWithModel>();
            // Only root groups (no parent) start here, ordered by SortId. Each root lists its own
            // items first, and FillGliederungsTree then appends its subgroups after them.
            foreach (var productGroup in GliederungsRepository.ProductGroups.Local
                .Where(p => p.ParentGroup == null).OrderBy(p => p.SortId).ToList())
            {
                var productGroupViewModel = new ProductGroupViewModel(productGroup);
                var viewModelWithModels = new List<ViewModelWithModel>();
                foreach (var mapping in GliederungsRepository.ProductGroupItems.Local
                    .Where(m => m.ProductGroup == productGroupViewModel.ProductGroup)
                    .OrderBy(p => p.SortId).ToArray())
                {
                    var productGroupItem = CreateProductGroupItemViewModel(mapping, productGroupViewModel);
                    // ProductMappings receives items in depth-first tree order, which decides
                    // which item wins a duplicate key in the dictionary.
                    ProductMappings.Add(productGroupItem);
                    viewModelWithModels.Add(productGroupItem);
                }
                productGroupViewModel.Children = new ObservableCollection<ViewModelWithModel>(viewModelWithModels);
                GliederungsTree.Add(productGroupViewModel);
                FillGliederungsTree(productGroup.ChildGroups, productGroupViewModel);
            }
            ProductMappingsDictionary = CreateProductMappingDictionary();
        }

        /// <summary>
        /// Recursive. Each subgroup is attached to its parent before its own items and deeper
        /// subgroups are added, so every level shows items first and then subgroups, both by
        /// SortId.
        /// </summary>
        private void FillGliederungsTree(IEnumerable<ProductGroup> productGroups, ProductGroupViewModel parent)
        {
            foreach (var productGroupViewModel in productGroups
                .OrderBy(p => p.SortId)
                .Select(productGroup => new ProductGroupViewModel(productGroup))
                .ToArray())
            {
                parent.Children.Add(productGroupViewModel);
                foreach (var mapping in GliederungsRepository.ProductGroupItems.Local
                    .Where(m => m.ProductGroup == productGroupViewModel.ProductGroup)
                    .OrderBy(p => p.SortId).ToArray())
                {
                    var productGroupItem = CreateProductGroupItemViewModel(mapping, productGroupViewModel);
                    productGroupViewModel.Children.Add(productGroupItem);
                    ProductMappings.Add(productGroupItem);
                }
                FillGliederungsTree(productGroupViewModel.ProductGroup.ChildGroups, productGroupViewModel);
            }
        }

        private Dictionary<Tuple<string, string>, ProductGroupItemViewModel> CreateProductMappingDictionary()
        {
            // Items sharing a key collapse to the first one in list order. For example, the same
            // manufacturer and article under two groups gives one entry pointing at the one met
            // first in the tree. A missing HerstellerInfo gives a null manufacturer part of the
            // key.
            return ProductMappings
                .GroupBy(
                    productGroupItemViewModel => new Tuple<string, string>(
                        productGroupItemViewModel.HerstellerInfo?.HerstellerId,
                        productGroupItemViewModel.ProductGroupItem.ArtikelId))
                .ToDictionary(
                    group => group.Key,
                    group => group.First()
                );
        }

        public void AddProductMappings(IEnumerable<ProductGroupItemViewModel> productGroupItemViewModels)
        {
            // Only the flat list and dictionary change; the tree and the repository are untouched.
            foreach (var ctp in productGroupItemViewModels)
            {
                ProductMappings.Add(ctp);
            }
            ProductMappingsDictionary = CreateProductMappingDictionary();
        }

        public void AddProductGroupItems(IEnumerable<ProductGroupItem> items)
        {
            // Only staged in the repository; nothing is written until SaveChanges.
            GliederungsRepository.ProductGroupItems.AddRange(items);
        }

        public ProductGroupItemViewModel CreateProductGroupItemViewModel(ProductGroupItem productGroupItem, ProductGroupViewModel productGroupViewModel)
        {
            // Artikel is null when the Datanorm link is unknown. The text then concatenates two
            // nulls to an empty string, and the price falls back to 0.
            var artikel = DataNormRepository.TryGetArtikel(new DatanormLink(productGroupItem.HerstellerId, productGroupItem.ArtikelId));
            var hersteller =
                _productData.HerstellerRepository.TryGetHersteller(productGroupItem.HerstellerId);
            var productGroupItemViewModel =
                new ProductGroupItemViewModel(productGroupItem, artikel?.Kurztext1 + artikel?.Kurztext2,
                                              artikel?.Preis ?? 0, productGroupViewModel)
            {
                HerstellerInfo = hersteller
            };
            // Scans every product group per item, taking the first whose Artikel contains this
            // one. The parent group becomes the main product group.
            var warengruppe =
                DataNormRepository.GetAlleWarengruppen()
                                  .FirstOrDefault(w => w.Artikel.Contains(artikel));
            if (warengruppe != null)
            {
                productGroupItemViewModel.Warengruppe = warengruppe;
                productGroupItemViewModel.Hauptwarengruppe = warengruppe.ParentWarengruppe;
            }
            return productGroupItemViewModel;
        }

        public void SaveChanges()
        {
            GliederungsRepository.SaveChanges();
        }

        private void FillMapping()
        {
            // A null result means the dialog was cancelled, so nothing changes.
            var hersteller = _comboBoxSelectionDialog().SelectSingle(AvailableHersteller, "Bitte wählen Sie");

            if (hersteller == null)
            {
                return;
            }

            // Uses its own repository instance on the same file. It is saved and disposed here,
            // separately from the long-lived GliederungsRepository.
            using (var gliederungsRepository = CreateGliederungsRepository())
            {
                _gliederungsRepositoryService.ErzeugeGliederungsMappings(DataNormRepository, gliederungsRepository, hersteller.HerstellerInfo.HerstellerId, SelectedGewerk, _progressManager);
                gliederungsRepository.SaveChanges();
            }

            // Reloads through the long-lived repository and rebuilds the tree, list and
            // dictionary. The empty property name then tells bindings that every property changed.
            LoadProductGroupsAndMappings();
            OnPropertyChanged(string.Empty);
        }

        private GliederungsRepository CreateGliederungsRepository()
        {
            // Each call returns a new instance that the caller must dispose. For example,
            // "Standard" opens <ProgramData>\Database\Gliederungen\Standard.db.
            return new GliederungsRepository(Path.Combine(GliederungsRepositoryPath, SelectedGliederungsRepository + ".db"));
        }

        private string GliederungsRepositoryPath => Path.Combine(_applicationFolders.ProgramData, "Database\\Gliederungen");

        private void ArtikelAufGewerkVerteilen()
        {
            // Returns early on an empty selection. The enabled check also guards against null and
            // an all-trades selection.
            if (!SelectedProductMappings.Any())
            {
                return;
            }

            using (var gliederungsRepository = CreateGliederungsRepository())
            {
                // Passes the underlying ProductGroupItem entities, not the view models, together
                // with the current trade and progress reporting.
                _gliederungsRepositoryService.VerteileArtikelAufGewerk(
                    gliederungsRepository,
                    SelectedProductMappings.Select(p => p.ProductGroupItem),
                    SelectedGewerk,
                    _progressManager);
                gliederungsRepository.SaveChanges();
            }

            LoadProductGroupsAndMappings();
            OnPropertyChanged(string.Empty);
        }

        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
        }

        public bool IsArtikelAufGewerkVerteilenEnabled
        {
            // True only when a specific trade is chosen and at least one mapping is selected. The
            // SelectedGewerk setter notifies only its own name.
            get { return SelectedGewerk != _gliederungsRepositoryService.AlleGewerke && _selectedProductMappings != null && _selectedProductMappings.Any(); }
        }

        public string SelectedGewerk
        {
            get { return _selectedGewerk; }
            set
            {
                if (_selectedGewerk != value)
                {
                    _selectedGewerk = value;
                    OnPropertyChanged(nameof(SelectedGewerk));
                }
            }
        }

        public IDatanormRepository DataNormRepository { get; }

        /// <summary>
        /// The folder listing is taken on first access and then reused, so .db files added later
        /// are not listed.
        /// </summary>
        public IEnumerable<string> AvailableGliederungsRepositories => _availableGliederungsRepositories ?? (_availableGliederungsRepositories =
                                                                           Directory.GetFiles(GliederungsRepositoryPath, "*.db").Select(Path.GetFileNameWithoutExtension));

        public string SelectedGliederungsRepository
        {
            get { return _selectedGliederungsRepository; }
            set
            {
                if (value != _selectedGliederungsRepository)
                {
                    _selectedGliederungsRepository = value;
                    // Disposes the old repository before replacing it. The new one stays open
                    // until the next switch or an explicit DisposeGliederungsRepository call.
                    DisposeGliederungsRepository();
                    GliederungsRepository = CreateGliederungsRepository();
                    LoadProductGroupsAndMappings();
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        public void DeleteProductGroupItems(IEnumerable<ProductGroupItemViewModel> deletedProductGroupItemViewModels)
        {
            // Materialised once, because the sequence is enumerated twice below.
            var items = deletedProductGroupItemViewModels as ProductGroupItemViewModel[] ??
                        deletedProductGroupItemViewModels.ToArray();
            // Removes the entities first, then each view model from its parent node, so tree, list
            // and dictionary match the repository before saving.
            GliederungsRepository.ProductGroupItems.RemoveRange(items.Select(p => p.ProductGroupItem));
            foreach (var productGroupItemViewModel in items)
            {
                productGroupItemViewModel.Parent.Children.Remove(productGroupItemViewModel);
                ProductMappings.Remove(productGroupItemViewModel);
            }
            ProductMappingsDictionary = CreateProductMappingDictionary();
            // Deletion is saved immediately, unlike AddProductGroupItems, which only stages.
            SaveChanges();
        }

        public void DisposeGliederungsRepository()
        {
            // Null-safe, but the property keeps pointing at the disposed instance.
            GliederungsRepository?.Dispose();
        }
    }
}
