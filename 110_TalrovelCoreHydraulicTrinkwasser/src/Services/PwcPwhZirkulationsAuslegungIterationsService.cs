/*
 * Sizing iterations for drinking-water circulation, one for cold water (PWC) and one for hot water
 * (PWH), on the shared base ZirkulationsAuslegungIterationsServiceBasis. Each constructor hands
 * its rules to the base and builds the plant-finding rule from its supply medium, return medium
 * and circulation operating case. The overrides give the base the same three values, a default
 * specific circulation heat loss and the matching part of the dimensioning options. The generator
 * hook does nothing for cold water; for hot water it pre-sizes the thermo box and then sets its
 * count.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.ThermoBoxen;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
   /// <summary>
   /// Sizing iteration for cold drinking-water circulation; media and operating case must match
   /// those given to the plant-finding rule in the base call.
   /// </summary>
   public class PwcZirkulationsAuslegungIterationsService : ZirkulationsAuslegungIterationsServiceBasis
   {
      /// <summary>
      /// Every rule except the plant-finding rule goes to the base as received. The plant-finding
      /// rule is made here from the constants PWC, KaltwasserZirkulation and PwcZirkulation, which
      /// the three overrides below also return.
      /// </summary>
      public PwcZirkulationsAuslegungIterationsService(IMessageCollection messageCollection, ZirkulationsVerlusteBerechnungsRegelNachDin verlustleistungsBerechnung, ZirkulationsVolumenstromErmittlungsRegel volumenstromErmittlung, ZirkulationsNennweitenErmittlungsRegel zirkulationsNennweitenErmittlung,
         HydraulischerAbgleichRegel hydraulischerAbgleich, IExceptionHandler exceptionHandler, ZirkulationsRingleitungsVolumenstromVerteilungsRegel ringleitungsVolumenstromVerteilungsRegel, IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService, IDämmungsBerechnungsService dämmungsBerechnungsService, TemperaturVerlaufErmittlungsRegel temperaturVerlaufErmittlungsRegel) :
         base(messageCollection, new TrinkwasserZirkulationsAnlagenErmittlungsRegel(Medium.PWC, Medium.KaltwasserZirkulation, BetriebsFall.PwcZirkulation), verlustleistungsBerechnung, volumenstromErmittlung, zirkulationsNennweitenErmittlung, hydraulischerAbgleich, exceptionHandler, ringleitungsVolumenstromVerteilungsRegel, wärmeVerlusteBerechnungsService, dämmungsBerechnungsService, temperaturVerlaufErmittlungsRegel)
      {
      }

      /// <summary>
      /// Same value as the third argument of the plant-finding rule in the constructor.
      /// </summary>
      protected override BetriebsFall ZirkulationsBetriebsFall
      {
         get { return BetriebsFall.PwcZirkulation; }
      }

      /// <summary>
      /// Supply medium, the first argument of the plant-finding rule.
      /// </summary>
      protected override Medium VorlaufMedium
      {
         get { return Medium.PWC; }
      }

      /// <summary>
      /// Return medium, the second argument of the plant-finding rule.
      /// </summary>
      protected override Medium RücklaufMedium
      {
         get { return Medium.KaltwasserZirkulation; }
      }

      protected override double DefaultSpezifischerZirkulationsWärmeverlust
      {
         // Negative because cold-water circulation takes up heat rather than losing it.
         get { return -2.5; }
      }

      /// <summary>
      /// Selects the cold-water part of the options; the hot-water service reads
      /// PwhImZirkulationsDimensionierungsOptionen from the same object.
      /// </summary>
      protected override ZirkulationsDimensionierungsOptionen GetZirkulationsDimensionierungsOptionen(TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen)
      {
         return trinkwasserDimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen;
      }

      /// <summary>
      /// Cold-water circulation has no heat or cold generator to size here.
      /// </summary>
      protected override void LegeWärmeOderKälteErzeugerAus(ITrinkwasserZirkulationsAnlage zirkulationsAnlage) { }
   }

   /// <summary>
   /// Sizing iteration for hot drinking-water circulation, which also sizes the heating stations.
   /// </summary>
   public class PwhZirkulationsAuslegungIterationsService : ZirkulationsAuslegungIterationsServiceBasis
   {
      /// <summary>
      /// Used only by LegeWärmeOderKälteErzeugerAus, to set the default thermo box count.
      /// </summary>
      private readonly ThermoboxDefaultAnzahlErmittlungsRegel _thermoboxDefaultAnzahlErmittlungsRegel;
      /// <summary>
      /// Used only by LegeWärmeOderKälteErzeugerAus, to pre-size the thermo box.
      /// </summary>
      private readonly ThermoBoxVorAuslegungsService         _thermoBoxVorAuslegungsService;

      /// <summary>
      /// The base receives the same arguments as for cold water, but the plant-finding rule uses
      /// PWH, PWH_C and PwhZirkulation. The two thermo box dependencies are kept only in this
      /// class.
      /// </summary>
      public PwhZirkulationsAuslegungIterationsService(IMessageCollection messageCollection, ZirkulationsVerlusteBerechnungsRegelNachDin verlustleistungsBerechnung, ZirkulationsVolumenstromErmittlungsRegel volumenstromErmittlung, ZirkulationsNennweitenErmittlungsRegel zirkulationsNennweitenErmittlung, HydraulischerAbgleichRegel hydraulischerAbgleich, IExceptionHandler exceptionHandler, ZirkulationsRingleitungsVolumenstromVerteilungsRegel ringleitungsVolumenstromVerteilungsRegel, IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService, IDämmungsBerechnungsService dämmungsBerechnungsService,
         ThermoboxDefaultAnzahlErmittlungsRegel thermoboxDefaultAnzahlErmittlungsRegel, ThermoBoxVorAuslegungsService thermoBoxVorAuslegungsService, TemperaturVerlaufErmittlungsRegel temperaturVerlaufErmittlungsRegel) :
         base(messageCollection, new TrinkwasserZirkulationsAnlagenErmittlungsRegel(Medium.PWH, Medium.PWH_C, BetriebsFall.PwhZirkulation), verlustleistungsBerechnung, volumenstromErmittlung, zirkulationsNennweitenErmittlung, hydraulischerAbgleich, exceptionHandler, ringleitungsVolumenstromVerteilungsRegel, wärmeVerlusteBerechnungsService, dämmungsBerechnungsService, temperaturVerlaufErmittlungsRegel)
      {
         _thermoboxDefaultAnzahlErmittlungsRegel = thermoboxDefaultAnzahlErmittlungsRegel;
         _thermoBoxVorAuslegungsService = thermoBoxVorAuslegungsService;
      }

      /// <summary>
      /// Same value as the third argument of the plant-finding rule in the constructor.
      /// </summary>
      protected override BetriebsFall ZirkulationsBetriebsFall
      {
         get { return BetriebsFall.PwhZirkulation; }
      }

      /// <summary>
      /// Supply medium, the first argument of the plant-finding rule.
      /// </summary>
      protected override Medium VorlaufMedium
      {
         get { return Medium.PWH; }
      }

      /// <summary>
      /// Return medium, the second argument of the plant-finding rule.
      /// </summary>
      protected override Medium RücklaufMedium
      {
         get { return Medium.PWH_C; }
      }

      protected override double DefaultSpezifischerZirkulationsWärmeverlust
      {
         // Positive: hot-water circulation loses heat to its surroundings.
         get { return 10.0D; }
      }

      /// <summary>
      /// Selects the hot-water part of the options, the counterpart of
      /// PwcImZirkulationsDimensionierungsOptionen.
      /// </summary>
      protected override ZirkulationsDimensionierungsOptionen GetZirkulationsDimensionierungsOptionen(TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen)
      {
         return trinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen;
      }

      /// <summary>
      /// Sizes the thermo box from draw-off and circulation first, then sets its default count; the
      /// count rule relies on the pre-sized box.
      /// </summary>
      protected override void LegeWärmeOderKälteErzeugerAus(ITrinkwasserZirkulationsAnlage zirkulationsAnlage)
      {
         _thermoBoxVorAuslegungsService.ErmittleThermoBoxAnhandEntnahmeUndZirkulation(zirkulationsAnlage);
         // The count rule writes its messages into the MessageCollection held by the base.
         _thermoboxDefaultAnzahlErmittlungsRegel.Execute(zirkulationsAnlage, MessageCollection);
      }
   }
}
