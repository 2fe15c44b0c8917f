/*
 * Builds the minimum connection diameter picker for a drainage object on top of the shared editor
 * base. When a model is set, it copies a fixed list of standard diameters, adds the object's
 * current minimum connection diameter if the list lacks it, and sorts the result. A picker then
 * offers this list, shows the object's minimum connection diameter as its current value, and
 * writes the user's choice into the properties' fixed minimum diameter.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class EntwässerungsObjektEditorViewModel : EntwässerungsObjektEditorViewModelBase
    {
        /// <summary>
        /// StandardAblaufNennweiten
        /// </summary>
        private readonly IEnumerable<int?> _defaultAvailableNennweiten = new List<int?>
        {
            30,
            40,
            50,
            56,
            70,
            80,
            90,
            100,
            110,
            125,
            150,
            160,
            200,
            250,
            300,
            400
        };

        /// <summary>
        /// Mindestnennweite des Anschlusses
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AbwasserStopfenEditorViewModel_Nennweite), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 40)]
        public PickerViewModel<int?> MindestNennweite { get; set; }

        /// <inheritdoc />
        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Copies the default list for each model so that adding the object's own value never
            // changes the shared field.
            var availableNennweiten = new List<int?>(_defaultAvailableNennweiten);
            var mindestNennweite = EntwässerungsObjekt.MindestAnschlussNennweite;
            // Example: a current minimum of 63 is missing from the list, so it is added and Sort
            // places it between 56 and 70. A null minimum is also added, and the default comparer
            // for int? sorts it first.
            if (!availableNennweiten.Contains(mindestNennweite))
            {
                availableNennweiten.Add(mindestNennweite);
            }
            availableNennweiten.Sort();

            // The picker counts as holding a user value only while the fixed minimum diameter has
            // a value. Its current value is read from the object's minimum connection diameter,
            // not from that fixed value.
            MindestNennweite = new PickerViewModel<int?>(() => availableNennweiten, () => EntwässerungsObjekt.MindestAnschlussNennweite, value =>
            {
                EntwässerungsObjektMerkmale.FestgelegteMindestNennweite = value;
            }, () => EntwässerungsObjektMerkmale.FestgelegteMindestNennweite.HasValue);
        }
    }
}
