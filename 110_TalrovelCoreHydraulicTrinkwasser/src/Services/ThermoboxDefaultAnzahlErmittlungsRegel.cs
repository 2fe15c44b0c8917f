/*
 * Works out how many devices of a ThermoBox heat generator serve circulation in a drinking-water
 * circulation plant. Execute stops early when the plant has no circulation circuits, or when its
 * generator is not a ThermoBox with a product. Otherwise one of two paths runs. If the user has
 * fixed a count, it is checked against the product's device count and lowered to it if too high.
 * If no count is fixed, a count is derived from the total circulation flow and the product's
 * minimum flow and stored as the calculated count.
 */
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
   public class ThermoboxDefaultAnzahlErmittlungsRegel
   {
      public void Execute(ITrinkwasserZirkulationsAnlage trinkwasserZirkulationsAnlage,
         IMessageCollection messageCollection)
      {
         // nur für wenn Zirkulation definiert ist
         if (!trinkwasserZirkulationsAnlage.ZirkulationsKreise.Any())
         {
            return;
         }

         // The total flow is read from the last return section of the first circuit in operating
         // case PwhZirkulation. It is read before the ThermoBox check, so the lookup runs even
         // when the method then returns.
         Volumenstrom? zirkulationsGesamtVolumenstrom = trinkwasserZirkulationsAnlage.ZirkulationsKreise.First().LetzteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten().Volumenstrom;
         ThermoBox thermoBox = trinkwasserZirkulationsAnlage.ThermischerErzeuger as ThermoBox;
         if (thermoBox?.Produkt == null)
         {
            return;
         }

         IFrischwasserStation thermoBoxProdukt = thermoBox.Produkt;

         // A fixed count only gets checked, and the calculated count is not touched. The
         // calculated count is set only when nothing is fixed.
         if (thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation.HasValue)
         {
            ValidateFestgelegteAnzahlGeräteZirkulation(thermoBox, thermoBoxProdukt, messageCollection);
         }
         else
         {
            ChangeDefaultAnzahlGeräteZirkulation(thermoBox, zirkulationsGesamtVolumenstrom, thermoBoxProdukt);
         }
      }

      private void ChangeDefaultAnzahlGeräteZirkulation(ThermoBox thermoBox, Volumenstrom? zirkulationsGesamtVolumenstrom, IFrischwasserStation thermoBoxProdukt)
      {
         Volumenstrom minimaleEntnahmemenge = thermoBoxProdukt.MindestVolumenstrom;

         //die thermoBox solle nur zu min 90% ausgelastet sein
         //sollte der Wert in einem anderen Volumenstrom erfasst sein, als m3/h wird hier in m3/h umgerechnet
         double anzahlBerechnet = 0.9 * zirkulationsGesamtVolumenstrom.Value.InM3ProH / minimaleEntnahmemenge.InM3ProH;

         //min. eine Station
         int round = System.Math.Max(1, System.Convert.ToInt32(anzahlBerechnet));

         //min der Gesamtanzahl der Stationen
         round = System.Math.Min(round, thermoBox.Produkt.AnzahlGeräte);

         thermoBox.AnzahlGeräteZirkulationBerechnet = round;
      }

      private void ValidateFestgelegteAnzahlGeräteZirkulation(ThermoBox thermoBox, IFrischwasserStation thermoBoxProdukt, IMessageCollection messageCollection)
      {
         if (!thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation.HasValue)
         {
            return;
         }

         // Equal counts pass. Example: 5 fixed against a product with 3 devices adds a warning
         // that carries both numbers as text, then overwrites the fixed count with 3.
         if (thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation > thermoBoxProdukt.AnzahlGeräte)
         {
            messageCollection.Add(new InvalidBauteilException(thermoBox.PwhcEingang, DitaTextFactory.FestgelegteAnzahlGeraeteZirkulationKorrigiert(thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation.ToString(), thermoBoxProdukt.AnzahlGeräte.ToString())), MessageLevel.Warning);
            thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation = thermoBoxProdukt.AnzahlGeräte;
         }
      }
   }
}
