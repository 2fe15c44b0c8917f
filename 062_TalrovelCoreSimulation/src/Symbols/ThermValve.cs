/*
 * Thermostatic valve whose Kv comes from the fitting's simulation characteristic for the current
 * Adjustment, read at the section's output temperature. Druckverlust turns that Kv and the section
 * flow into a pressure loss, and Messages warns when the loss exceeds PMax. Optimize searches the
 * adjustment range for the setting whose Kv at TempSoll lies closest to KvSoll. Save writes
 * TempSoll and the current Kv into the model.
 */
using System;
using System.Linq;
using Talrovel.Core.Simulation.Contracts.Model;
#region Usings

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Tools;

#endregion

namespace Talrovel.Core.Simulation.Symbols
{
   public class ThermValve : BaseValve
   {
      #region Constructor
      public ThermValve(Section section) : base(section) { }

      public ThermValve(Section section, thermvalve model) : base(section, model)
      {
         // The adjustment is set to the fitting's default; only the target temperature and the
         // type are read from the model here.
         Adjustment = Armatur.AuslegungsBereich.DefaultAdjustment;
         var maxadj = Armatur.Kennlinie.XMax;
         TempSoll = Temperatur.FromGradC(model.temp);
         Type = model.type;
      }

      #endregion Constructor

      #region Properties

      public IDrosselArmaturAutomatisch Armatur => (IDrosselArmaturAutomatisch)base.Armatur;

      public override DruckVerlust Druckverlust
      {
         get
         {
            // Pressure loss in hPa is 1000/(1000·Kv/Vs)²; for Kv 1 m³/h and 500 l/h this is
            // 1000·1/500 = 2, squared 4, giving 250 hPa. A Kv of zero with zero flow gives NaN,
            // which the next line maps to 0.
            double r = 1000 / Math.Pow(1000 * Kv.InM3ProH / Section.Vs.InLtrProH, 2);
            return DruckVerlust.FromHPa((Section.SimulationCore.DisableValves || double.IsNaN(r) || !Active ? 0 : r));
         }
      }

      public DatenReihe Kennlinie => Armatur.GetSimulationsKennlinie(Adjustment);

      public KvWert Kv => CalcKv(Section.OutputTemperature.InGradC);

      public override double MaxAdjustment => Armatur.AuslegungsBereich.MaxAdjustment;

      public override SimulationMessage[] Messages
      {
         get
         {
            var result = base.Messages;

            // The warning needs a nonzero PMax that is exceeded, and it is suppressed while the
            // boiler runs in Disinfect mode.
            if ((PMax != DruckVerlust.Zero) && (Druckverlust > PMax) && (Section.Boiler.Mode != SimulationMode.Disinfect))
            {
               result = result.Union(new[]
               {
                  new SimulationMessage(this, SimulationMessageType.Warning, string.Format(Simulation.Properties.Resources.ThermValve_Message_Pressure, DruckverlustHPaGlobalizer.Global.GetDisplayString(PMax), DruckverlustHPaGlobalizer.Global.GetDisplayString(Druckverlust)), "Circulation/Messages/ValveHighPressure.htm")
               }).ToArray();
            }
            return result;
         }
      }

      public override double MinAdjustment => Armatur.AuslegungsBereich.MinAdjustment;

      public Temperatur TempSoll { get; set; }

      public thermvalveType Type { get; private set; }

      #endregion

      #region Methods

      public override void Assign(BaseValve valve)
      {
         // Compares exact runtime types, so a subclass instance is rejected as well.
         if (valve.GetType() != GetType())
         {
            throw new Exception("Falscher Typ!");
         }

         base.Assign(valve);

         var thermvalve = (ThermValve)valve;

         TempSoll = thermvalve.TempSoll;
         Type = thermvalve.Type;
      }

      public void Optimize()
      {
         double deltaVS = Math.Abs(KvSoll.InM3ProH - CalcKv(Armatur.AuslegungsBereich.MinAdjustment, TempSoll).InM3ProH);

         double optimalAdjustment = Armatur.AuslegungsBereich.MinAdjustment;

         // Steps of 0.1 from the minimum to the maximum adjustment, each evaluated at TempSoll
         // rather than at the section's output temperature.
         for (double a = Armatur.AuslegungsBereich.MinAdjustment; a <= Armatur.AuslegungsBereich.MaxAdjustment; a += 0.1)
         {
            double deltaVS2 = Math.Abs(KvSoll.InM3ProH - CalcKv(a, TempSoll).InM3ProH);

            // A step becomes the choice when it beats the best distance so far or lies within 0.03
            // m³/h of KvSoll.
            if (Math.Abs(deltaVS2) < 0.03 || deltaVS2 < deltaVS)
            {
               deltaVS = deltaVS2;
               optimalAdjustment = a;
            }
         }

         Adjustment = optimalAdjustment;
      }

      public virtual thermvalve Save()
      {
         var model = Save<thermvalve>();

         model.temp = TempSoll.InGradC;
         // kv_ist is the Kv at the section's current output temperature, not at TempSoll.
         model.kv_ist = Kv.InM3ProH;

         return model;
      }

      public void SetDefaultAdjustment()
      {
         Adjustment = Armatur.AuslegungsBereich.DefaultAdjustment;
      }

      public override string ToString()
      {
         var txt = string.Format(Tools.ResourceStringConverter.Convert(Simulation.Properties.Resources.ThermValve_ToString),
                                 Id,
                                 UserText,
                                 Section.Id,
                                 TemperaturGlobalizer.Global.GetDisplayString(Section.Eingangstemperatur),
                                 Adjustment,
                                 KvWertM3HGlobalizer.Global.GetDisplayString(Kv),
                                 VolumenstromLhGlobalizer.Global.GetDisplayString(Section.Vs),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(Druckverlust));

         // Any tooltip messages for the section's boiler are appended to the text.
         var warning = this.GetTooltipMessages(Section.Boiler);

         if (warning != null)
         {
            txt += warning;
         }

         return txt;
      }

      /// <summary>
      /// Uses Kennlinie, that is, the characteristic for the current Adjustment.
      /// </summary>
      private KvWert CalcKv(double temp) =>
         CalcKv(Kennlinie, temp);

      private KvWert CalcKv(double adjustment, Temperatur temp) =>
         CalcKv(Armatur.GetSimulationsKennlinie(adjustment), temp.InGradC);

      /// <summary>
      /// Linear interpolation between neighbouring points: for (40, 2) and (60, 0.5) at 50 °C, the
      /// slope is -1.5/20 = -0.075, giving 10·-0.075 + 2 = 1.25 m³/h. Both bounds are inclusive, so
      /// a shared point uses the earlier segment. A temperature outside the points, or a list of
      /// fewer than two points, yields 1 m³/h.
      /// </summary>
      private KvWert CalcKv(DatenReihe kennlinie, double temp)
      {
         var points = kennlinie.WertePaare;

         for (int i = 0; i < points.Count - 1; i++)
         {
            if (temp >= points[i].X && temp <= points[i + 1].X)
            {
               double m = (points[i + 1].Y - points[i].Y) / (points[i + 1].X - points[i].X);
               return KvWert.FromM3ProH((temp - points[i].X) * m + points[i].Y);
            }
         }

         return KvWert.FromM3ProH(1);
      }

      #endregion
   }
}
