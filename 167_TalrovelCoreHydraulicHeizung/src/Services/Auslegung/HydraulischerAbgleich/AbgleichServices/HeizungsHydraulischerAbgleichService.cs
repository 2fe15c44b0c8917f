/*
 * Balances the hydraulics of heating networks, then sizes each network's pump and works out valve
 * authorities. For each network, earlier valve settings are cleared and the minimum pressure loss
 * of every flow path is summed. The section tree is then balanced bottom-up, so child sections
 * have their target and actual losses before their parent reads them. Within a section the least
 * favourable flow path is set first, its actual loss becomes the section target, and the other
 * paths' Kv targets are shifted by the change. The pump operating point is then taken from the
 * circuit with the highest loss.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.Ergebnis;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Physics;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fluid.Fließwege;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using HeizungsHydraulischeAbschnitt = Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt.HydraulischerAbschnitt;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
   /// <summary>
   /// Holds no per-run state of its own: every intermediate result is written onto the network,
   /// sections, flow paths and valves passed in, so calls on different networks only share the
   /// injected services.
   /// </summary>
   public class HeizungsHydraulischerAbgleichService
   {
      private readonly DifferenzdruckReglerProduktAuslegungsService _differenzdruckReglerProduktAuslegungsService;
      private readonly HeizungsKvSollBestimmungsService _heizungsKvSollBestimmungsService;
      private readonly PumpenProduktErmittlungsRegel _pumpenProduktErmittlungsRegel;
      private readonly RegulierVentilProduktAuslegungsService _regulierVentilProduktAuslegungsService;
      private readonly RücklaufverschraubungsAuslegungsService _rücklaufverschraubungsAuslegungsService;
      private readonly ThermoStationKvSollBestimmungsService _thermoStationKvSollBestimmungsService;
      /// <summary>
      /// Receives an error for each thermostat valve that has no target total pressure loss, and is
      /// also handed to the regulating valve service when products are chosen.
      /// </summary>
      private readonly IMessageCollection _messageCollection;
      private readonly VolumenstromReglerProduktAuslegungsService _volumenstromReglerProduktAuslegungsService;
      /// <summary>
      /// Null, so the strand parameter set built from it carries no maximum pressure loss, unlike
      /// the thermostat set, which is capped at 200 hPa.
      /// </summary>
      public static readonly DruckVerlust? MaximalerDruckverlustDifferenzDruckRegler = null;
      public static readonly DruckVerlust? MaximalerDruckverlustThermostatVentil = DruckVerlust.FromHPa(200.0);
      /// <summary>
      /// Both the strand and the thermostat parameter sets use 50 hPa as their minimum pressure
      /// loss.
      /// </summary>
      public static readonly DruckVerlust MinimalerDruckverlustDifferenzDruckRegler = DruckVerlust.FromHPa(50.0);
      public static readonly DruckVerlust MinimalerDruckverlustThermostatVentil = DruckVerlust.FromHPa(50.0);

      public HeizungsHydraulischerAbgleichService(PumpenProduktErmittlungsRegel pumpenProduktErmittlungsRegel,
                                                  RegulierVentilProduktAuslegungsService regulierVentilProduktAuslegungsService,
                                                  DifferenzdruckReglerProduktAuslegungsService differenzdruckReglerProduktAuslegungsService,
                                                  RücklaufverschraubungsAuslegungsService rücklaufverschraubungsAuslegungsService,
                                                  VolumenstromReglerProduktAuslegungsService volumenstromReglerProduktAuslegungsService,
                                                  HeizungsKvSollBestimmungsService heizungsKvSollBestimmungsService,
                                                  ThermoStationKvSollBestimmungsService thermoStationKvSollBestimmungsService,
                                                  IMessageCollection messageCollection)
      {
         _pumpenProduktErmittlungsRegel = pumpenProduktErmittlungsRegel;
         _regulierVentilProduktAuslegungsService = regulierVentilProduktAuslegungsService;
         _differenzdruckReglerProduktAuslegungsService = differenzdruckReglerProduktAuslegungsService;
         _rücklaufverschraubungsAuslegungsService = rücklaufverschraubungsAuslegungsService;
         _volumenstromReglerProduktAuslegungsService = volumenstromReglerProduktAuslegungsService;
         _heizungsKvSollBestimmungsService = heizungsKvSollBestimmungsService;
         _thermoStationKvSollBestimmungsService = thermoStationKvSollBestimmungsService;
         _messageCollection = messageCollection;
      }

      /// <summary>
      /// Mutates and returns the same HydraulischeAbschnittsErgebnisse object that the input result
      /// exposes, adding one entry per network. The three authority values per valve kind become
      /// two VentilParameter sets that are reused unchanged for every network.
      /// </summary>
      public HydraulischeAbschnittsErgebnisse BerechneHydraulischesAbgleichErgebnis(
         IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis,
         Verhältnis thVentilautorität,
         Verhältnis thVentilautoritätMin,
         Verhältnis thVentilautoritätMax,
         Verhältnis strangVentilautorität,
         Verhältnis strangVentilautoritätMin,
         Verhältnis strangVentilautoritätMax,
         bool sindRücklaufverschraubungenVoreinstellbar,
         bool sindUngünstigsteThVentile50HPa,
         IRohrfolgeErmittler rohrfolgeErmittler)
      {
         // Thermostat valves get the 50 hPa minimum and the 200 hPa maximum; the strand set built
         // next gets the 50 hPa minimum and no maximum.
         var thermostatVentilParameter = new VentilParameter(thVentilautorität, thVentilautoritätMin, thVentilautoritätMax, MinimalerDruckverlustThermostatVentil, MaximalerDruckverlustThermostatVentil);
         var differenzDruckReglerParameter = new VentilParameter(strangVentilautorität, strangVentilautoritätMin, strangVentilautoritätMax, MinimalerDruckverlustDifferenzDruckRegler, MaximalerDruckverlustDifferenzDruckRegler);

         var heizungsHydraulischeAbschnittsErgebnisse = heizungsAuslegungsErgebnis.HydraulischeAbschnittsErgebnisse;

         foreach (var thermischesVerteilsystem in heizungsAuslegungsErgebnis.ThermischeVerteilsysteme)
         {
            foreach (var hydraulischesNetz in thermischesVerteilsystem.HydraulischeNetze)
            {
               // Each network is balanced and given its pump and authorities before the next one
               // starts; the networks do not share intermediate values.
               var hydraulischeAbschnittsErgebnisse = this.ErmittleHydraulischeAbschnittsErgebnisse(hydraulischesNetz as HeizungsNetz,
                                                                                                    thermostatVentilParameter,
                                                                                                    differenzDruckReglerParameter,
                                                                                                    sindRücklaufverschraubungenVoreinstellbar,
                                                                                                    sindUngünstigsteThVentile50HPa,
                                                                                                    rohrfolgeErmittler);
               heizungsHydraulischeAbschnittsErgebnisse.AddAbgeglichenerHydraulischeAbschnitte(hydraulischesNetz, hydraulischeAbschnittsErgebnisse);
            }
         }
         return heizungsHydraulischeAbschnittsErgebnisse;
      }

      /// <summary>
      /// Runs the whole sequence for one network, and the order matters. Balancing must come first,
      /// because the pump operating point is derived from the pressure losses it leaves on the
      /// segments. Authorities are computed last, because they read actual Kv values and section
      /// losses that only exist after balancing.
      /// </summary>
      private IEnumerable<HydraulischesAbschnittsErgebnis> ErmittleHydraulischeAbschnittsErgebnisse(HeizungsNetz hydraulischesNetz,
                                                                                                    VentilParameter thermostatVentilParameter,
                                                                                                    VentilParameter differenzDruckReglerParameter,
                                                                                                    bool sindRücklaufverschraubungenVoreinstellbar,
                                                                                                    bool sindUngünstigsteThVentile50HPa,
                                                                                                    IRohrfolgeErmittler rohrfolgeErmittler)
      {
         var zirkulationsKreise = hydraulischesNetz.ZirkulationsKreise.ToArray();
         // Pumps are searched in the distinct segments of all circuits together, so a pump on a
         // segment shared by several circuits is found once rather than once per circuit.
         var pumpenTeilstreckenMap = PumpenProduktErmittlungsRegel.ErmittlePumpenInklusiveTeilstrecke(zirkulationsKreise.SelectMany(kreis => kreis.Teilstrecken).Distinct());
         // Zero pumps or more than one pump in the network is rejected; the exception is raised
         // with the first circuit's segments.
         if (pumpenTeilstreckenMap.Count != 1)
         {
            throw new FehlendesBauteilInTeilstreckenException("PUMPE", zirkulationsKreise[0].Teilstrecken, DitaTextFactory.GenauEinePumpeProHydraulischemKreis());
         }

         var pumpeInklusiveTeilstrecke = pumpenTeilstreckenMap.Single();
         var pumpe = pumpeInklusiveTeilstrecke.Key;
         var vorlaufTeilstrecke = pumpeInklusiveTeilstrecke.Value;
         // The design flow of the pump's segment becomes the flow part of the operating point set
         // further down.
         var volumenstrom = vorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom;

         var hydraulischeAbschnittsErgebnisse = this.GleicheHydraulischesNetzAb(hydraulischesNetz,
                                                                                thermostatVentilParameter,
                                                                                differenzDruckReglerParameter,
                                                                                sindRücklaufverschraubungenVoreinstellbar,
                                                                                sindUngünstigsteThVentile50HPa,
                                                                                rohrfolgeErmittler);

         // Takes the highest full pressure loss over all circuits, including the control
         // components, as the head the pump has to deliver. For example, circuits with 180 hPa and
         // 240 hPa give 240 hPa.
         var druckVerlustPumpe = BerechneDruckVerlustFürPumpeOhneNegativeRestdrücke(hydraulischesNetz);
         hydraulischesNetz.BetriebsPunkt = new BetriebsPunkt(volumenstrom.Value, druckVerlustPumpe);
         // The operating point is passed as a delegate, so the product selection reads whatever
         // value BetriebsPunkt holds when it calls it, not a copy taken now.
         this._pumpenProduktErmittlungsRegel.SetzeAmBestenPassendesProdukt(pumpe,
                                                                           vorlaufTeilstrecke,
                                                                           rohrfolgeErmittler,
                                                                           () => hydraulischesNetz.BetriebsPunkt,
                                                                           vorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid,
                                                                           false);
         _thermoStationKvSollBestimmungsService.BestimmeKvSollImHydraulischemAbschnitt(hydraulischesNetz);
         BestimmeVentilAutoritäten(hydraulischesNetz);

         return hydraulischeAbschnittsErgebnisse;
      }

      /// <summary>
      /// Computes the authority of each static regulating valve: its actual loss at the design
      /// flow, divided by the actual loss of the parent of the section that first contains it. For
      /// example, a valve losing 60 hPa in front of a 240 hPa total gets 25 %.
      /// </summary>
      private void BestimmeVentilAutoritäten(HeizungsNetz hydraulischesNetz)
      {
         var confReglerTsMap = new Dictionary<StatischesHeizungsRegulierVentil, Teilstrecke>();

         // The root comes first, followed by all its descendants, so every section of the tree is
         // visited once.
         var abschnitte = new[] { hydraulischesNetz.HydraulischerRootAbschnitt }.Concat(hydraulischesNetz.HydraulischerRootAbschnitt.GetFlattenChildren()).ToArray();
         foreach (var abschnitt in abschnitte)
         {
            foreach (var aflw in abschnitt.AbschnittsFließwege)
            {
               foreach (var ts in aflw.Teilstrecken)
               {
                  // A valve may be listed both as a component and as a built-in part of a segment,
                  // so both lists are merged and duplicates removed.
                  var confRegs = ts.Bauteile.OfType<StatischesHeizungsRegulierVentil>().Concat(ts.Einbauteile.OfType<StatischesHeizungsRegulierVentil>()).Distinct().ToArray();
                  foreach (var confReg in confRegs)
                  {
                     // When the same valve turns up again on another path or section, it is
                     // skipped: its reference total and its segment come from the first place it
                     // was found in this visiting order.
                     if (!confReglerTsMap.ContainsKey(confReg))
                     {
                        confReg.VentilautoritätsGesamtDruckVerlustIst = aflw.Abschnitt.GetParentDruckverlustIst();
                        confReglerTsMap.Add(confReg, ts);
                     }
                  }
               }
            }
         }
         // Only valves collected in the first pass are handled here, each exactly once.
         foreach (var confReg in confReglerTsMap.Keys)
         {
            if (confReg is IThermostatventil)
            {
               // A thermostat valve without a target total has no settable value, so an error
               // message is added and its authority is left untouched.
               if (!confReg.VentilautoritätsGesamtDruckVerlustSoll.HasValue)
               {
                  var innerException = new InvalidBauteilException(confReg, DitaTextFactory.HZ_RegulierVentilNichtEinstellbar(confReg.HauptBauteil.DisplayName));
                  var message = MessageFactory.CreateMessage(innerException, MessageLevel.Error);
                  _messageCollection.Add(message, true);
                  continue;
               }
            }
            if (confReg is IVentilMitAutorität)
            {
               DruckVerlust druckVerlust;
               // A valve with no actual Kv counts as having zero loss, which gives an authority of
               // 0 %.
               if (confReg.KvIstWert != null)
               {
                  // The flow is taken from the segment stored for this valve in the first pass,
                  // not from every segment it appears on.
                  druckVerlust = HydraulicCalculator.BerechneDruckverlust(confReg.KvIstWert.Value, confReglerTsMap[confReg].AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value);
               }
               else
               {
                  druckVerlust = DruckVerlust.Zero;
               }

               confReg.Ventilautorität = Verhältnis.FromProzent((double)(druckVerlust * 100.0 / confReg.VentilautoritätsGesamtDruckVerlustIst!));
            }
         }
      }

      /// <summary>
      /// Stores each path's actual loss on the path itself and returns the largest one, which is
      /// the loss the section as a whole needs; an empty list returns zero. For example, paths with
      /// 120, 150 and 135 hPa return 150 hPa.
      /// </summary>
      private DruckVerlust BerechneIstDruckVerlustFürAbschnittsFließwege(IEnumerable<AbschnittsFließweg> abschnittsFließwege)
      {
         var abschnittsDruckverlust = DruckVerlust.Zero;

         foreach (var abschnittsFließweg in abschnittsFließwege)
         {
            var abschnittsFließwegDruckVerlust = BerechneAbschnittsFließwegDruckVerlust(abschnittsFließweg);
            abschnittsFließweg.DruckVerlustIst = abschnittsFließwegDruckVerlust;
            if (abschnittsFließweg.DruckVerlustIst > abschnittsDruckverlust)
            {
               abschnittsDruckverlust = abschnittsFließweg.DruckVerlustIst;
            }
         }
         return abschnittsDruckverlust;
      }

      /// <summary>
      /// Sums the design losses of the path's own segments and adds the actual loss of the section
      /// that follows it. For example, segments with 30 and 45 hPa and a following section with 120
      /// hPa give 195 hPa. This is why the following section's DruckverlustIst must be current
      /// before it is called.
      /// </summary>
      private static DruckVerlust BerechneAbschnittsFließwegDruckVerlust(AbschnittsFließweg abschnittsFließweg)
      {
         var abschnittsFließwegDruckVerlust = DruckVerlust.Zero;
         foreach (var ts in abschnittsFließweg.Teilstrecken)
         {
            var heizungsErgebnis = ts.AuslegungsFall.GetHeizungsDaten();
            abschnittsFließwegDruckVerlust += heizungsErgebnis.GetDruckVerlust();
         }

         // A path with no following section ends here, and only its own segments count.
         if (abschnittsFließweg.FolgenderAbschnitt != null)
         {
            abschnittsFließwegDruckVerlust += abschnittsFließweg.FolgenderAbschnitt.DruckverlustIst;
         }

         return abschnittsFließwegDruckVerlust;
      }

      /// <summary>
      /// Clears any earlier balancing, prepares every section, and then starts the recursive
      /// balancing at the root. The result has one entry for each section of the tree.
      /// </summary>
      public virtual IEnumerable<HydraulischesAbschnittsErgebnis> GleicheHydraulischesNetzAb(
         HeizungsNetz hydraulischesNetz,
         VentilParameter thermostatVentilParameter,
         VentilParameter differenzDruckReglerParameter,
         bool sindRücklaufverschraubungenVoreinstellbar,
         bool sindUngünstigsteThVentile50HPa,
         IRohrfolgeErmittler rohrfolgeErmittler)
      {
         var rootAbschnitt = hydraulischesNetz.HydraulischerRootAbschnitt;
         var zirkulationsKreise = hydraulischesNetz.ZirkulationsKreise.ToArray();

         // Kv targets and regulating valve products from an earlier run are removed first, so the
         // minimum losses summed below are not raised by old valve settings.
         ThermoStationKvSollBestimmungsService.EntferneKvSollImHydraulischemAbschnitt(hydraulischesNetz);
         RegulierVentilProduktAuslegungsService.EntferneRegulierVentilProdukteUndMerkmale(zirkulationsKreise);
         var alleHydraulischeAbschnitte = new[] { rootAbschnitt }.Concat(rootAbschnitt.GetFlattenChildren()).ToArray();
         foreach (var hydraulischerAbschnitt in alleHydraulischeAbschnitte)
         {
            // Each path's losses are reset before the loss without regulating valves is added up
            // below with +=; without this reset, repeated runs would keep adding to old sums.
            hydraulischerAbschnitt.AbschnittsFließwege.ForEach(aflw => aflw.ResetDruckverluste());
            // Return fittings are first sized in their open state. They are only set for the
            // balanced state after each section's target is known.
            _rücklaufverschraubungsAuslegungsService.SetzeProduktUndMerkmaleFürOffen(hydraulischerAbschnitt.AbschnittsFließwege, rohrfolgeErmittler, sindRücklaufverschraubungenVoreinstellbar);

            _volumenstromReglerProduktAuslegungsService.SetzeProduktUndMerkmale(hydraulischerAbschnitt.AbschnittsFließwege, rohrfolgeErmittler);

            // Minimaler Gesamtdruckverlust ermitteln
            foreach (var aLFwg in hydraulischerAbschnitt.AbschnittsFließwege)
            {
               foreach (var ts in aLFwg.Teilstrecken)
               {
                  aLFwg.DruckVerlustOhneRegulierVentile += _heizungsKvSollBestimmungsService.GetTeilstreckenDruckVerlustOhneRegulierung(ts, rohrfolgeErmittler);
               }
            }
         }
         // Target authorities are worked out from the root, using both parameter sets, before any
         // section is balanced.
         rootAbschnitt.BerechneSollAutoritätFürAbschnittsFließwege(thermostatVentilParameter, differenzDruckReglerParameter);
         GleicheHydraulischesNetzAbRekursiv(hydraulischesNetz,
                                            rootAbschnitt,
                                            thermostatVentilParameter,
                                            differenzDruckReglerParameter,
                                            sindRücklaufverschraubungenVoreinstellbar,
                                            sindUngünstigsteThVentile50HPa,
                                            rohrfolgeErmittler);
         // Single-pipe circuit data is built from each circuit's supply side, so that virtual
         // segments can be added to the section results.
         var einrohrKreisInfos = EinrohrKreisInfoService.ErzeugeEinrohrKreisInfos(hydraulischesNetz.ZirkulationsKreise.Select(kr => new Fließweg(kr.Vorlauf)));
         return this.ErmittleHydraulischeAbschnittsErgebnisse(alleHydraulischeAbschnitte, einrohrKreisInfos);
      }

      /// <summary>
      /// Balances a section after all its children, so each child's target and actual losses are
      /// ready when this section's paths add them. The remaining parent loss is only passed when a
      /// strand path is rebalanced with its leftover pressure; child calls never pass it.
      /// </summary>
      public void GleicheHydraulischesNetzAbRekursiv(IHydraulischesNetz hydraulischesNetz,
                                                     HeizungsHydraulischeAbschnitt hydraulischerAbschnitt,
                                                     VentilParameter thermostatVentilParameter,
                                                     VentilParameter differenzDruckReglerParameter,
                                                     bool sindRücklaufverschraubungenVoreinstellbar,
                                                     bool sindUngünstigsteThVentile50HPa,
                                                     IRohrfolgeErmittler rohrfolgeErmittler,
                                                     DruckVerlust? restDruckverlustParentAbschnitt = null)
      {
         foreach (var child in hydraulischerAbschnitt.Children)
         {
            GleicheHydraulischesNetzAbRekursiv(hydraulischesNetz,
                                               child,
                                               thermostatVentilParameter,
                                               differenzDruckReglerParameter,
                                               sindRücklaufverschraubungenVoreinstellbar,
                                               sindUngünstigsteThVentile50HPa,
                                               rohrfolgeErmittler);
         }

         var abschnittsFließwege = hydraulischerAbschnitt.AbschnittsFließwege;
         // Sets the Kv targets for this section's paths and returns the least favourable path with
         // its target loss, which can be null; the remaining parent loss is passed on to this
         // step.
         var ungünstigsterAbschnittsFließweg = _heizungsKvSollBestimmungsService.BestimmeKvSollImHydraulischemAbschnitt(hydraulischerAbschnitt,
                                                                                                                         thermostatVentilParameter,
                                                                                                                         differenzDruckReglerParameter,
                                                                                                                         sindUngünstigsteThVentile50HPa,
                                                                                                                         restDruckverlustParentAbschnitt);

         // A chain of series-connected strand valve sections is handled once, from the section
         // above its first member, so sections inside the chain skip this block.
         if (!hydraulischerAbschnitt.IsInReiheGeschalteterSrvAbschnitt())
         {
            foreach (var abschnittsFließweg in abschnittsFließwege)
            {
               var foldAbschnitt = abschnittsFließweg.FolgenderAbschnitt;
               // Only paths that lead straight into a series-connected section start a chain; all
               // other paths are left to the general step at the end of this method.
               if (foldAbschnitt is null || !foldAbschnitt.IsInReiheGeschalteterSrvAbschnitt())
               {
                  continue;
               }

               var reiheGeschalteteSrvAbschnitte = new List<HeizungsHydraulischeAbschnitt>();
               var ihREglerSrvAbschnitt = foldAbschnitt;
               do
               {
                  reiheGeschalteteSrvAbschnitte.Add(ihREglerSrvAbschnitt!);
                  // Follows the single series-connected child downwards until none is left.
                  // SingleOrDefault throws if a section has more than one such child.
                  ihREglerSrvAbschnitt = ihREglerSrvAbschnitt!.Children.SingleOrDefault(ch => ch.IsInReiheGeschalteterSrvAbschnitt());
               } while (ihREglerSrvAbschnitt is not null);

               // The pressure difference between this section's target and the last chain member's
               // target is split evenly among the path's own valve and every chain member. For
               // example, 300 hPa minus 60 hPa with two members gives 240 / 3 = 80 hPa per valve.
               var druckVerlust = (hydraulischerAbschnitt.DruckverlustSoll - reiheGeschalteteSrvAbschnitte.Last().DruckverlustSoll) /
                                  (reiheGeschalteteSrvAbschnitte.Count + 1);
               var volumenstrom = abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
               // The Kv target follows from that equal share and the design flow of the valve's
               // own segment, so valves with different flows get different Kv values for the same
               // pressure loss.
               abschnittsFließweg.StatischesRegulierVentil.KvSollWert = HydraulicCalculator.BerechneKvWert(druckVerlust, volumenstrom);

               // Walks the chain from its deepest member upwards, so lower members already have
               // their products and actual values when the members above them are processed.
               foreach (var reiheGeschalteterSrvAbschnitt in Enumerable.Reverse(reiheGeschalteteSrvAbschnitte))
               {
                  var aflw = reiheGeschalteterSrvAbschnitt.AbschnittsFließwege.Single();
                  volumenstrom = aflw.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
                  aflw.StatischesRegulierVentil.KvSollWert = HydraulicCalculator.BerechneKvWert(druckVerlust, volumenstrom);
                  // No least favourable path is passed here, so KorrigiereKvSoll sees identical
                  // old and new targets and the Kv target just set keeps its value.
                  BestimmeProdukteUndBerechneIstWerte(hydraulischesNetz,
                                                      reiheGeschalteterSrvAbschnitt,
                                                      thermostatVentilParameter,
                                                      differenzDruckReglerParameter,
                                                      sindRücklaufverschraubungenVoreinstellbar,
                                                      sindUngünstigsteThVentile50HPa,
                                                      rohrfolgeErmittler,
                                                      reiheGeschalteterSrvAbschnitt.AbschnittsFließwege);
               }
            }
         }

         BestimmeProdukteUndBerechneIstWerte(hydraulischesNetz,
                                             hydraulischerAbschnitt,
                                             thermostatVentilParameter,
                                             differenzDruckReglerParameter,
                                             sindRücklaufverschraubungenVoreinstellbar,
                                             sindUngünstigsteThVentile50HPa,
                                             rohrfolgeErmittler,
                                             abschnittsFließwege,
                                             ungünstigsterAbschnittsFließweg,
                                             restDruckverlustParentAbschnitt);
      }

      /// <summary>
      /// Chooses products for the paths of one section and recalculates its target and actual
      /// losses. The least favourable path is handled first; its resulting actual loss becomes the
      /// section target, and all the other paths are shifted to meet it. A strand path that still
      /// has pressure left over can cause its following thermostat section to be rebalanced.
      /// </summary>
      private void BestimmeProdukteUndBerechneIstWerte(IHydraulischesNetz hydraulischesNetz,
                                                       HeizungsHydraulischeAbschnitt hydraulischerAbschnitt,
                                                       VentilParameter thermostatVentilParameter,
                                                       VentilParameter differenzDruckReglerParameter,
                                                       bool sindRücklaufverschraubungenVoreinstellbar,
                                                       bool sindUngünstigsteThVentile50HPa,
                                                       IRohrfolgeErmittler rohrfolgeErmittler,
                                                       IEnumerable<AbschnittsFließweg> abschnittsFließwege,
                                                       HeizungsKvSollBestimmungsService.AbschnittsFließwegMitSollDruckverlust? ungünstigsterAbschnittsFließweg = null,
                                                       DruckVerlust? restDruckverlustParentAbschnitt = null)
      {
         // Keeps the target from before the least favourable path changes it, because
         // KorrigiereKvSoll needs the old and the new target to work out how far to shift each
         // other path.
         var soll = hydraulischerAbschnitt.DruckverlustSoll;
         if (ungünstigsterAbschnittsFließweg is not null)
         {
            this.SetzeProduktUndMerkmaleFürEinreguliert(hydraulischerAbschnitt,
                                                        thermostatVentilParameter,
                                                        differenzDruckReglerParameter,
                                                        rohrfolgeErmittler,
                                                        ungünstigsterAbschnittsFließweg.AbschnittsFließweg);
            ungünstigsterAbschnittsFließweg.AbschnittsFließweg.DruckVerlustIst = BerechneAbschnittsFließwegDruckVerlust(ungünstigsterAbschnittsFließweg
                                                                                                                           .AbschnittsFließweg);
            // The section target now equals the actual loss the least favourable path really
            // reaches with its chosen products. For example, it rises from 200 to 215 hPa when the
            // chosen valve cannot go below that.
            hydraulischerAbschnitt.DruckverlustSoll = ungünstigsterAbschnittsFließweg.AbschnittsFließweg.DruckVerlustIst;

            _rücklaufverschraubungsAuslegungsService.SetzeMerkmaleFürEinreguliert(ungünstigsterAbschnittsFließweg.AbschnittsFließweg,
               sindRücklaufverschraubungenVoreinstellbar,
               hydraulischerAbschnitt.DruckverlustSoll);
         }

         // Turned into an array so that the four loops below and the loss calculations all see the
         // same paths, without running a deferred query again.
         abschnittsFließwege = abschnittsFließwege.ToArray();
         foreach (var aflw in abschnittsFließwege)
         {
            // This compares paths by reference; when there is no least favourable path, the
            // null-conditional gives null and every path is corrected and sized.
            if (aflw != (ungünstigsterAbschnittsFließweg?.AbschnittsFließweg))
            {
               // Shifts this path's valve target by the change in section target. With 200 hPa
               // before and 215 hPa after, the valve is given 15 hPa more loss.
               KorrigiereKvSoll(aflw, soll, hydraulischerAbschnitt.DruckverlustSoll);

               SetzeProduktUndMerkmaleFürEinreguliert(hydraulischerAbschnitt,
                                                      thermostatVentilParameter,
                                                      differenzDruckReglerParameter,
                                                      rohrfolgeErmittler,
                                                      aflw);
            }
         }

         // The section target becomes the largest actual loss over its paths once every product
         // has been chosen.
         hydraulischerAbschnitt.DruckverlustSoll = BerechneIstDruckVerlustFürAbschnittsFließwege(abschnittsFließwege);
         var needsCalcSecondPass = false;
         foreach (var aflw in abschnittsFließwege)
         {
            if (aflw.IstAbgleichÜberStrangRegulierVentil)
            {
               var restDruckVerlust = aflw.Abschnitt.DruckverlustSoll - aflw.DruckVerlustIst;
               // Only strand valve paths whose actual loss is more than 5 hPa below the section
               // target trigger a rebalance; smaller leftovers are accepted.
               if (restDruckVerlust > DruckVerlust.FromHPa(5.0))
               {
                  var folgenderAbschnitt = aflw.FolgenderAbschnitt!;
                  // The following section is only rebalanced if every path in it ends there and is
                  // balanced by a thermostat valve. The leftover pressure then goes to those
                  // valves as the remaining parent loss.
                  if (folgenderAbschnitt.AbschnittsFließwege.All(aflw => aflw.FolgenderAbschnitt == null && aflw.IstAbgleichÜberThermostatventil))
                  {
                     GleicheHydraulischesNetzAbRekursiv(hydraulischesNetz,
                                                        folgenderAbschnitt,
                                                        thermostatVentilParameter,
                                                        differenzDruckReglerParameter,
                                                        sindRücklaufverschraubungenVoreinstellbar,
                                                        sindUngünstigsteThVentile50HPa,
                                                        rohrfolgeErmittler,
                                                        restDruckVerlust);
                     // Rebalancing changes the actual loss of the following section, which is part
                     // of this path's loss, so the section target has to be recalculated below.
                     needsCalcSecondPass = true;
                  }
               }
            }
         }
         if (needsCalcSecondPass)
         {
            hydraulischerAbschnitt.DruckverlustSoll = BerechneIstDruckVerlustFürAbschnittsFließwege(abschnittsFließwege);
         }

         // Return fittings are set for the final section target, and only after that is the actual
         // loss recorded, so it reflects the fittings as they are now set.
         _rücklaufverschraubungsAuslegungsService.SetzeMerkmaleFürEinreguliert(abschnittsFließwege,
            sindRücklaufverschraubungenVoreinstellbar,
            hydraulischerAbschnitt.DruckverlustSoll);
         hydraulischerAbschnitt.DruckverlustIst = BerechneIstDruckVerlustFürAbschnittsFließwege(abschnittsFließwege);
      }

      /// <summary>
      /// Shifts one path's valve target by the change in section target: the valve's loss at its
      /// current Kv target and design flow, plus the difference, converted back to a Kv. Only the
      /// first matching valve is adjusted, in this order: flow regulator, strand valve, thermostat
      /// valve. A path that matches none of these is left unchanged.
      /// </summary>
      private void KorrigiereKvSoll(AbschnittsFließweg abschnittsFließweg,
                                    DruckVerlust hydraulischerAbschnittDruckverlustSoll,
                                    DruckVerlust korrigierterHydraulischerAbschnittDruckverlustSoll)
      {
         if (abschnittsFließweg.VolumenstromRegler is not null)
         {
            var volumenstrom = abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
            var druckverlust = HydraulicCalculator.BerechneDruckverlust(abschnittsFließweg.VolumenstromRegler.KvSollWert!.Value, volumenstrom) +
                               korrigierterHydraulischerAbschnittDruckverlustSoll - hydraulischerAbschnittDruckverlustSoll;
            abschnittsFließweg.VolumenstromRegler.KvSollWert = HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
         }
         else if (abschnittsFließweg.IstAbgleichÜberStrangRegulierVentil)
         {
            var volumenstrom = abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
            var druckverlust = HydraulicCalculator.BerechneDruckverlust(abschnittsFließweg.StatischesRegulierVentil.KvSollWert!.Value, volumenstrom) +
                               korrigierterHydraulischerAbschnittDruckverlustSoll - hydraulischerAbschnittDruckverlustSoll;
            abschnittsFließweg.StatischesRegulierVentil.KvSollWert = HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
         }
         else if (abschnittsFließweg.IstAbgleichÜberThermostatventil)
         {
            Volumenstrom volumenstrom;
            DruckVerlust druckverlust;
            // A thermostat valve with a built-in flow regulator is adjusted using its own
            // segment's flow; otherwise the path's static regulating valve is used.
            if (abschnittsFließweg.ThermostatventilMitVolumenstromRegler is not null)
            {
               volumenstrom = abschnittsFließweg.ThermostatventilMitVolumenstromReglerTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
               druckverlust = HydraulicCalculator.BerechneDruckverlust(abschnittsFließweg.ThermostatventilMitVolumenstromRegler.KvSollWert!.Value, volumenstrom) +
                              korrigierterHydraulischerAbschnittDruckverlustSoll - hydraulischerAbschnittDruckverlustSoll;
               abschnittsFließweg.ThermostatventilMitVolumenstromRegler.KvSollWert = HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
            }
            else
            {
               volumenstrom = abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
               druckverlust = HydraulicCalculator.BerechneDruckverlust(abschnittsFließweg.StatischesRegulierVentil.KvSollWert!.Value, volumenstrom) +
                              korrigierterHydraulischerAbschnittDruckverlustSoll - hydraulischerAbschnittDruckverlustSoll;
               abschnittsFließweg.StatischesRegulierVentil.KvSollWert = HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
            }
         }
      }

      /// <summary>
      /// Sizes the products on one path against the section's current target. Thermostat paths use
      /// the thermostat limits. Strand valves that begin a hydraulically independent section use
      /// the strand limits. Every other path gets VentilParameter.Empty.
      /// </summary>
      private void SetzeProduktUndMerkmaleFürEinreguliert(HeizungsHydraulischeAbschnitt hydraulischerAbschnitt,
                                                          VentilParameter thermostatVentilParameter,
                                                          VentilParameter differenzDruckReglerParameter,
                                                          IRohrfolgeErmittler rohrfolgeErmittler,
                                                          AbschnittsFließweg abschnittsFließweg)
      {
         var ventilParameter = VentilParameter.Empty;
         if (abschnittsFließweg.IstAbgleichÜberThermostatventil)
         {
            ventilParameter = thermostatVentilParameter;
         }
         else if (abschnittsFließweg.StatischesRegulierVentil is IHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil)
         {
            ventilParameter = differenzDruckReglerParameter;
         }

         // The entry pressure loss including valve authority is derived from the section together
         // with its present target, so it has to be computed after the target has been updated.
         var abschnittsDruckverlust = new AbschnittsDruckverlust(hydraulischerAbschnitt, hydraulischerAbschnitt.DruckverlustSoll);
         var eingangsDruckVerlust = hydraulischerAbschnitt.BerechneEingangsDruckVerlustMitVentilAutorität(abschnittsDruckverlust);
         _regulierVentilProduktAuslegungsService.SetzeProduktUndMerkmaleFürEinreguliert(
            abschnittsFließweg,
            eingangsDruckVerlust,
            ventilParameter.AutoritätMin,
            ventilParameter.AutoritätMax,
            ventilParameter.DruckVerlustMax,
            rohrfolgeErmittler,
            _messageCollection);

         // A differential pressure regulator on a path with a following section is sized against
         // that section's actual loss; otherwise the section's own target is used.
         if (abschnittsFließweg.FolgenderAbschnitt is not null)
         {
            _differenzdruckReglerProduktAuslegungsService.SetzeProduktUndMerkmaleFürEinreguliert(
               abschnittsFließweg,
               eingangsDruckVerlust,
               abschnittsFließweg.FolgenderAbschnitt.DruckverlustIst,
               ventilParameter.AutoritätMin,
               ventilParameter.AutoritätMax,
               ventilParameter.DruckVerlustMax,
               rohrfolgeErmittler);
         }
         else
         {
            _differenzdruckReglerProduktAuslegungsService.SetzeProduktUndMerkmaleFürEinreguliert(abschnittsFließweg,
                                                                                                 eingangsDruckVerlust,
                                                                           abschnittsFließweg.Abschnitt.DruckverlustSoll,
                                                                           ventilParameter.AutoritätMin,
                                                                           ventilParameter.AutoritätMax,
                                                                           ventilParameter.DruckVerlustMax,
                                                                           rohrfolgeErmittler);
         }

         // Both the path's flow regulator and the flow regulator part of a single-pipe circuit are
         // sized if present, each on its own segment.
         if (abschnittsFließweg.VolumenstromRegler is not null)
         {
            _volumenstromReglerProduktAuslegungsService.SetzeProduktUndMerkmaleFürEinreguliert(abschnittsFließweg,
                                                                                               abschnittsFließweg.VolumenstromRegler,
                                                                                               abschnittsFließweg.RegulierVentilTeilstrecke,
                                                                                               rohrfolgeErmittler);
         }

         if (abschnittsFließweg.EinrohrVolumenstromReglerSubbauteil is not null)
         {
            _volumenstromReglerProduktAuslegungsService.SetzeProduktUndMerkmaleFürEinreguliert(abschnittsFließweg,
                                                                                               abschnittsFließweg.EinrohrVolumenstromReglerSubbauteil,
                                                                                               abschnittsFließweg.EinrohrVolumenstromReglerTeilstrecke,
                                                                                               rohrfolgeErmittler);
         }
      }

      /// <summary>
      /// Builds one result per section with its distinct segments, its actual loss, and whether it
      /// is a leaf, meaning it has no children.
      /// </summary>
      private IEnumerable<HydraulischesAbschnittsErgebnis> ErmittleHydraulischeAbschnittsErgebnisse(IEnumerable<HeizungsHydraulischeAbschnitt> hydraulischeAbschnitte,
                                                                                                    IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
      {
         var hydraulischeAbschnittsErgebnisse = new List<HydraulischesAbschnittsErgebnis>();

         foreach (var hydraulischeAbschnitt in hydraulischeAbschnitte)
         {
            var teilstreckenImAbschnitt = new HashSet<Teilstrecke>(hydraulischeAbschnitt.AbschnittsFließwege
                                                                                         .SelectMany(abschnittsFließweg => abschnittsFließweg.Teilstrecken)
                                                                                         .Distinct());
            // Virtualisierte Einrohrkreise: Virtualisierungskanten des singulären gewählten Pfades sind für die Pumpennachberechnung von Bedeutung
            var virtualTsGewaehlterPfade = teilstreckenImAbschnitt.Where(ts => einrohrKreisInfos.TryGetValue(ts, out _))
                                                                  .SelectMany(ts => EinrohrKreisInfoService.GetAlleTeilstrecken(einrohrKreisInfos[ts]))
                                                                  .ToArray();
            // Segments of a single-pipe circuit are extended with that circuit's virtual segments,
            // and the set removes any duplicates.
            teilstreckenImAbschnitt.UnionWith(virtualTsGewaehlterPfade);

            var hydraulischesAbschnittsErgebnis = new HydraulischesAbschnittsErgebnis(teilstreckenImAbschnitt,
                                                                                      hydraulischeAbschnitt.DruckverlustIst,
                                                                                      !hydraulischeAbschnitt.Children.Any());

            hydraulischeAbschnittsErgebnisse.Add(hydraulischesAbschnittsErgebnis);
         }
         return hydraulischeAbschnittsErgebnisse;
      }

      private DruckVerlust BerechneDruckVerlustFürPumpeMitNegativenRestrücken(IHydraulischesNetz hydraulischesNetz)
      {
         var maximalerGesamtDruckverlust = DruckVerlust.Zero;
         IZirkulationsKreis? maximalgespeistenZirkulationskreis = null;
         foreach (var zirkulationsKreis in hydraulischesNetz.ZirkulationsKreise)
         {
            var kreisDruckverlust = GetDruckVerlustFromZirkulationsKreis(zirkulationsKreis, true);
            if (kreisDruckverlust > maximalerGesamtDruckverlust)
            {
               maximalerGesamtDruckverlust = kreisDruckverlust;
               maximalgespeistenZirkulationskreis = zirkulationsKreis;
            }
         }

         if (maximalgespeistenZirkulationskreis == null)
         {
            return DruckVerlust.Zero;
         }
         return GetDruckVerlustFromZirkulationsKreis(maximalgespeistenZirkulationskreis, false);
      }

      /// <summary>
      /// Returns the highest full pressure loss over all circuits of the network. It returns zero
      /// when there are no circuits or no circuit loss is above zero.
      /// </summary>
      private DruckVerlust BerechneDruckVerlustFürPumpeOhneNegativeRestdrücke(IHydraulischesNetz hydraulischesNetz)
      {
         var maximalerGesamtDruckverlust = DruckVerlust.Zero;
         IZirkulationsKreis? maximalgespeistenZirkulationskreis = null;
         foreach (var zirkulationsKreis in hydraulischesNetz.ZirkulationsKreise)
         {
            var kreisDruckverlust = GetDruckVerlustFromZirkulationsKreis(zirkulationsKreis, false);
            if (kreisDruckverlust > maximalerGesamtDruckverlust)
            {
               maximalerGesamtDruckverlust = kreisDruckverlust;
               maximalgespeistenZirkulationskreis = zirkulationsKreis;
            }
         }

         if (maximalgespeistenZirkulationskreis == null)
         {
            return DruckVerlust.Zero;
         }
         return maximalerGesamtDruckverlust;
      }

      /// <summary>
      /// With the flag set, each segment counts its loss without control components plus the
      /// effective loss of flow regulators listed among its components, at the segment's flow. A
      /// segment without a flow adds no regulator loss. Without the flag, each segment's full
      /// design loss is added.
      /// </summary>
      private DruckVerlust GetDruckVerlustFromZirkulationsKreis(IZirkulationsKreis zirkulationsKreis,
                                                                bool ignoreRegelorgane)
      {
         var druckverlust = DruckVerlust.Zero;
         foreach (var ts in zirkulationsKreis.Teilstrecken)
         {
            var tsDataContext = ts.AuslegungsFall.GetHeizungsDaten();
            if (ignoreRegelorgane)
            {
               druckverlust += tsDataContext.DruckVerlustOhneRegelOrgane;

               var volumenstromReglerBases = ts.Bauteile.OfType<VolumenstromReglerBase>().ToArray();
               if (volumenstromReglerBases.Any())
               {
                  foreach (var volumenstromReglerBase in volumenstromReglerBases)
                  {
                     var volumenstrom = ts.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
                     if (volumenstrom != null)
                     {
                        var drukverlustVolumenstromRegler = volumenstromReglerBase.GetWirkDruckVerlust(volumenstrom.Value);
                        druckverlust += drukverlustVolumenstromRegler;
                     }
                  }
               }
            }
            else
            {
               druckverlust += tsDataContext.GetDruckVerlust();
            }
         }
         return druckverlust;
      }
   }
}
