/*
 * Report model for the Materialauszug: the constructor stores its collaborators, picks the LV
 * grouping provider, creates default options and then selects the main grouping provider from
 * them. Refresh asks the factory for parts, groups them with the selected provider, fetches the
 * per-Teilstrecke list, regroups clones of the grouped parts with the LV provider, and finally has
 * the selected provider form the Gliederung numbers. Options must exist before
 * InitializeGruppierungsProvider runs, because the choice reads the Stückliste variable.
 */
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.Factories;
using Talrovel.Common.Partslist.Services;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Printing.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.Partslist.Report.ReportModels
{
    [ReportModelRegistration("Materialauszug", "Druckt den Materialauszug", ".DWG", 2, true)]
    public class PartsListReportModel : ReportModel
    {
        private readonly string _currencySymbol;
        private readonly GliederungsRepositoryGruppierungsProvider _lvGruppierungsProvider;
        private readonly IGruppierungsProvider[] _gruppierungsProvider;
        private readonly GetManufacturerData _getManufacturerData;
        private readonly IStückReportModelFactory _stückReportModelFactory;

        private IGruppierungsProvider _selectedGruppierungsProvider;

        public PartsListReportModel(
            IGruppierungsProvider[] gruppierungsProvider,
            GetManufacturerData getManufacturerData,
            IStückReportModelFactory stückReportModelFactory,
            IBasisDerMassen basisDerMassen,
            string currencySymbol)
        {
            BasisDerMassen = basisDerMassen;
            _gruppierungsProvider = gruppierungsProvider;
            _getManufacturerData = getManufacturerData;
            _stückReportModelFactory = stückReportModelFactory;
            _currencySymbol = currencySymbol;
            // The LV provider is the first GliederungsRepositoryGruppierungsProvider whose
            // DisplayName equals "LV"; when none is passed it stays null and Refresh yields an
            // empty LvStückliste.
            _lvGruppierungsProvider = gruppierungsProvider
                .OfType<GliederungsRepositoryGruppierungsProvider>()
                .FirstOrDefault(gp => gp.DisplayName == "LV");

            ReportBezeichnung = "Materialauszug";
            // Options must be set before the next call, which reads them to choose the grouping
            // provider.
            Optionen = PartsListReportOptions.CreateDefault();
            InitializeGruppierungsProvider();
        }

        public IEnumerable<IGruppierungsProvider> AvailableGruppierungsProvider { get; set; }
        public IBasisDerMassen BasisDerMassen { get; }
        public string CurrencySymbol => _currencySymbol;
        public List<GroupableStück> LvStückliste { get; private set; }
        /// <summary>
        /// Hides the base property with a typed view; the getter casts, so it throws
        /// InvalidCastException if base.Optionen holds another options type.
        /// </summary>
        public new PartsListReportOptions Optionen { get => (PartsListReportOptions)base.Optionen; set => base.Optionen = value; }

        public IGruppierungsProvider SelectedGruppierungsProvider
        {
            get => _selectedGruppierungsProvider;
            set
            {
                // PropertyChanged is raised only when the reference changes, so assigning the same
                // provider again is silent.
                if (_selectedGruppierungsProvider != value)
                {
                    _selectedGruppierungsProvider = value;
                    OnPropertyChanged(nameof(SelectedGruppierungsProvider));
                }
            }
        }
        public IEnumerable<GroupableStück> Stückliste { get; private set; }

        public IEnumerable<TeilstreckenBauteilReportModel> TeilstreckenStückliste { get; private set; }

        /// <summary>
        /// CallerMemberName fills in the calling member's name when none is passed.
        /// </summary>
        public new void OnPropertyChanged([CallerMemberName] string propertyName = null) => base.OnPropertyChanged(propertyName);

        public override void Refresh()
        {
            var stückReportModels = this._stückReportModelFactory.CreateStückReportModels();
            // ToArray runs the grouping once, so Stückliste can be enumerated repeatedly below
            // without regrouping.
            this.Stückliste = this.SelectedGruppierungsProvider.GruppiereStückliste(stückReportModels, this._getManufacturerData).ToArray();
            this.TeilstreckenStückliste = _stückReportModelFactory.CreateProTeilstreckeKumulierteStückReportModels();

            // The LV grouping works on clones of the grouped items rather than on the Stückliste
            // items themselves.
            var lvList = new List<GroupableStück>();
            foreach (var stück in Stückliste)
            {
                var clone = stück.Clone();
                lvList.Add(clone);
            }

            LvStückliste = _lvGruppierungsProvider?.GruppiereStückliste(lvList, _getManufacturerData).ToList()
                ?? Enumerable.Empty<GroupableStück>().ToList();

            // Numbering runs last, after the clones for the LV list have been taken.
            this.SelectedGruppierungsProvider.BildeGliederungsNummern(this.Stückliste);
        }

        protected void PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An empty property name tells binding listeners that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        public void InitializeGruppierungsProvider()
        {
            // OrderBy is deferred, so the provider array is re-sorted each time this sequence is
            // enumerated.
            AvailableGruppierungsProvider = _gruppierungsProvider.OrderBy(gp => gp.Priority);
            // SingleOrDefault throws if two top-level variables share this Id and yields null if
            // none does; null leaves isGroupedByDiscountGroup null, which falls through to the
            // HerstellerGruppierungsProvider, as does the default unchecked child.
            var stücklisteVariable = Optionen.Variables.SingleOrDefault(v => v.Id == "Stückliste");
            bool? isGroupedByDiscountGroup = stücklisteVariable?.ChildVariables.SingleOrDefault(v => v.Id == "NachRabattgruppenGruppiert")?.IsChecked;
            if (isGroupedByDiscountGroup == true)
            {
                // First throws InvalidOperationException if the array holds no provider of the
                // requested type.
                SelectedGruppierungsProvider = AvailableGruppierungsProvider.OfType<RabattgruppenGruppierungsProvider>().First();
            }
            else
            {
                SelectedGruppierungsProvider = AvailableGruppierungsProvider.OfType<HerstellerGruppierungsProvider>().First();
            }

            // Keeps the options flag in step with the provider just chosen.
            Optionen.IsDiscountGrouping = SelectedGruppierungsProvider is RabattgruppenGruppierungsProvider;
        }
    }
}
