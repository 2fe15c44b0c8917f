/*
 * Works out whether a pressure drainage flow path can start up. The realizable start-up flow,
 * which is Qr scaled by the square root of start-up pressure over available pressure, must be
 * strictly greater than 1.2 times a minimum flow. That minimum flow comes from the pipe's inner
 * diameter and the way the drop pipe is fed. The feed type is found from the drop pipe's incoming
 * sections, each of which is classified by its drawn bend counts and its branch angle.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
   public static class AnlaufDruckCalculator
   {
      /// <summary>
      /// Returns true only when the realizable flow strictly exceeds the threshold, so equal values
      /// fail.
      /// </summary>
      internal static bool IstAnlaufBedingungErfüllt(IDruckentwässerungsFließweg fließweg,Volumenstrom volumenstromQr,Volumenstrom mindestVolumenstromPlus20Prozent)
      {
         var aktuellerVolumenstrom=BerechneRealisierbarenAnlaufVolumenstrom(fließweg,volumenstromQr);
         
         if (aktuellerVolumenstrom>mindestVolumenstromPlus20Prozent) // Anlaufbedingung erfüllt
            return true;
         
         return false;
      }


      internal static Volumenstrom BerechneMindestVolumenstromPlus20Prozent(IRohr rohr,  FallleitungsEinleitungsTyp einleitungsTyp)
      {
         var qa = BerechneMindestVolumenstrom(rohr, einleitungsTyp);
         
         // Example: a minimum flow of 5.49 l/s gives a threshold of 6.59 l/s.
         return qa*1.2; // dazu 20%
      }
      
      public static Volumenstrom BerechneMindestVolumenstrom(Teilstrecke fallleitungOderVerzug)
      {
         var einleitungsTyp = BestimmeEinleitungsTypVonFallleitung(fallleitungOderVerzug);
         return BerechneMindestVolumenstrom(fallleitungOderVerzug.Rohr, einleitungsTyp);
      }

      internal static Volumenstrom BerechneMindestVolumenstrom(IRohr rohr,  FallleitungsEinleitungsTyp einleitungsTyp)
      {
         // Every formula below takes the diameter in millimetres.
         var di = rohr.Innendurchmesser.InMilliMeter;

         switch (einleitungsTyp)
         {
            case FallleitungsEinleitungsTyp.Direkt :
               // Direct feed has no minimum, so any positive realizable flow passes.
               return Volumenstrom.Zero;
            case FallleitungsEinleitungsTyp.HalbRund :
               return Volumenstrom.FromLtrProSek(0.224 * Math.Exp(0.0287 * di));
            case FallleitungsEinleitungsTyp.Rund :
               // Example: di = 100 mm gives 0.8546 * e^1.86, which is about 5.49 l/s.
               return Volumenstrom.FromLtrProSek(0.8546 * Math.Exp(0.0186 * di));
            case FallleitungsEinleitungsTyp.Eckig :
               return Volumenstrom.FromLtrProSek(0.868 * Math.Exp(0.0188 * di));
            default :
               // Any enum value not handled above throws.
               throw new NotImplementedException(string.Format("{0}: '{1}' wird noch nicht unterstützt",nameof(BerechneMindestVolumenstrom),einleitungsTyp));
         }
      }
      
      private static Volumenstrom BerechneRealisierbarenAnlaufVolumenstrom(IDruckentwässerungsFließweg fließweg, Volumenstrom volumenstromQr)
      {
         // Example: a start-up pressure of 1 bar against 4 bar available gives sqrt(0.25) = 0.5,
         // so Qr = 2 l/s yields 1 l/s.
         var postivesQuotientAusDruckQuadrat = Math.Sqrt(fließweg.AnlaufDruck.Value / fließweg.VerfügbarerDruck.Value);

         var aktuellerVolumenstrom = volumenstromQr * postivesQuotientAusDruckQuadrat;
         return aktuellerVolumenstrom;
      }


      public static FallleitungsEinleitungsTyp BestimmeEinleitungsTypVonFallleitung(Teilstrecke fallleitung)
      {
         // The array is built once so that the emptiness check and the loop read the same
         // sequence.
         var eingehendeTeilstrecken = fallleitung.AuslegungsFall.EingehendeTeilstrecken.ToArray();

         if (!eingehendeTeilstrecken.Any())
            return FallleitungsEinleitungsTyp.Direkt;
         
         FallleitungsEinleitungsTyp? typ = null;
         foreach (var ts in eingehendeTeilstrecken)
         {
            // If any incoming section is itself a drop pipe or offset, the result is Direkt
            // straight away, without looking at the other sections.
            if (ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
              return FallleitungsEinleitungsTyp.Direkt;  // eingehend ist bereits eine Fallleitung
            
            var typVonEingehend = BestimmeEinleitungsTyp(ts);
            // Keeps the type with the highest underlying enum value among all incoming sections.
            if (typ == null || (int)typVonEingehend > (int)typ)
               typ = typVonEingehend;
         }

         // The array is non-empty here, so the loop has set typ at least once.
         return typ!.Value; 
      }

      private static FallleitungsEinleitungsTyp BestimmeEinleitungsTyp(Teilstrecke eingehend)
      {
         // There may be no output segment in the design flow direction, and then only the drawn
         // bends count.
         var ausgang = eingehend.TryGetAusgangsSegment(eingehend.AuslegungsFließrichtung);
         Winkel? abzweigWinkelZuEingehend = null;
         
         if (ausgang!=null)
         {
            // The component may report no branch angle for this segment, and the value then stays
            // null.
            abzweigWinkelZuEingehend = ausgang.ParentBauteil.TryGetAbzweigWinkel(ausgang);
         }

         var anzahl90Grad = eingehend.Merkmale.GezeichneteAnzahlWinkel90Grad;
         var otherWinkel = 0;
         
         if (abzweigWinkelZuEingehend.HasValue)
         {
            // A branch angle of roughly 90° counts like a drawn 90° bend, and one of roughly 0° is
            // ignored.
            if (abzweigWinkelZuEingehend.Value.IstUngefährGleich(Winkel.RechterWinkel))
               anzahl90Grad++;
            else if (!abzweigWinkelZuEingehend.Value.IstUngefährGleich(Winkel.Zero)) // für Bögen und Revisionsrohre
               otherWinkel++;
         }

         // Any 90° bend, drawn or from the branch, decides Eckig before the other angles are
         // checked.
         if (anzahl90Grad > 0)
            return FallleitungsEinleitungsTyp.Eckig;

         otherWinkel += eingehend.Merkmale.GezeichneteAnzahlWinkel15Grad +
                        eingehend.Merkmale.GezeichneteAnzahlWinkel30Grad +
                        eingehend.Merkmale.GezeichneteAnzahlWinkel45Grad +
                        eingehend.Merkmale.GezeichneteAnzahlWinkel70Grad;

         // Fallleitung sollte in den meisten Fällen nicht lang genug sein, so dass hier der defaultfall halbrund zurückkommt
         if (otherWinkel == 1 && eingehend.Länge >= AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenLängeDruckentwässerung)
            return FallleitungsEinleitungsTyp.HalbRund;

         // Two or more non-right angles give Rund, whatever the length.
         if (otherWinkel >= 2)
            return FallleitungsEinleitungsTyp.Rund;

         if (otherWinkel == 0)
            return FallleitungsEinleitungsTyp.Direkt;

         // What remains is exactly one non-right angle on a section shorter than the chamfer
         // limit.
         return FallleitungsEinleitungsTyp.Eckig;
      }
   }
}
