/*
 * Runs the iterative part of the circulation design for one pressure stage. It resets the stage's
 * circulation systems to an empty array, then hands the same inputs to a PWC-specific service and
 * a PWH-specific service, in that order. Each one gets the R value that the options hold for its
 * own kind of circulation line. After both have run, the base class check for fatal error messages
 * is called.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
   public class ZirkulationsAuslegungIterationsService : HydraulicService, IZirkulationsAuslegungIterationsService
   {
      private readonly PwcZirkulationsAuslegungIterationsService _pwcZirkulationsAuslegungIterationsService;
      private readonly PwhZirkulationsAuslegungIterationsService _pwhZirkulationsAuslegungIterationsService;

      public ZirkulationsAuslegungIterationsService(
         PwcZirkulationsAuslegungIterationsService pwcZirkulationsAuslegungIterationsService,
         PwhZirkulationsAuslegungIterationsService pwhZirkulationsAuslegungIterationsService,
         IMessageCollection messageCollection) : base(messageCollection)
      {
         _pwcZirkulationsAuslegungIterationsService = pwcZirkulationsAuslegungIterationsService;
         _pwhZirkulationsAuslegungIterationsService = pwhZirkulationsAuslegungIterationsService;
      }

      public void BerechneZirkulationsAuslegungIterativerTeil(IDruckstufe druckstufe, IterativeDimensionierungsDaten iterativeDimensionierungsDaten, RohrOptions rohrOptions, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, Verhältnis nutzungsArtenFaktor, TrinkwasserOptionen imTrinkwasserOptionen)
      {
         // This replaces whatever systems the druckstufe held before, so both delegate calls start
         // from an empty array and not from an earlier pass.
         druckstufe.ZirkulationsAnlagen = new ITrinkwasserZirkulationsAnlage[0];

         // The two calls differ only in the last argument, the R value, which is taken from the
         // PWC or the PWH circulation options.
         _pwcZirkulationsAuslegungIterationsService.BerechneZirkulationsAuslegungIterativerTeil(druckstufe, iterativeDimensionierungsDaten, rohrOptions, teilstreckenTypSpezifischeOptionen, nutzungsArtenFaktor, imTrinkwasserOptionen, imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen.RWertFürZirkulationsleitungen);
         _pwhZirkulationsAuslegungIterationsService.BerechneZirkulationsAuslegungIterativerTeil(druckstufe, iterativeDimensionierungsDaten, rohrOptions, teilstreckenTypSpezifischeOptionen, nutzungsArtenFaktor, imTrinkwasserOptionen, imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.RWertFürZirkulationsleitungen);

         // The check runs only after both delegates, so it does not stop the PWH call from
         // running.
         base.AbortIfServiceCreatedAnyFatalErrorMessage();
      }
   }
}
