/*
 * Wraps a simultaneity view model as a selectable item. It compares the item with the default of
 * its parent editor panel to mark the standard entry in its display text.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels
{
    using System;
    using Talrovel.Common.UiServices.ViewModels.Repository;
    using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
    using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

    public class GleichzeitigkeitAuswahlItem : AuswahlItem<GleichzeitigkeitViewModel>
    {
        public GleichzeitigkeitViewModel GleichzeitigkeitOptionen { get; set; }

        public string DescriptionDisplayText
        {
            get { return GleichzeitigkeitOptionen.DescriptionDisplayText; }
        }

        /// <summary>
        /// Reads the wrapped view model's own flag, unlike IstDefaultGleichzeitigkeit, which
        /// compares against the parent's current default.
        /// </summary>
        public bool IstVorgegebeneGleichzeitigkeit
        {
            get
            {
                return GleichzeitigkeitOptionen.IstStandardGleichzeitigkeit;
            }
        }

        public GleichzeitigkeitAuswahlItem(GleichzeitigkeitViewModel gleichzeitigkeit, GleichzeitigkeitsOptionenEditorPanelViewModel parentOptionenEditorPanelViewModel) : base(
            gleichzeitigkeit)
        {
            _parentOptionenEditorPanelViewModel = parentOptionenEditorPanelViewModel;
            GleichzeitigkeitOptionen = gleichzeitigkeit;
        }

        public bool IstDefaultGleichzeitigkeit
        {
            get
            {
                // Without a parent panel, no item counts as the default.
                if (_parentOptionenEditorPanelViewModel == null)
                {
                    return false;
                }
                // Items match by AbflusskennzahlId, so two different view models with the same id
                // both count as the default.
                return GleichzeitigkeitOptionen.AbflusskennzahlId ==
                           _parentOptionenEditorPanelViewModel.DefaultGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId;
            }
        }

        private readonly GleichzeitigkeitsOptionenEditorPanelViewModel _parentOptionenEditorPanelViewModel;

        #region Overrides of Object

        public override String ToString()
        {
            // The text is the wrapped item's ToString plus its description, e.g. "X, Y". The
            // default item also gets the localized standard label appended in parentheses.
            if (!IstDefaultGleichzeitigkeit)
            {
                return GleichzeitigkeitOptionen?.ToString() + ", " + GleichzeitigkeitOptionen.DescriptionDisplayText;
            }
            return GleichzeitigkeitOptionen?.ToString() + ", " + GleichzeitigkeitOptionen.DescriptionDisplayText + " (" + Resources.GleichzeitigkeitAuswahlItem_Standard + ")";
        }

        #endregion
    }
}
