/*
 * The filter of the parts-list dialog and of the parts-list report: one check box group per
 * FilterGroup (documents, trades, construction phases, media, manufacturers), each with one check
 * box per value found in the project list and the manual list, plus the pieces selected in the CAD
 * control. A piece passes when the check box of its value is checked in every group; a value that
 * has no check box (added to the manual list later) is not filtered. An empty value is listed as
 * "Ohne", a value cumulated from several ("a;b") as "Nicht eindeutig". The filtered project list is
 * cumulated per article (MaterialFunctions), optionally per medium and with rounded quantities.
 * Every change of a check box, of the CAD selection or of the rounding raises PropertyChanged.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using Talrovel.Common;
    using Talrovel.Common.Partslist.Model;
    using Talrovel.Common.Partslist.Report.Contracts;
    using Talrovel.Common.Partslist.Report.ReportModels;
    using Talrovel.Common.Utilities.Attributes;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Model;
    using Talrovel.Core.Partslist.UI.Model;
    using Talrovel.Core.Partslist.UI.Properties;

    public class PartsListFilterViewModel : INotifyPropertyChanged, IPartslistFilter
    {
        public const string ManuellId = "<Manuell>";
        private const string OhneId = "<Ohne>";
        private const string NichtEindeutigId = "<NichtEindeutig>";

        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IExternesPreisRepository _externesPreisRepository;
        private readonly MaterialOptions _materialOptions;
        private Stückliste _projektStückliste = new Stückliste();
        private IEnumerable<string> _selectedCadHandles;
        private bool _showRoundedValues;

        public PartsListFilterViewModel(IManufacturerRepository manufacturerRepository, IExternesPreisRepository externesPreisRepository, MaterialOptions materialOptions)
        {
            _manufacturerRepository = manufacturerRepository;
            _externesPreisRepository = externesPreisRepository;
            _materialOptions = materialOptions;
        }

        /// <summary>
        /// One group per FilterGroup, in the order of the enum; the first one holds the documents.
        /// </summary>
        public ObservableCollection<GroupCheckBoxViewModel> GroupCheckBoxViewModels { get; private set; } = new ObservableCollection<GroupCheckBoxViewModel>();

        /// <summary>
        /// Handles selected in the CAD control; null or empty means no selection filter.
        /// </summary>
        public IEnumerable<string> SelectedCadHandles
        {
            get => _selectedCadHandles;
            set
            {
                _selectedCadHandles = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Rounds the cumulated quantities up (MaterialFunctions.KumuliereItems).
        /// </summary>
        public bool ShowRoundedValues
        {
            get => _showRoundedValues;
            set
            {
                if (_showRoundedValues == value) return;
                _showRoundedValues = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds the groups from both lists, all values checked; when the active document is one
        /// of the listed documents, only it (and the manual list) is checked.
        /// </summary>
        public void Initialize(Stückliste projektStückliste, Stückliste manuelleStückliste, string activeDocumentNameWithoutPath)
        {
            _projektStückliste = projektStückliste ?? new Stückliste();
            GroupCheckBoxViewModels = new ObservableCollection<GroupCheckBoxViewModel>(
                Enum.GetValues(typeof(FilterGroup)).Cast<FilterGroup>().Select(CreateGroupCheckBoxViewModel));
            AddCheckBoxViewModels(_projektStückliste, false);
            AddCheckBoxViewModels(manuelleStückliste ?? Enumerable.Empty<Stück>(), true);

            var dokumente = GroupCheckBoxViewModels.First(g => g.FilterGroup == FilterGroup.Dokument).CheckBoxViewModels;
            if (!string.IsNullOrEmpty(activeDocumentNameWithoutPath)
                && dokumente.Any(c => string.Equals(c.Name, activeDocumentNameWithoutPath, StringComparison.OrdinalIgnoreCase)))
            {
                foreach (var dokument in dokumente.Where(c => c.Id != ManuellId && !string.Equals(c.Name, activeDocumentNameWithoutPath, StringComparison.OrdinalIgnoreCase)))
                    dokument.IsChecked = false;
            }

            OnPropertyChanged(nameof(GroupCheckBoxViewModels));
        }

        /// <summary>
        /// Adds check boxes (checked) for the values of the manual list that have none yet.
        /// </summary>
        public void UpdateGroupCheckBoxViewModels(Stückliste manuelleStückliste)
        {
            AddCheckBoxViewModels(manuelleStückliste, true);
            OnPropertyChanged(nameof(GroupCheckBoxViewModels));
        }

        /// <summary>
        /// The project list, filtered and cumulated per article (and per medium when asked).
        /// </summary>
        public IEnumerable<KumulierteStücke> ErzeugeGefilterteUndKumulierteStückliste(bool berücksichtigeMedium = false)
        {
            return MaterialFunctions.KumuliereItems(FiltereProjektStückliste(), berücksichtigeMedium, ShowRoundedValues);
        }

        /// <summary>
        /// The manual pieces that pass the given groups (all groups when none are given), each as a
        /// copy, because the editable list takes over and changes the pieces it is given.
        /// </summary>
        public IEnumerable<KumulierteStücke> ErzeugeGefilterteManuelleStückliste(Stückliste manuelleStückliste, params FilterGroup[] filterGroups)
        {
            var gruppen = filterGroups.Length == 0 ? Enum.GetValues(typeof(FilterGroup)).Cast<FilterGroup>().ToArray() : filterGroups;
            return manuelleStückliste
                   .Where(stück => IstSichtbar(stück, true, gruppen))
                   .Select(stück => new KumulierteStücke(new[] { stück }, new Stück(stück)))
                   .ToArray();
        }

        /// <summary>
        /// The filtered project list per section (document, trade, section number, medium), each
        /// section's pieces cumulated and priced as in the parts list. Pieces without a section
        /// number (fittings) take the number of the pipe of their section (TS.Id).
        /// </summary>
        public IEnumerable<TeilstreckenBauteilReportModel> ErzeugeGefilterteUndNachTeilstreckenKumulierteStückliste(bool berücksichtigeMedium, IMaterialRepository materialRepository)
        {
            var articlesWithOrderData = new ArticlesWithOrderData(materialRepository.GetArticles().ToDictionary(a => a.ArticleLink, a => a));
            var stücke = FiltereProjektStückliste().ToArray();
            var nummern = stücke.Where(s => s.TryGetProperty("TS.Id") != null && int.TryParse(s.TryGetProperty("TS.Nr"), out _))
                                .GroupBy(s => (s.DocumentName, TsId: s.TryGetProperty("TS.Id")))
                                .ToDictionary(g => g.Key, g => int.Parse(g.First().TryGetProperty("TS.Nr")));

            int TeilstreckenNummer(Stück stück)
            {
                if (int.TryParse(stück.TryGetProperty("TS.Nr"), out var nr)) return nr;
                var tsId = stück.TryGetProperty("TS.Id");
                return tsId != null && nummern.TryGetValue((stück.DocumentName, tsId), out nr) ? nr : 0;
            }

            return stücke
                   .GroupBy(s => (s.DocumentDisplayName, s.Gewerk, Nr: TeilstreckenNummer(s), s.Medium))
                   .OrderBy(g => g.Key.DocumentDisplayName).ThenBy(g => g.Key.Gewerk).ThenBy(g => g.Key.Nr)
                   .Select(g => new TeilstreckenBauteilReportModel(
                               g.Key.DocumentDisplayName,
                               g.Key.Gewerk,
                               g.Key.Nr,
                               MaterialFunctions.KumuliereItems(g, berücksichtigeMedium, ShowRoundedValues)
                                                .Select(k => CreateStückViewModel(k, materialRepository, articlesWithOrderData).CreateStückReportModel())
                                                .ToArray(),
                               g.Key.Medium))
                   .ToArray();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private StückViewModel CreateStückViewModel(KumulierteStücke kumulierteStücke, IMaterialRepository materialRepository, ArticlesWithOrderData articlesWithOrderData)
        {
            var stückViewModel = new StückViewModel { KumulierteStücke = kumulierteStücke };
            stückViewModel.SetDaten(materialRepository, articlesWithOrderData, _manufacturerRepository, _externesPreisRepository, _materialOptions);
            return stückViewModel;
        }

        private IEnumerable<Stück> FiltereProjektStückliste()
        {
            var gruppen = Enum.GetValues(typeof(FilterGroup)).Cast<FilterGroup>().ToArray();
            var cadHandles = SelectedCadHandles?.ToArray();
            return _projektStückliste.Where(stück => IstSichtbar(stück, false, gruppen)
                                                     && (cadHandles == null || cadHandles.Length == 0 || stück.CadHandles.Intersect(cadHandles).Any()))
                                     .ToArray();
        }

        private bool IstSichtbar(Stück stück, bool istManuell, IEnumerable<FilterGroup> gruppen)
        {
            foreach (var gruppe in GroupCheckBoxViewModels.Where(g => gruppen.Contains(g.FilterGroup)))
            {
                var (id, _) = GetWert(stück, istManuell, gruppe.FilterGroup);
                var checkBox = gruppe.CheckBoxViewModels.FirstOrDefault(c => c.Id == id);
                if (checkBox != null && !checkBox.IsChecked)
                    return false;
            }

            return true;
        }

        private GroupCheckBoxViewModel CreateGroupCheckBoxViewModel(FilterGroup filterGroup)
        {
            return new GroupCheckBoxViewModel(OnCheckedChanged, true)
                   {
                       FilterGroup = filterGroup,
                       Id = filterGroup.ToString(),
                       Name = filterGroup.TryGetAttribute<EnumDescriptionAttribute>()?.GetName(CultureInfo.CurrentCulture) ?? filterGroup.ToString(),
                       IsEnabled = true,
                       IsChecked = true,
                       CheckBoxViewModels = new ObservableCollection<CheckBoxViewModel>()
                   };
        }

        private void AddCheckBoxViewModels(IEnumerable<Stück> stücke, bool istManuell)
        {
            foreach (var gruppe in GroupCheckBoxViewModels)
            {
                foreach (var (id, name) in stücke.Select(stück => GetWert(stück, istManuell, gruppe.FilterGroup)).Distinct())
                {
                    if (gruppe.CheckBoxViewModels.Any(c => c.Id == id)) continue;
                    var checkBox = new CheckBoxViewModel(OnCheckedChanged, true) { Id = id, Name = name, Parent = gruppe, IsEnabled = true };
                    checkBox.IsChecked = true;
                    gruppe.CheckBoxViewModels.Add(checkBox);
                }
            }
        }

        /// <summary>
        /// Id and display name of a piece's value in a group.
        /// </summary>
        private (string Id, string Name) GetWert(Stück stück, bool istManuell, FilterGroup filterGroup)
        {
            switch (filterGroup)
            {
                case FilterGroup.Dokument:
                    return istManuell ? (ManuellId, Resources.PartsListFilterVM_Manuell) : Wert(stück.DocumentName ?? stück.DocumentDisplayName, stück.DocumentDisplayName ?? stück.DocumentName);
                case FilterGroup.Gewerk:
                    return Wert(stück.Gewerk, stück.Gewerk);
                case FilterGroup.Bauabschnitt:
                    return Wert(stück.BauabschnittId, stück.BauabschnittId);
                case FilterGroup.Medium:
                    return Wert(stück.Medium, stück.Medium);
                default:
                    var herstellerId = stück.DatanormLink?.HerstellerId;
                    return Wert(herstellerId, string.IsNullOrEmpty(herstellerId) ? herstellerId : _manufacturerRepository?.TryGetManufacturer(herstellerId)?.Name ?? herstellerId);
            }
        }

        private static (string Id, string Name) Wert(string wert, string name)
        {
            if (string.IsNullOrEmpty(wert)) return (OhneId, Resources.PartsListFilterVM_Ohne);
            if (wert.Contains(Stück.Separator)) return (NichtEindeutigId, Resources.PartsListFilterVM_Nicht_Eindeutig);
            return (wert, name);
        }

        private void OnCheckedChanged()
        {
            OnPropertyChanged(nameof(GroupCheckBoxViewModels));
        }
    }
}
