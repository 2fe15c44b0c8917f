/*
 * Heat meter editor that takes its maximum allowed pressure loss from the heating component
 * options.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class WärmeMengenZählerEditorViewModel : Fluid.ViewModels.PropertyGrid.Bauteile.ApparatBasisEditorViewModel
    {
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsBauteileOptionenViewModel> GetHeizungsBauteileOptionenFunc { get; set; }

        /// <summary>
        /// The options delegate is injected by the property grid and invoked on every read, so it
        /// must be set before this value is read.
        /// </summary>
        protected override DruckVerlust MaxDruckVerlustAusOptionen => GetHeizungsBauteileOptionenFunc().MaxDruckverlustWärmemengenzähler;
    }
}
