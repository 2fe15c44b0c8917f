/*
 * Holds the state a pump curve chart binds to. The constructor copies the given pump product into
 * Pumpe via Assign. When operation points are requested, it turns the pump's target and current
 * points into chart points, using flow in litres per hour and head in centimetres. It also keeps
 * the axis accessor functions and the static pressure loss, which cannot change after
 * construction. Pumpe and both operation points raise OnPropertyChanged when set. The two flow
 * limit lines and the pressure loss line can only be changed through their three Setze methods.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.TechnicalData.Pumpen;
using Telerik.Charting;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    /// <summary>
    /// UI-Repräsentation zur Bearbeitung/Ansicht einer Pumpen-Kennlinie/-Typensticker.
    /// Bildet in manchen Fällen eine Schnittstelle zwischen der eigentlichen Datenstruktur
    /// (<see cref="EingestelltesPumpenProdukt"/> und den physikalischen Eigenschaften (<see cref="Pumpe"/>).
    /// </summary>
    public class PumpenkennlinienViewModel : KennlinienViewModel
    {
        /// <summary>
        /// Set once in the constructor. It is true unless a caller passes false.
        /// </summary>
        internal readonly bool ShowNetzkennlinie;
        private ScatterDataPoint _targetOperationPoint;
        private PumpOperationPoint _currentOperationPoint;
        private EingestelltesPumpenProdukt _pumpe;

        /// <summary>
        /// Get-only, so it is assigned only by the constructor and may be null.
        /// </summary>
        public DruckVerlust? StatischerDruckVerlust { get; }

        /// <summary>
        /// Null until the matching Setze method stores a value. A null argument is stored as null.
        /// </summary>
        public Volumenstrom? Volumenstrom1 { get; private set; }
        public Volumenstrom? Volumenstrom2 { get; private set; }
        public DruckVerlust? DruckVerlust { get; private set; }

        /// <summary>
        /// Returns 0 when no pressure loss line is set. For example, before
        /// SetzeDruckVerlustGrenzlinie is called, this gives 0 rather than null.
        /// </summary>
        public double DruckVerlustInHPa => DruckVerlust?.InHPa ?? 0;

        /// <summary>
        /// These placeholder labels stay until a Setze method replaces them. DruckVerlustLabel has
        /// no default and starts null.
        /// </summary>
        public string Volumenstrom1Label { get; private set; } = "Volumenstrom 1";
        public string Volumenstrom2Label { get; private set; } = "Volumenstrom 2";
        public string DruckVerlustLabel { get; private set; }

        public Color Volumenstrom1Color { get; private set; } = Colors.Green;
        public Color Volumenstrom2Color { get; private set; } = Colors.Green;
        /// <summary>
        /// Default is a black brush. SetzeDruckVerlustGrenzlinie replaces it with a new
        /// SolidColorBrush on each call, whereas the flow lines store a plain Color.
        /// </summary>
        public Brush DruckVerlustBrush { get; private set; } = new SolidColorBrush(Colors.Black);

        /// <summary>
        /// Colour, label and value are always written together. The parameter named brush is a
        /// Color, not a Brush.
        /// </summary>
        public void SetzeVolumenstrom1Grenzlinie(Volumenstrom? volumenstrom, string label, Color brush)
        {
            Volumenstrom1Color = brush;
            Volumenstrom1Label = label;
            Volumenstrom1 = volumenstrom;
        }

        public void SetzeVolumenstrom2Grenzlinie(Volumenstrom? volumenstrom, string label, Color brush)
        {
            Volumenstrom2Color = brush;
            Volumenstrom2Label = label;
            Volumenstrom2 = volumenstrom;
        }

        /// <summary>
        /// The given Color is wrapped in a new SolidColorBrush, because this line exposes a Brush
        /// rather than a Color.
        /// </summary>
        public void SetzeDruckVerlustGrenzlinie(DruckVerlust? druckVerlust, string label, Color brush)
        {
            DruckVerlustBrush = new SolidColorBrush(brush);
            DruckVerlustLabel = label;
            DruckVerlust = druckVerlust;
        }

        /// <summary>
        /// Only the repository and the four axis texts go to the base class. The flag, the static
        /// loss and both accessor functions are kept here.
        /// </summary>
        public PumpenkennlinienViewModel(
            EingestelltesPumpenProdukt eingestelltesPumpenProdukt,
            IMaterialRepository materialRepository,
            bool showOperationPoint,
            Func<Volumenstrom, double> volumenstromFunc,
            Func<DruckVerlust, double> druckverlustFunc,
            string xAchsenbeschriftung,
            string yAchsenbeschriftung,
            string xAchsenToolTipEinheit,
            string yAchsenToolTipEinheit,
            DruckVerlust? statischerDruckVerlust,
            bool showNetzkennlinie = true)
            : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit)
        {
            ShowNetzkennlinie = showNetzkennlinie;
            StatischerDruckVerlust = statischerDruckVerlust;

            // Both accessors are get-only and fixed here. The chart maps flow and pressure loss
            // values to doubles through them.
            VolumenstromFunc = volumenstromFunc;
            DruckverlustFunc = druckverlustFunc;

            Pumpe = new EingestelltesPumpenProdukt();
            // The operation points below are read from this filled instance, not from the
            // argument.
            Pumpe.Assign(eingestelltesPumpenProdukt);

            // When false, both points stay null.
            if (showOperationPoint == true)
            {
                TargetOperationPoint = Pumpe.TargetOperationPoint == null
                    ? null
                    : new ScatterDataPoint
                    {
                        XValue = Pumpe.TargetOperationPoint.VolumenstromInLiterProH,
                        YValue = Pumpe.TargetOperationPoint.FörderHöheInCm
                    };

                // A null current point on the pump leaves CurrentOperationPoint null. Otherwise
                // its flow and head become a PumpOperationPoint.
                CurrentOperationPoint = Pumpe.CurrentOperationPoint == null
                    ? null
                    : new PumpOperationPoint(
                        Pumpe.CurrentOperationPoint.VolumenstromInLiterProH,
                        Pumpe.CurrentOperationPoint.FörderHöheInCm);
            }

            // Null when the pump has no physical pump.
            DatanormLink = Pumpe.PhysicalPump?.DatanormLink;
        }

        /// <summary>
        /// Die eingestellte Pumpe, deren Kennlinie dargestellt wird.
        /// </summary>
        public EingestelltesPumpenProdukt Pumpe
        {
            get => _pumpe;
            set
            {
                // The change notification is raised on every set, even when the value is the same.
                _pumpe = value;
                OnPropertyChanged(nameof(Pumpe));
            }
        }


        /// <summary>
        /// Attribut zur Abbildung eines Betriebspunktes (für die Darstellung in der Kennlinie).
        /// <remarks>Hier wird der AUslegungspunkt hinterlegt.</remarks>
        /// </summary>
        public ScatterDataPoint TargetOperationPoint
        {
            get => _targetOperationPoint;
            set
            {
                // The chart is notified on every assignment, including the one made in the
                // constructor.
                _targetOperationPoint = value;
                OnPropertyChanged(nameof(TargetOperationPoint));
            }
        }

        /// <summary>
        ///  Attribut zur Abbildung eines Betriebspunktes (für die Darstellung in der
        ///  Kennlinie <see cref="PumpenkennlinienViewModel"/>).
        /// <remarks>Hier wird der systemabhängige Betriebspunkt hinterlegt.</remarks>
        /// </summary>
        public PumpOperationPoint CurrentOperationPoint
        {
            get => _currentOperationPoint;
            set
            {
                _currentOperationPoint = value;
                OnPropertyChanged(nameof(CurrentOperationPoint));
            }
        }

        /// <summary>
        ///     Beinhaltet Zuordnung der Volumenstrom-Accessoren die Datenhaltung (von Messages
        ///     an RadChart).
        /// </summary>
        public Func<Volumenstrom, double> VolumenstromFunc { get; }

        /// <summary>
        ///     Beinhaltet Zuordnung der Druckverlust-Accessoren die Datenhaltung (von Messages
        ///     an RadChart).
        /// </summary>
        public Func<DruckVerlust, double> DruckverlustFunc { get; }
    }
}
