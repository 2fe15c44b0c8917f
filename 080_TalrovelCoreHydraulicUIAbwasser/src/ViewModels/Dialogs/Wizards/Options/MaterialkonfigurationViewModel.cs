/*
 * Lets the user pick one pipe series for each of three section-type groups and a pre-wall system,
 * and on completion writes them into the active series and the component options. The series lists
 * are built once in the constructor from the series offered for waste water on the first type of
 * each group. Activating the page loads the component options, refreshes the pre-wall choices and
 * fills any empty choice from the current defaults. Completion copies each chosen series to every
 * type of its group for every gravity-drainage medium, and stores the pre-wall system only when
 * one is chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options
{
    using AbwasserBauteilEigenschaftenOptionenViewModel = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor.AbwasserBauteilEigenschaftenOptionenViewModel;
    using IProduktfolge = Talrovel.Material.ProductSeries.Contracts.IProduktfolge;

    /// <summary>
    /// Wizard page of the pipe series (connection pipes, stacks, collecting and buried pipes) and the
    /// pre-wall system. Finishing the wizard makes the chosen series the active ones of their section
    /// types for every gravity-drainage medium and stores the pre-wall system. The components' series
    /// of that system (215's SetVorwandsystem on the active product series and the component
    /// repository) are not set by this page.
    /// </summary>
    public class MaterialkonfigurationViewModel : WizardPageViewModel
    {
        /// <summary>
        /// Each group's first type stands for the whole group when series are listed and defaults
        /// are looked up; all types of a group receive the same series on completion.
        /// </summary>
        private static readonly TeilstreckenTyp[] AnschlussLeitungen = { TeilstreckenTyp.Abwasser.Einzelanschlussleitung, TeilstreckenTyp.Abwasser.Sammelanschlussleitung };
        private static readonly TeilstreckenTyp[] FallLeitungen = { TeilstreckenTyp.Abwasser.Fallleitung, TeilstreckenTyp.Abwasser.Fallleitungsverzug };
        private static readonly TeilstreckenTyp[] SammelUndGrundLeitungen = { TeilstreckenTyp.Abwasser.Sammelleitung, TeilstreckenTyp.Abwasser.Grundleitung };

        private readonly AbwasserRohrfolgeProvider _rohrfolgeProvider;
        private readonly IGefiltertesPickerDataRepository _pickerDataRepository;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly AbwasserBauteilEigenschaftenOptionenViewModel _bauteilEigenschaftenOptionenViewModel;

        public MaterialkonfigurationViewModel(
            AbwasserRohrfolgeProvider rohrfolgeProvider,
            IGefiltertesPickerDataRepository pickerDataRepository,
            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
            AbwasserBauteilEigenschaftenOptionenViewModel bauteilEigenschaftenOptionenViewModel,
            IAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            IComponentRepository bauteilRepository,
            IProductData productData,
            IManufacturerRepository manufacturerRepository)
            : base(Resources.OptionenViewModel_Material)
        {
            _rohrfolgeProvider = rohrfolgeProvider;
            _pickerDataRepository = pickerDataRepository;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _bauteilEigenschaftenOptionenViewModel = bauteilEigenschaftenOptionenViewModel;
            ProductData = productData;
            ManufacturerRepository = manufacturerRepository;
            // The three lists are read once here and stay fixed for the page's lifetime;
            // activating the page again does not refresh them.
            AvailableRohrfolgenAnschlussLeitung = GetAvailableRohrfolgen(AnschlussLeitungen[0]);
            AvailableRohrfolgenFallLeitung = GetAvailableRohrfolgen(FallLeitungen[0]);
            AvailableRohrfolgenSammelGrundLeitung = GetAvailableRohrfolgen(SammelUndGrundLeitungen[0]);
        }

        public IProductData ProductData { get; }
        public IManufacturerRepository ManufacturerRepository { get; }

        public List<IProduktfolge> AvailableRohrfolgenAnschlussLeitung { get; }
        public List<IProduktfolge> AvailableRohrfolgenFallLeitung { get; }
        public List<IProduktfolge> AvailableRohrfolgenSammelGrundLeitung { get; }

        public IProduktfolge SelectedRohrfolgeAnschlussLeitung { get; set; }
        public IProduktfolge SelectedRohrfolgeFallLeitung { get; set; }
        public IProduktfolge SelectedRohrfolgeSammelGrundLeitung { get; set; }

        public IEnumerable<IPickerRecord> AvailableVorwandSysteme { get; set; }
        public IPickerRecord SelectedVorwandSystem { get; set; }

        /// <summary>
        /// Keeps what the user chose when the page is shown again; an empty choice takes the series
        /// active for waste water (Schmutzwasser) now and the stored pre-wall system.
        /// </summary>
        protected override void OnActivatePage()
        {
            base.OnActivatePage();
            // LoadModel runs on every activation, before Model.VorwandSystemId is read below.
            _bauteilEigenschaftenOptionenViewModel.LoadModel();
            // The pre-wall choices, unlike the series lists, are fetched anew on every activation.
            AvailableVorwandSysteme = _pickerDataRepository.GetAvailableValues(AbwasserBauteilEigenschaftenOptionenViewModel.VorwandSystemTypeId);
            // The ??= operator fills only an empty choice, so a selection made on an earlier visit
            // survives going back and forth. The default is looked up only while the choice is
            // still null.
            SelectedRohrfolgeAnschlussLeitung ??= GetAktiveRohrfolge(AnschlussLeitungen[0], AvailableRohrfolgenAnschlussLeitung);
            SelectedRohrfolgeFallLeitung ??= GetAktiveRohrfolge(FallLeitungen[0], AvailableRohrfolgenFallLeitung);
            SelectedRohrfolgeSammelGrundLeitung ??= GetAktiveRohrfolge(SammelUndGrundLeitungen[0], AvailableRohrfolgenSammelGrundLeitung);
            // Matched by Key against the stored id; when no entry matches, the choice stays null
            // and the page is still valid.
            SelectedVorwandSystem ??= AvailableVorwandSysteme.FirstOrDefault(v => v.Key == _bauteilEigenschaftenOptionenViewModel.Model.VorwandSystemId);
        }

        private IProduktfolge GetAktiveRohrfolge(TeilstreckenTyp teilstreckenTyp, List<IProduktfolge> available)
        {
            // The default is always taken for waste water, whatever media receive the series on
            // completion.
            var aktiveRohrfolge = _rohrfolgeProvider.GetDefaultRohrfolge(teilstreckenTyp, Medium.Schmutzwasser);
            // Returns the entry from the given list whose Id equals the default's Id, so the
            // selection is one of the objects the list holds rather than the provider's own
            // object.
            return available.FirstOrDefault(r => r.Id == aktiveRohrfolge?.Id);
        }

        protected override string GetSummaryText()
        {
            var sb = new StringBuilder();
            // These three series are the ones IsPageValid requires; the pre-wall system is
            // optional, so its entry may be empty.
            sb.AppendFormat("Anschlussleitungen: {0}\u2028", SelectedRohrfolgeAnschlussLeitung.Name);
            sb.AppendFormat("Fallleitungen: {0}\u2028", SelectedRohrfolgeFallLeitung.Name);
            sb.AppendFormat("Sammel- und Grundleitungen: {0}\u2028", SelectedRohrfolgeSammelGrundLeitung.Name);
            sb.AppendFormat("Vorwandsystem: {0}\u2028", SelectedVorwandSystem?.DisplayName);
            return sb.ToString();
        }

        /// <summary>
        /// The pre-wall system plays no part in validity; only the three series must be chosen.
        /// </summary>
        protected override bool IsPageValid() =>
            SelectedRohrfolgeAnschlussLeitung != null && SelectedRohrfolgeFallLeitung != null && SelectedRohrfolgeSammelGrundLeitung != null;

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            SetRohrfolge(AnschlussLeitungen, SelectedRohrfolgeAnschlussLeitung);
            SetRohrfolge(FallLeitungen, SelectedRohrfolgeFallLeitung);
            SetRohrfolge(SammelUndGrundLeitungen, SelectedRohrfolgeSammelGrundLeitung);
            // Without a chosen pre-wall system, the stored id is left unchanged and the component
            // options are not saved.
            if (SelectedVorwandSystem != null)
            {
                _bauteilEigenschaftenOptionenViewModel.Model.VorwandSystemId = SelectedVorwandSystem.Key;
                _bauteilEigenschaftenOptionenViewModel.SaveModel();
            }
        }

        private void SetRohrfolge(IEnumerable<TeilstreckenTyp> teilstreckenTypen, IProduktfolge rohrfolge)
        {
            foreach (var teilstreckenTyp in teilstreckenTypen)
            {
                foreach (var medium in DefaultAbwasserTeilstreckenOptions.FreispiegelMedien)
                {
                    // This makes one write per type and medium. A group of two types with, for
                    // example, three gravity-drainage media gives six writes of the same Id.
                    _aktiveRohrfolgenRepository.SetAktiveRohrFolgeId(teilstreckenTyp, medium, rohrfolge.Id);
                }
            }
        }

        public List<IProduktfolge> GetAvailableRohrfolgen(TeilstreckenTyp teilstreckenTyp)
        {
            // Only series for waste water are listed, and ToList materialises the provider's
            // sequence once into the list the page keeps.
            return _rohrfolgeProvider.GetRohrfolgen(teilstreckenTyp, Medium.Schmutzwasser).ToList();
        }
    }
}
