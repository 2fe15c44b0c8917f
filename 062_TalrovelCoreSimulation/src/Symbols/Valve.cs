/*
 * Manually set valve whose Adjustment and KvSoll are tied through the fitting's Kv table, in which
 * each entry pairs a setting with a Kv. The constructor and OnAssignedCurrentParameter snap the
 * current pair to the table entry nearest the stored KvSoll, while the original parameter keeps an
 * interpolated setting. Druckverlust derives the pressure loss from KvSoll and the section flow,
 * and Messages adds an error when the loss passes PMax.
 */
namespace Talrovel.Core.Simulation.Symbols
{
   using Common.Domaintypes.Hydraulik;
   using Common.Domaintypes.Thermodynamik;
   using Common.DomainTypes.Globalization;
   using Common.Physics.Kennlinien;
   using System;
   using System.Linq;
   using Talrovel.Core.Simulation.Contracts.Model;
   using Talrovel.Core.Simulation.Extensions;
   using Talrovel.Core.Simulation.Flushing;
   using Talrovel.Core.Simulation.Messages;
   using Talrovel.Core.Simulation.Network;
   using Talrovel.Material.TechnicalData.HeizungsArmaturen;
   using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
   using Talrovel.Core.Simulation.Tools;

   public class Valve : BaseValve
   {
      public Valve(Section section) : base(section) { }

      public Valve(Section section, valve model) : base(section, model)
      {
         // The original setting is interpolated between table points. The current setting is
         // instead rounded to an existing entry, whose Kv then replaces KvSoll, so the current
         // pair matches one table row.
         this._originalParameter.Adjustment = this.GetInterpoliertenEinstellWertVonKvWert(this._originalParameter.KvSoll);
         this._currentParameter.Adjustment = this.GetEinstellWertVonKvWert(this._currentParameter.KvSoll);
         this._currentParameter.KvSoll = this.GetKvWertVonEinstellWert(this._currentParameter.Adjustment).InM3ProH;
      }

      #region Properties

      /// <summary>
      /// Zero flow, disabled valves or an inactive valve give 0, which also avoids dividing by
      /// zero; Kv 2 m³/h at 1000 l/h gives 1000/2² = 250 hPa.
      /// </summary>
      public override DruckVerlust Druckverlust => DruckVerlust.FromHPa((Section.SimulationCore.DisableValves || !Active || Section.Vs.InLtrProH == 0) ? 0 : (1000 / Math.Pow(1000 * KvSoll.InM3ProH / Section.Vs.InLtrProH, 2)));

      public override KvWert KvSoll
      {
         get { return KvWert.FromM3ProH(_currentParameter.KvSoll); }
         set
         {
            this._currentParameter.KvSoll = value.InM3ProH;
            // The given Kv is stored unchanged, and Adjustment moves to the setting of the entry
            // with the nearest Kv.
            this.Adjustment = this.GetEinstellWertVonKvWert(this._currentParameter.KvSoll);
         }
      }

      /// <summary>
      /// The limits come from the bounds of the characteristic, not from a design range as in the
      /// thermostatic valve.
      /// </summary>
      public override double MaxAdjustment => Armatur.Kennlinie.XMax;

      public override SimulationMessage[] Messages
      {
         get
         {
            var result = base.Messages;

            // A PMax of 0 turns the check off; PMax is held in hPa and compared with InHPa.
            if (_currentParameter.PMax != 0)
            {
               double currentDrucKverlust = Druckverlust.InHPa;

               if (currentDrucKverlust > _currentParameter.PMax)
               {
                  // With no boiler, Mode is null, which differs from Disinfect, so the error is
                  // still reported.
                  if (Section.Boiler?.Mode != SimulationMode.Disinfect)
                  {
                     result = result.Union(new[]
                     {
                        new SimulationMessage(this, SimulationMessageType.Error, string.Format(Simulation.Properties.Resources.Valve_Message_Pressure, DruckverlustHPaGlobalizer.Global.GetDisplayString(DruckVerlust.FromHPa(_currentParameter.PMax)), DruckverlustHPaGlobalizer.Global.GetDisplayString(Druckverlust)), "Circulation/Messages/ValveHighPressure.htm")
                     }).ToArray();
                  }
               }
            }

            return result;
         }
      }

      public override double MinAdjustment => Armatur.Kennlinie.XMin;

      /// <summary>
      /// Alternative Property um Pv einzustellen
      /// </summary>
      public double Pv
      {
         get => Adjustment;
         set
         {
            // With table settings 2 and 3, Pv 2.3 gives KvSoll the Kv of setting 2, and the KvSoll
            // setter then moves Adjustment to 2, unless another row has the same Kv.
            Adjustment = value;

            KvSoll = GetKvWertVonEinstellWert(Adjustment);
         }
      }

      protected IDrosselArmaturManuell Armatur => (IDrosselArmaturManuell)base.Armatur;

      #endregion

      #region Public methods

      public override void Assign(BaseValve valve)
      {
         // Requires the exact same runtime type, so subclasses are refused.
         if (valve.GetType() != this.GetType())
         {
            throw new Exception(Simulation.Properties.Resources.Valve_WrongType);
         }

         base.Assign(valve);
      }

      public valve Save() =>
         Save<valve>();

