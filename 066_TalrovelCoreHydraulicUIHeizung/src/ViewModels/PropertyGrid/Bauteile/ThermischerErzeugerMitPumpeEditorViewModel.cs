/*
 * Extends the generator editor for a model that includes a pump, adding two read-only pump
 * results. Both results read through a private cast of Model and then the model's Pumpe, so they
 * require that model type and a pump instance.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class ThermischerErzeugerMitPumpeEditorViewModel : ThermischerErzeugerEditorViewModel
    {
        #region Properties

        /// <summary>
        /// The explicit cast runs on every read and throws InvalidCastException when the model is
        /// not a ThermischerErzeugerMitPumpe.
        /// </summary>
        private ThermischerErzeugerMitPumpe ThermischerErzeugerMitPumpe
        {
            get
            {
                return (ThermischerErzeugerMitPumpe)Model;
            }
        }

        #region Pumpendaten

        /// <summary>
        /// Read straight from the pump on each access; this editor never writes the value.
        /// </summary>
        [Display(Name = "ThermischerErzeugerMitPumpeEditorViewModel_Pumpendruckdifferenz", GroupName = "ThermischerErzeugerMitPumpeEditorViewModel_GroupName_Pumpendaten", ResourceType = typeof(Resources), Order = 100), IstErgebnisProperty()]
        public DruckVerlust? PumpenDruckdifferenz
        {
            get
            {
                return ThermischerErzeugerMitPumpe.Pumpe.PumpenDruckdifferenz;
            }
        }

        /// <summary>
        /// Like the pressure difference, this is read from the pump each time and has no setter.
        /// </summary>
        [Display(Name = "ThermischerErzeugerMitPumpeEditorViewModel_Pumpenvolumenstrom", GroupName = "ThermischerErzeugerMitPumpeEditorViewModel_GroupName_Pumpendaten", ResourceType = typeof(Resources), Order = 101), IstErgebnisProperty()]
        public Volumenstrom? VolumenstromInLtrProH
        {
            get
            {
                return ThermischerErzeugerMitPumpe.Pumpe.Volumenstrom;
            }
        }

        #endregion

        #endregion
    }
}
