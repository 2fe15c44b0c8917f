/*
 * Wraps an ArmaturenKennlinieViewModel for a draw-off fitting. It computes the highest pressure to
 * display, hands all values and the base Produktbild to the inner model, and forwards image
 * visibility to it.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class EntnahmeArmaturKennlinieViewModel : KennlinienViewModel
    {
        public ArmaturenKennlinieViewModel ArmaturenKennlinieViewModel { get; }

        public EntnahmeArmaturKennlinieViewModel(IMaterialRepository materialRepository, DatanormLink datanormLink, Druck mindestFließdruck, Volumenstrom obererDurchfluss, Druck mindestVersorgungsDruck, Volumenstrom? durchflussMengenBegrenzung, Druck? maximalerRuheDruck, DruckVerlust? druckverlustAusGeodätischerHöhe, Druck? fließdruck, Medium? medium, Druck? mindestFließdruckVr)
            : base(materialRepository, "", "", "", "", null)
        {
            DatanormLink = datanormLink;
            var druckBegrenzung = ArmaturenKennlinieViewModel.BerechneMaximalAnzuzeigendenDruck(mindestVersorgungsDruck, druckverlustAusGeodätischerHöhe);
            // The displayed pressure range is raised to at least 110% of the minimum flow
            // pressure. A minimum of 1000 hPa against a computed limit of 1050 hPa gives 1100 hPa.
            var mindestFließDruck110Prozent = mindestFließdruck * 1.1;

            if (mindestFließDruck110Prozent > druckBegrenzung)
            {
                druckBegrenzung = mindestFließDruck110Prozent;
            }
            ArmaturenKennlinieViewModel = new ArmaturenKennlinieViewModel(druckBegrenzung, medium, mindestVersorgungsDruck, druckverlustAusGeodätischerHöhe, fließdruck, mindestFließdruck, maximalerRuheDruck, durchflussMengenBegrenzung, obererDurchfluss, true, Produktbild, mindestFließdruckVr);
        }

        /// <summary>
        /// Both accessors forward to the inner model, so the two views of visibility cannot differ.
        /// </summary>
        public override bool IsProduktbildVisible { get => ArmaturenKennlinieViewModel.IsProduktbildVisible; set => ArmaturenKennlinieViewModel.IsProduktbildVisible = value; }
    }
}
