/*
 * Builds one LeafViewModel per id in LabelingIds.SectionIds, in that order. Each id gets a section
 * Type chosen by its prefix and a display name from LabelingTypeTranslator. The editor appends
 * this array after the component entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Api.Hydraulic.Trade.Heating;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    internal static class SectionViewModelFactory
    {
        public static LeafViewModel[] GetSectionViewModels()
        {
            List<LeafViewModel> viewModels = new List<LeafViewModel>();

            foreach (string sectionId in LabelingIds.SectionIds)
            {
                string displayName = LabelingTypeTranslator.GetDisplayName4Type(sectionId);

                // The prefix checks run in order. The specific Abwasser.Teilstrecken prefixes must
                // therefore come before the general "Abwasser" branch, or those ids would get
                // GravityDrainageSection. For example, an id starting with
                // "Abwasser.Teilstrecken.VAC" reaches VacuumDrainageSection.
                if (sectionId.StartsWith("Trinkwasser"))
                {
                    viewModels.Add(new LeafViewModel(typeof(PotableWaterSection), sectionId, displayName));
                }
                else if (sectionId.StartsWith("Heizung"))
                {
                    viewModels.Add(new LeafViewModel(typeof(HeatingSection), sectionId, displayName));
                }
                else if (sectionId.StartsWith("Abwasser.Teilstrecken.RWDR") || sectionId.StartsWith("Abwasser.Teilstrecken.NEDR"))
                {
                    viewModels.Add(new LeafViewModel(typeof(PressureDrainageSection), sectionId, displayName));
                }
                else if (sectionId.StartsWith("Abwasser.Teilstrecken.VAC"))
                {
                    viewModels.Add(new LeafViewModel(typeof(VacuumDrainageSection), sectionId, displayName));
                }
                else if (sectionId.StartsWith("Abwasser"))
                {
                    viewModels.Add(new LeafViewModel(typeof(GravityDrainageSection), sectionId, displayName));
                }
                else
                {
                    // An id that matches no prefix fails the whole call, so adding an id to
                    // SectionIds without a branch here also breaks the editor constructor that
                    // calls this method.
                    throw new NotImplementedException("Unbekannte Beschriftungs-ID: '" + sectionId + "'");
                }
            }

            return viewModels.ToArray();
        }
    }
}