      public override string ToString()
      {
         var txt = string.Format(Tools.ResourceStringConverter.Convert(Simulation.Properties.Resources.Valve_ToString),
                                 Id,
                                 UserText,
                                 Section.Id,
                                 TemperaturGlobalizer.Global.GetDisplayString(Section.Eingangstemperatur),
                                 Adjustment,
                                 KvWertM3HGlobalizer.Global.GetDisplayString(KvSoll),
                                 VolumenstromLhGlobalizer.Global.GetDisplayString(Section.Vs),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(Druckverlust));

         var warning = this.GetTooltipMessages(Section.Boiler);

         if (warning != null)
         {
            txt += warning;
         }

         return txt;
      }

      internal double GetEinstellWertVonKvWert(double kvWert)
      {
         if (Armatur == null)
         {
            return 0;
         }

         // Picks the entry with the nearest Kv. OrderBy is stable, so ties go to the first entry
         // in table order. A setting with no numeric value counts as 0, and an empty table makes
         // First throw.
         return Armatur.KvWertKennlinie.Kennlinie.OrderBy(v => Math.Abs(v.Value.InM3ProH - kvWert)).ToArray().First().Key.TryGetEinstellungNumerisch() ?? 0;
      }

      internal double GetInterpoliertenEinstellWertVonKvWert(double kv)
      {
         if (Armatur == null)
         {
            return 0;
         }

         // X holds the numeric setting and Y holds the Kv, so the interpolation below runs from Kv
         // back to setting.
         var pointsXY = Armatur.KvWertKennlinie.Kennlinie.Select(keyValue => new WertePaar(keyValue.Key.TryGetEinstellungNumerisch() ?? 0, keyValue.Value.InM3ProH)).ToArray();

         for (int i = 0; i < pointsXY.Length - 1; i++)
         {
            // Both sides are rounded to two decimals, and a segment only matches where Kv rises
            // from i to i+1; for (1, 0.5) and (2, 1.0) with kv 0.8, m = 1/0.5 = 2 and the result
            // is 0.3·2 + 1 = 1.6, then clamped to XMin..XMax.
            if (Math.Round(kv, 2, MidpointRounding.AwayFromZero) >= Math.Round(pointsXY[i].Y, 2, MidpointRounding.AwayFromZero) && Math.Round(kv, 2, MidpointRounding.AwayFromZero) <= Math.Round(pointsXY[i + 1].Y, 2, MidpointRounding.AwayFromZero))
            {
               double m = (pointsXY[i + 1].X - pointsXY[i].X) / (pointsXY[i + 1].Y - pointsXY[i].Y);

               var val = ((kv - pointsXY[i].Y) * m) + pointsXY[i].X;
               if (val < Armatur.Kennlinie.XMin)
                  val = Armatur.Kennlinie.XMin;
               if (val > Armatur.Kennlinie.XMax)
                  val = Armatur.Kennlinie.XMax;

               return val;
            }
         }

         /* Falls der Vorgabewert außerhalb der Kennlinie liegt, Min/Max der Kennlinie zurückgeben. */
         double kvMin = 10000;
         double kvMax = 0;
         double einstellMin = 10000;
         double einstellMax = 0;
         foreach (WertePaar pair in pointsXY)
         {
            if (pair.Y < kvMin)
            {
               kvMin = pair.Y;
            }

            if (pair.Y > kvMax)
            {
               kvMax = pair.Y;
            }

            if (pair.X < einstellMin)
            {
               einstellMin = pair.X;
            }

            if (pair.X > einstellMax)
            {
               einstellMax = pair.X;
            }
         }

         // einstellMin is the smallest setting in the table, whichever row holds kvMin. A kv
         // inside the Kv span that matched no rising segment falls through to 0.
         if (kv < kvMin)
         {
            return einstellMin;
         }

         if (kv > kvMax)
         {
            return einstellMax;
         }

         return 0.0;
      }

      protected override void OnAdjustmentChange()
      {
         // Keeps KvSoll in step with Adjustment by taking the Kv of the row whose setting is
         // nearest.
         _currentParameter.KvSoll = GetKvWertVonEinstellWert(Adjustment).InM3ProH;
      }

      private KvWert GetKvWertVonEinstellWert(double einstellWert)
      {
         if (Armatur == null)
         {
            return KvWert.Zero;
         }

         // Picks the entry with the nearest numeric setting, with the same tie and empty-table
         // behaviour as GetEinstellWertVonKvWert; a missing fitting yields a Kv of zero.
         return Armatur.KvWertKennlinie.Kennlinie.OrderBy(v => Math.Abs((v.Key.TryGetEinstellungNumerisch() ?? 0) - einstellWert)).ToArray().First().Value;
      }
      protected override void OnAssignedCurrentParameter()
      {
         base.OnAssignedCurrentParameter();
         // Snaps the newly assigned pair to a table row in the same way as the constructor:
         // setting from the nearest Kv, then the Kv of that setting.
         _currentParameter.Adjustment = GetEinstellWertVonKvWert(_currentParameter.KvSoll);
         _currentParameter.KvSoll = GetKvWertVonEinstellWert(_currentParameter.Adjustment).InM3ProH;
      }
      #endregion
   }
}
