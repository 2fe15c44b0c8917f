/*
 * Builds the data behind an outlet fitting's characteristic chart. The constructor samples the
 * flow curve from zero pressure upward in 1 hPa steps and sizes both axes. It then derives marker
 * points, horizontal pressure lines, a band between rest and flow pressure, label anchors and the
 * picture position. Every flow value goes through BerechneVe, which caps it at an optional flow
 * limiter, and then through GetVeAsChartValue for the display unit. The closing helper calls read
 * the axis maxima and the marker lists, so they depend on the order in which the constructor runs
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
   public class ArmaturenKennlinieViewModel: INotifyPropertyChanged
   {
      /// <summary>
      /// Starts as true, so the picture shows as soon as an image is present, until the view turns
      /// it off.
      /// </summary>
      private bool _isProduktbildVisible = true;
      public ArmaturenKennlinieViewModel (
         Druck maximalAnzuzeigenderDruck,
         Medium? medium,
         Druck mindestVersorgungsdruck,
         DruckVerlust? druckverlustAusGeodätischerHöhe,
         Druck? fließdruck,
         Druck mindestFließdruck,
         Druck? maximalerRuheDruck,
         Volumenstrom? durchflussMengenBegrenzung,
         Volumenstrom obererDurchfluss,
         bool produktKennlinie,
         BitmapImage productImage = null,
         Druck? mindestFließdruckVr = null)
      {
         this.YAxisProperties = new ChartAxisProperties
         {
            Minimum = 0,
            Maximum = maximalAnzuzeigenderDruck.GetGlobalValueInHPa()            
         };
         // Product curves keep the pressure axis on the left; all other charts draw it on the
         // right.
         YAxisHorizontalLocation = produktKennlinie ? AxisHorizontalLocation.Left : AxisHorizontalLocation.Right;
         DurchflussMengenBegrenzung = durchflussMengenBegrenzung;
         ProduktKennlinie = produktKennlinie;
         ProductImage = productImage;

         EntnahmeArmaturenDurchfluss = new List<ScatterDataPoint>();
         // The curve must reach the larger of the minimum supply pressure and the maximum rest
         // pressure, and at least the minimum flow pressure. For example, supply 4000 hPa, rest
         // 5000 hPa and flow 1000 hPa give 5000 hPa.
         var hoechsterDruckDerDargestelltWird = maximalerRuheDruck != null ? Math.Max(mindestVersorgungsdruck.InHPa, maximalerRuheDruck.Value.InHPa): mindestVersorgungsdruck.InHPa;
         if (mindestFließdruck.InHPa > hoechsterDruckDerDargestelltWird)
            hoechsterDruckDerDargestelltWird = mindestFließdruck.InHPa;

         Volumenstrom ve;
         // Samples in 1 hPa steps, stopping below the limit: a limit of 5000 hPa yields 5000
         // points, from 0 to 4999 hPa.
         for (double p = 0; p < hoechsterDruckDerDargestelltWird; p += 1)
         {
            ve = BerechneVe(obererDurchfluss, p, durchflussMengenBegrenzung);
            var point = new ScatterDataPoint
            {
               XValue = GetVeAsChartValue(ve),
               YValue = Druck.FromHPa(p).GetGlobalValueInHPa()
            };
            EntnahmeArmaturenDurchfluss.Add(point);
         }

         // The X axis ends at the flow reached at the minimum supply pressure, capped by the
         // limiter. Samples above that pressure can therefore lie beyond the axis maximum.
         ve = BerechneVe(obererDurchfluss, mindestVersorgungsdruck.InHPa, durchflussMengenBegrenzung);
         this.XAxisPropertiesKennlinie = new ChartAxisProperties
         {
            Minimum = 0,
            Maximum = GetVeAsChartValue(ve)
         };

         // MaximalerDurchfluss reads XAxisPropertiesKennlinie, so the step can only be computed
         // after the axis has been assigned.
         XAxisMajorStep = ComputeIntervalWidth(MaximalerDurchfluss);
         // Stays null when no medium is given, so the view can tell "unknown" apart from cold
         // water.
         IstWarmwasser = medium.HasValue ? medium.Value == Medium.Warmwasser : (bool?)null;
         if (druckverlustAusGeodätischerHöhe != null)
         {
            // The rest pressure marker sits at the supply pressure minus the geodetic loss.
            // Without a loss, RuhedruckSchnittpunkt stays null and no band is drawn.
            ve = BerechneVe(obererDurchfluss, (mindestVersorgungsdruck - druckverlustAusGeodätischerHöhe.Value).InHPa, durchflussMengenBegrenzung);
            RuhedruckSchnittpunkt = new List<NamedScatterDataPoint>
            {
               new NamedScatterDataPoint
               {
                  XValue = GetVeAsChartValue(ve),
                  YValue = (mindestVersorgungsdruck - druckverlustAusGeodätischerHöhe.Value).GetGlobalValueInHPa(),
                  Name = Resources.ArmaturenKennlinie_Ruhedruck + ": "
               }
            };
         }
         if (fließdruck != null)
         {
            ve = BerechneVe(obererDurchfluss, fließdruck.Value.InHPa, durchflussMengenBegrenzung);
            FließdruckSchnittpunkt = new List<NamedScatterDataPoint>
            {
               new NamedScatterDataPoint
               {
                  XValue = GetVeAsChartValue(ve),
                  YValue = fließdruck.Value.GetGlobalValueInHPa(),
                  Name = Resources.ArmaturenKennlinie_Fließdruck + ": "
               }
            };
         }

         // Falls back to the fitting's own minimum flow pressure when no separate value for the Vr
         // point is passed.
         var vrMindestfließdruck = mindestFließdruckVr ?? mindestFließdruck;
         // The Vr point lies midway between 3000 hPa and that minimum flow pressure: with 1000 hPa
         // it sits at (3000 + 1000) / 2 = 2000 hPa.
         var vrDruck = (Druck.FromHPa(3000)+ vrMindestfließdruck)/2;
         ve = BerechneVe(obererDurchfluss, vrDruck.InHPa, durchflussMengenBegrenzung);
         VrDruckSchnittpunkt = new List<NamedScatterDataPoint>
         {
            new NamedScatterDataPoint
            {
               XValue = GetVeAsChartValue(ve),
               YValue = vrDruck.GetGlobalValueInHPa(),
               Name = Resources.ArmaturenKennlinie_Druck_bei_Vr_Wert + ": "
            }
         };


         // The two line helpers span MaximalerDurchfluss, so they need the X axis set first.
         // BerechneBeschriftungsPunkte reads both lines, and
         // BerechneBereichZwischenRuheUndFließdruck reads the markers built above.
         BerechneMindestfließdruckGerade(mindestFließdruck);
         BerechneMaximalenRuhedruckGerade(maximalerRuheDruck);
         BerechneBereichZwischenRuheUndFließdruck();
         BerechneBeschriftungsPunkte();
         BerechneProduktbildPosition();
      }

      /// <summary>
      /// Chooses a 1-2-5 step from the first decade band that holds the value. For example, 12
      /// exceeds every band up to factor 0.1, then fails 8 but fits 16 at factor 1, giving a step
      /// of 2; 30 gives 5.
      /// </summary>
      private double ComputeIntervalWidth(double maxValue)
      {
         for (double factor = 0.0001; factor < 1000; factor *= 10)
         {
            if (maxValue <= 8 * factor)
            {
               return 1 * factor;
            }
            if (maxValue <= 16 * factor)
            {
               return 2 * factor;
            }
            if (maxValue <= 40 * factor)
            {
               return 5 * factor;
            }
         }

         // Reached only when the value is larger than every band tested, in which case it splits
         // the range into five steps.
         return maxValue / 5;
      }

      public ChartAxisProperties XAxisPropertiesKennlinie { get; }

      public ChartAxisProperties YAxisProperties { get; }
      public AxisHorizontalLocation YAxisHorizontalLocation { get; set; }

      public Volumenstrom? DurchflussMengenBegrenzung { get; }
      public bool ProduktKennlinie { get; }
      /// <summary>
      /// Empty when no limiter is set; otherwise the limiter is shown in the user's l/min unit,
      /// whatever unit the curve itself uses.
      /// </summary>
      public string DmbText
      {
         get
         {
            if (!DurchflussMengenBegrenzung.HasValue)
            {
               return "";
            }

            return $"{DurchflussMengenBegrenzung.Value.GetGlobalValueInLmin()}";
         }
      }
      
      public ScatterDataPoint BeschriftungsPunktMindestFließdruck { get; private set; }

      public ScatterDataPoint BeschriftungsPunktMaximalerRuhedruck { get; private set; }      

      public List<ScatterDataPoint> BereichZwischenRuheUndFließdruck { get; private set; }

      public List<ScatterDataPoint> EntnahmeArmaturenDurchfluss { get; }

      public List<NamedScatterDataPoint> RuhedruckSchnittpunkt { get; set; }

      public List<NamedScatterDataPoint> FließdruckSchnittpunkt { get; }

      public List<NamedScatterDataPoint> VrDruckSchnittpunkt { get; set; }

      public List<ScatterDataPoint> MindestFließdruckGerade { get; private set; }

      public List<ScatterDataPoint> MaximalerRuhedruckGerade { get; private set; }      

      /// <summary>
      /// Adds 10% headroom beyond the curve's axis maximum; the horizontal lines and the band
      /// extend to this width.
      /// </summary>
      public double MaximalerDurchfluss => XAxisPropertiesKennlinie.Maximum*1.1;

      public double XAxisMajorStep { get; set; }

      public string YAchsenBeschriftung { get; } = string.Format(Resources.ArmaturenKennlinie_YAchse_Druck_in, DruckHPaGlobalizer.Global.Unit);

      public string DurchflussTitel => string.Format(Resources.ArmaturenKennlinie_EntnahmedurchflussTitel, DurchflussEinheit);
      /// <summary>
      /// Must match GetVeAsChartValue, which uses l/min for product curves and l/s otherwise, so
      /// that title and data agree.
      /// </summary>
      public string DurchflussEinheit => ProduktKennlinie ? VolumenstromLminGlobalizer.Global.Unit : VolumenstromLsGlobalizer.Global.Unit;

      public bool? IstWarmwasser { get; }
      
      public BitmapImage ProductImage { get; set; }
      public bool IsProduktbildVisible
      {
         // Reports false whenever there is no image, whatever value was set.
         get => _isProduktbildVisible && ProductImage != null;
         set
         {
            _isProduktbildVisible = value;
            OnPropertyChanged();
         }
      }

      /// <summary>
      /// The comparison is made in l/s, and any flow above the limiter is replaced by the limiter
      /// value itself. The curve therefore runs vertically at the limit for all higher pressures.
      /// </summary>
      private Volumenstrom BerechneVe(Volumenstrom obererDurchfluss, double pFlInHPa, Volumenstrom? durchflussMengenBegrenzung)
      {
         var ve = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(obererDurchfluss, Druck.FromHPa(pFlInHPa));
         if (durchflussMengenBegrenzung != null)
         {
            if (ve.InLtrProSek > durchflussMengenBegrenzung.Value.InLtrProSek)
            {
               ve = durchflussMengenBegrenzung.Value;
            }
         }

         return ve;
      }

      private double GetVeAsChartValue(Volumenstrom ve)
      {
         return ProduktKennlinie ? ve.GetGlobalValueInLmin() : ve.GetGlobalValueInLs();
      }
      
      /// <summary>
      /// Raises the top pressure so that the gap between it and the rest pressure (supply minus
      /// loss) is at least 10% of it. For example, supply 5000 hPa and loss 200 hPa give a ratio of
      /// 0.04, so the extra is (500 − 200) / 0.9 ≈ 333 hPa. The maximum becomes about 5333 hPa,
      /// with rest pressure at 4800 hPa, exactly 90% of it.
      /// </summary>
      public static Druck BerechneMaximalAnzuzeigendenDruck(Druck mindestVersorgungsdruck, DruckVerlust? druckverlustAusGeodätischerHöhe)
      {
         Verhältnis minVerh = Verhältnis.FromProzent(10);
         Druck maxDruck = mindestVersorgungsdruck;
         if (druckverlustAusGeodätischerHöhe != null)
         {
            Verhältnis aktVerhältnis = new Verhältnis(druckverlustAusGeodätischerHöhe.Value.InHPa / maxDruck.InHPa);
            if (aktVerhältnis < minVerh)
            {
               double zusatzDruckEbene = (minVerh.Value * mindestVersorgungsdruck.InHPa - druckverlustAusGeodätischerHöhe.Value.InHPa) / (1.0 - minVerh.Value);
               maxDruck = mindestVersorgungsdruck + Druck.FromHPa(zusatzDruckEbene);
            }
         }

         return maxDruck;
      }

      private void BerechneBereichZwischenRuheUndFließdruck()
      {
      
         // The band needs both markers; without either, BereichZwischenRuheUndFließdruck stays
         // null.
         if (FließdruckSchnittpunkt == null || RuhedruckSchnittpunkt == null)
         {
            return;
         }

         var p1 = new ScatterDataPoint {XValue = 0, YValue = RuhedruckSchnittpunkt.Single().YValue};
         var p2 = new ScatterDataPoint {XValue = MaximalerDurchfluss, YValue = p1.YValue};
         var p3 = new ScatterDataPoint {XValue = p1.XValue, YValue = FließdruckSchnittpunkt.Single().YValue};
         var p4 = new ScatterDataPoint {XValue = p2.XValue, YValue = p3.YValue};
         BereichZwischenRuheUndFließdruck = new List<ScatterDataPoint>();
         // The corners are added as p1, p2, p4, p3 so they trace the rectangle's outline instead
         // of crossing it diagonally.
         BereichZwischenRuheUndFließdruck.AddRange(new[] {p1, p2, p4, p3});
      }

      private void BerechneBeschriftungsPunkte()
      {
         var p1 = new ScatterDataPoint {XValue = 0};
         // The label sits at the left edge, 10% of the minimum flow pressure below its line: 1000
         // hPa puts it at 900 hPa.
         p1.YValue = MindestFließdruckGerade.Last().YValue - MindestFließdruckGerade.Last().YValue * 0.1;
         BeschriftungsPunktMindestFließdruck = p1;

         if (MaximalerRuhedruckGerade != null)
         {
            var p2 = new ScatterDataPoint {XValue = 0};
            // This offset also uses 10% of the minimum flow pressure, so with a minimum flow
            // pressure of 1000 hPa and a rest pressure of 5000 hPa the label lands at 4900 hPa.
            p2.YValue = MaximalerRuhedruckGerade.Last().YValue - MindestFließdruckGerade.Last().YValue * 0.1;
            BeschriftungsPunktMaximalerRuhedruck = p2;
         }
      }

      private void BerechneMindestfließdruckGerade(Druck mindestfließdruckEntnahmearmatur)
      {
         MindestFließdruckGerade = new List<ScatterDataPoint>();
         var mindestFluessdruckInHPa = mindestfließdruckEntnahmearmatur.GetGlobalValueInHPa();
         var p1 = new ScatterDataPoint {XValue = 0, YValue = mindestFluessdruckInHPa};
         var p2 = new ScatterDataPoint {XValue = MaximalerDurchfluss, YValue = mindestFluessdruckInHPa};
         MindestFließdruckGerade.AddRange(new[] { p1, p2 });
      }

      private void BerechneMaximalenRuhedruckGerade(Druck? maximalerRuheDruck)
      {
         // Without a maximum rest pressure the list stays null, and BerechneBeschriftungsPunkte
         // then leaves its label point unset.
         if (maximalerRuheDruck == null)
         {
            return;
         }

         MaximalerRuhedruckGerade = new List<ScatterDataPoint>();
         var maximalerRuhedruckInHPa = maximalerRuheDruck.Value.GetGlobalValueInHPa();
         var p1 = new ScatterDataPoint {XValue = 0, YValue = maximalerRuhedruckInHPa};
         var p2 = new ScatterDataPoint {XValue = MaximalerDurchfluss, YValue = maximalerRuhedruckInHPa};
         MaximalerRuhedruckGerade.AddRange(new[] {p1, p2});
      }

      #region INotifyPropertyChanged

      public event PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      #endregion INotifyPropertyChanged
      
      public double ProduktbildXPosition { get; set; }
      public double ProduktbildYPosition { get; set; }

      /// <summary>
      /// Anchors the picture at the curve axis maximum (without the 10% headroom), halfway up the
      /// pressure axis.
      /// </summary>
      private void BerechneProduktbildPosition()
      {
         ProduktbildXPosition = XAxisPropertiesKennlinie.Maximum;
         ProduktbildYPosition = YAxisProperties.Maximum / 2;
      }
   }
}
