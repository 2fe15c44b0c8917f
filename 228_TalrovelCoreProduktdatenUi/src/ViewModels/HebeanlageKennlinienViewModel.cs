/*
 * Specialises the pump curve view model for one kind of chart. Its constructor passes every
 * argument to the base class and fixes the network curve flag to true. It then fills Pumpe from
 * the given product, builds the target and current operation points when asked, and takes the
 * Datanorm link from the physical pump. The two public methods fill the base class's first and
 * second flow limit lines with a fixed label and green colour, so callers only supply the flow
 * value.
 */
using System;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.TechnicalData.Pumpen;
using Telerik.Charting;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class HebeanlageKennlinienViewModel : PumpenkennlinienViewModel
    {

        /// <summary>
        /// Unlike the base constructor, this one has no showNetzkennlinie parameter and always
        /// passes true for it.
        /// </summary>
        public HebeanlageKennlinienViewModel(
            EingestelltesPumpenProdukt eingestelltesPumpenProdukt,
            IMaterialRepository materialRepository,
            bool showOperationPoint,
            Func<Volumenstrom, double> volumenstromFunc,
            Func<DruckVerlust, double> druckverlustFunc,
            string xAchsenbeschriftung,
            string yAchsenbeschriftung,
            string xAchsenToolTipEinheit,
            string yAchsenToolTipEinheit,
            DruckVerlust? statischerDruckVerlust) : base(
            eingestelltesPumpenProdukt,
            materialRepository,
            showOperationPoint,
            volumenstromFunc,
            druckverlustFunc,
            xAchsenbeschriftung,
            yAchsenbeschriftung,
            xAchsenToolTipEinheit,
            yAchsenToolTipEinheit,
            statischerDruckVerlust,
            true)
        {
            // Pumpe is set to a new instance and then filled by Assign. The operation points below
            // are read from this instance, not from the argument.
            Pumpe = new EingestelltesPumpenProdukt();
            Pumpe.Assign(eingestelltesPumpenProdukt);

            // When showOperationPoint is false, the points keep whatever the base constructor left
            // in them.
            if (showOperationPoint == true)
            {
                // X is the flow in litres per hour and Y is the head in centimetres. A missing
                // target point on the pump gives a null chart point.
                TargetOperationPoint = Pumpe.TargetOperationPoint == null
                    ? null
                    : new ScatterDataPoint
                    {
                        XValue = Pumpe.TargetOperationPoint.VolumenstromInLiterProH,
                        YValue = Pumpe.TargetOperationPoint.FörderHöheInCm
                    };

                CurrentOperationPoint = Pumpe.CurrentOperationPoint == null
                    ? null
                    : new PumpOperationPoint(
                        Pumpe.CurrentOperationPoint.VolumenstromInLiterProH,
                        Pumpe.CurrentOperationPoint.FörderHöheInCm);
            }

            // If there is no physical pump, the null-conditional access leaves DatanormLink null.
            DatanormLink = Pumpe.PhysicalPump?.DatanormLink;
        }

        public void SetzeMinVolumenstromGrenzlinie(Volumenstrom? volumenstrom)
        {
            // A null volumenstrom is stored unchanged. Only the value varies between calls,
            // because label and colour are fixed.
            SetzeVolumenstrom1Grenzlinie(volumenstrom, " 0,7 m/s", Colors.Green);
        }

        public void SetzeMaxVolumenstromGrenzlinie(Volumenstrom? volumenstrom)
        {
            SetzeVolumenstrom2Grenzlinie(volumenstrom, " 2,3 m/s", Colors.Green);
        }

    }
}
