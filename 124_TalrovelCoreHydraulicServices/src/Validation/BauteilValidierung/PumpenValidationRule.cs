using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung
{
    public class PumpenValidationRule
    {
        /// <summary>
        /// Returns null when the pump passes or has no physical product assigned, otherwise the
        /// first failing check; later checks are not run.
        /// </summary>
        public virtual TalrovelException ValidierePumpe(Pumpe pumpe)
        {
            var eingestelltesMerkmal = pumpe.Merkmale.EingestelltesPumpenProdukt;

            // Wenn kein reales Produkt zugeordnet ist muss nicht geprüft werden
            if (eingestelltesMerkmal.PhysicalPump == null)
            {
                return null;
            }

            var volumenstrom = pumpe.Volumenstrom.Value;
            // The pump pressure difference the system requires,
            // compared below against the curve's pressure at the required flow.
            var erforderlicheDruckdifferenz = pumpe.PumpenDruckdifferenz.Value;

            // In delta-p-constant mode the pump regulates up to its maximum curve, so the product's
            // highest level is checked, whatever level is currently set.
            if (eingestelltesMerkmal.PumpOperationMode == PumpOperationMode.DeltaPConstant)
            {
                var druckVerlust = pumpe.Produkt.MaxLevel.GetDruckVerlust(volumenstrom);
                // The pump fails when the required pressure difference exceeds what the chosen
                // level delivers at the required flow; equality passes.
                if (erforderlicheDruckdifferenz > druckVerlust)
                {
                    return new InvalidPumpeException(pumpe, DitaTextFactory.PumpenLeistungNichtAusreichend());
                }
            }
            else
            {
                var druckVerlust = eingestelltesMerkmal.CurrentLevel.GetDruckVerlust(volumenstrom);
                if (erforderlicheDruckdifferenz > druckVerlust)
                {
                    return new InvalidPumpeException(pumpe, DitaTextFactory.PumpenLeistungNichtAusreichend());
                }
            }

            // The working-range check runs only after the pressure check has passed, only on a
            // characteristic line and only when a current level is set; the flow is compared in
            // litres per hour.
            if (eingestelltesMerkmal.PumpOperationMode == PumpOperationMode.CharacteristicLine
                && eingestelltesMerkmal.CurrentLevel is IPumpLevel currentLevel
                && volumenstrom.InLtrProH > currentLevel.MaxVolumenstrom)
            {
                return new InvalidPumpeException(pumpe,
                    Messages.Contracts.DitaText.Create_Deprecated(
                        $"Pumpe außerhalb des Arbeitsbereiches. Benötigt: {volumenstrom.InLtrProH:0.00} l/h. Maximal: {currentLevel.MaxVolumenstrom:0.00} l/h (bei Einstellung '{eingestelltesMerkmal.PumpLevelId}').", "PumpeAusserhalbVonArbeitsbereich"));
            }
            return null;
        }
    }
}
