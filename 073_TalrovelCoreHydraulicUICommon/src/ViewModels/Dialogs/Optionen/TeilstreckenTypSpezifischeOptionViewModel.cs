/*
 * Wraps one section-type option for display and gives it a sort key and a pipe sequence selection.
 * The constructor turns the medium's position in a fixed table and the section type's enum value
 * into SortId. RohrFolgeId is kept only here, not in the model. Changing it, or calling
 * ModelChanged, refreshes every binding so that derived texts such as RohrfolgenName are read
 * again.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Products;
using Talrovel.Ui.Wpf.ViewModels;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    public class TeilstreckenTypSpezifischeOptionViewModel : ViewModelBase, ITeilstreckenTypSpezifischeOptionViewModel
    {
        private readonly IProductData _productData;
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;

        public TeilstreckenTypSpezifischeOptionViewModel(ITeilstreckenTypSpezifischeOption model,
            IProductData productData,
            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper)
        {
            _productData = productData;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            Model = model;

            // The numeric value of the type-specific enum is used as the fine part of the sort
            // key. Types that are not heating, waste water or drinking water are rejected.
            int teilstreckenTypSortierId;
            if (Model.TeilstreckenTyp.IsHeizung())
            {
                teilstreckenTypSortierId = (int)Model.TeilstreckenTyp.AsHeizung();
            }
            else if (Model.TeilstreckenTyp.IsAbwasser())
            {
                teilstreckenTypSortierId = (int) Model.TeilstreckenTyp.AsAbwasser();
            }
            else if (Model.TeilstreckenTyp.IsTrinkwasser())
            {
                teilstreckenTypSortierId = (int) Model.TeilstreckenTyp.AsTrinkwasser();
            }
            else
            {
                throw new System.NotImplementedException($"'{nameof(TeilstreckenTypSpezifischeOptionViewModel)}': Teilstreckentyp '{Model.TeilstreckenTyp}' wird noch nicht unterstützt");
            }

            // Array.IndexOf returns -1 for a medium that is not in the table, which would put that
            // option before Heizwasser.
            var mediumSortierId = System.Array.IndexOf(MediumSortierReihenfolge, Model.Medium);
            // For example, Kaltwasser (index 2) with a type value of 5 gives 2 * 100 + 5 = 205.
            // The medium dominates the ordering as long as type values stay below 100.
            SortId = mediumSortierId * 100 + teilstreckenTypSortierId;
        }

        /// <summary>
        /// The order of this table decides the order in which the media are sorted. Adding or
        /// reordering entries shifts the SortId of every medium after the change.
        /// </summary>
        private static readonly Medium[] MediumSortierReihenfolge = new[]
        {
            Medium.Heizwasser,
            Medium.Heißreinwasser,
            Medium.Kaltwasser,
            Medium.Mischwasser,
            Medium.Brauchwasser,
            Medium.Niederschlagswasser,
            Medium.Regenwasser,
            Medium.SchichtungswasserA,
            Medium.SchichtungswasserB,
            Medium.SchichtungswasserC,
            Medium.SchichtungswasserD,
            Medium.Zirkulationswasser,
            Medium.Warmwasser,
            Medium.Luft,
            Medium.Grauwasser,
            Medium.Trappenfett,
            Medium.Trappenwasser,
            Medium.Schmutzabwasser,
            Medium.Schmutzwasser,
            Medium.Regenabwasser,
            Medium.Mischabwasser,
            Medium.Gas
        };

        public int SortId { get; set; }

        public string DämmungsBeschreibung
        {
            get
            {
                var d = Model.Dämmung;
                // Gives null when the model has no insulation, instead of throwing.
                return d?.GetDämmungsBeschreibung(_productData.ProduktfolgeProvider, Model.TeilstreckenTyp, false);
            }
        }

        public ITeilstreckenTypSpezifischeOption Model { get; }

        /// <summary>
        /// An empty property name tells WPF bindings that all properties of this object have
        /// changed.
        /// </summary>
        public void ModelChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        private string _rohrFolgeId;

        /// <summary>
        /// Changing the value refreshes all bindings, so RohrfolgenName reflects the new id
        /// straight away.
        /// </summary>
        public string RohrFolgeId
        {
            get => _rohrFolgeId;
            set
            {
                if (value != _rohrFolgeId)
                {
                    _rohrFolgeId = value;
                    ModelChanged();
                }
            }
        }

        /// <summary>
        /// Looks up the sequence group by the mapped symbol id on every read. It returns null when
        /// no sequence has this id, and SingleOrDefault throws if two sequences share it.
        /// </summary>
        public string RohrfolgenName
        {
            get
            {
                var produktfolgenGruppe =
                    _productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(_teilstreckenTypToBauteilIdMapper
                        .GetSymbolId(Model.TeilstreckenTyp, Model.Medium));
                return produktfolgenGruppe.Produktfolgen.SingleOrDefault(p=>p.Id == RohrFolgeId)?.Name;
            }
        }

        public override string ToString()
        {
            return $"{Model.Medium}-{Model.TeilstreckenTyp}, SortId={SortId}";
        }
    }
}
