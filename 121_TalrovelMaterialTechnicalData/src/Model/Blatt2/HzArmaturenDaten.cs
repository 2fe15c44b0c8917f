/*
 * Groups one heating fitting system's products into nineteen separately named lists, one per
 * fitting category. Its Bezeichnung, inherited from SystemDaten, is what Blatt2Daten reports as
 * the system name.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
   /// <summary>
   /// None of the nineteen lists has an initializer, so each stays null until it is assigned. Code
   /// that walks every category must therefore check each list before enumerating it.
   /// </summary>
   public class HzArmaturenDaten : SystemDaten
   {
       /// <summary>
       /// Every category uses the same element type, HzArmaturDaten. What sets one category apart
       /// from another is the list property it sits in, together with the ArmaturenArt and
       /// ArmaturenType stored on that list.
       /// </summary>
       public HzArmaturList<HzArmaturDaten> ThermostatVentile { get; set; }

       public HzArmaturList<HzArmaturDaten> Rücklaufverschraubungen { get; set; }

       public HzArmaturList<HzArmaturDaten> Einrohrventile { get; set; }

       public HzArmaturList<HzArmaturDaten> Strangregulierventile { get; set; }

       public HzArmaturList<HzArmaturDaten> Differenzdruckregler { get; set; }

       public HzArmaturList<HzArmaturDaten> Überströmregler { get; set; }

       public HzArmaturList<HzArmaturDaten> Durchflussregler { get; set; }

       /// <summary>
       /// The three combined regulator categories starting here are separate lists. Items placed in
       /// one are not seen when another is read.
       /// </summary>
       public HzArmaturList<HzArmaturDaten> DifferenzdruckreglerMitDurchflussregler { get; set; }

       public HzArmaturList<HzArmaturDaten> DifferenzdruckreglerMitDurchflussbegrenzung { get; set; }

       public HzArmaturList<HzArmaturDaten> DifferenzdruckreglerUndDurchflussbegrenzer { get; set; }

       public HzArmaturList<HzArmaturDaten> Festwiderstände { get; set; }

       public HzArmaturList<HzArmaturDaten> DruckunabhängigeThermostatventileMitDurchflussregelung { get; set; }

       public HzArmaturList<HzArmaturDaten> RegelungsArmaturenMitAntrieb { get; set; }

       public HzArmaturList<HzArmaturDaten> DruckunabhängigeRegelventile { get; set; }

       public HzArmaturList<HzArmaturDaten> Rückschlagventile { get; set; }

       /// <summary>
       /// Both measuring categories, this one and Messeinrichtungen, are kept apart from the
       /// regulating valves.
       /// </summary>
       public HzArmaturList<HzArmaturDaten> Zähleinrichtungen { get; set; }

       public HzArmaturList<HzArmaturDaten> Messeinrichtungen { get; set; }

       public HzArmaturList<HzArmaturDaten> SechsWegeRegelungsarmaturen { get; set; }

       public HzArmaturList<HzArmaturDaten> Sicherheitsventile { get; set; }
   }
}
