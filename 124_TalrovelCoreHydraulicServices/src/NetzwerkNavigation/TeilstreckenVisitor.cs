namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   using System.Collections.Generic;
   using System.Linq;
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Core.Hydraulic.Teilstrecken;
   using Talrovel.Core.PipeNetwork.Model;
   using Talrovel.Core.PipeNetwork.Model.Bauteile;

   /// <summary>
   /// Läuft das Rohrnetz ab und fasst die Einbauteile zwischen zwei Knoten zu Teilstrecken zusammen:
   /// eine Teilstrecke endet, wo sich das Netz verzweigt, wo es endet, wo das Medium wechselt
   /// oder wo ein schon besuchtes Einbauteil (Masche) erreicht wird.
   /// </summary>
   /// <typeparam name="T">Typ der Teilstrecke</typeparam>
   public class TeilstreckenVisitor<T> : NetworkVisitor where T : Teilstrecke
   {
      private readonly ITeilstreckenFactory<T> _teilstreckenFactory;
      private readonly Dictionary<NetworkNode, TeilstreckenNode> _knoten = new Dictionary<NetworkNode, TeilstreckenNode>();
      private readonly List<T> _teilstrecken = new List<T>();
      private readonly List<Einbauteil> _aktuelleEinbauteile = new List<Einbauteil>();
      private TeilstreckenNode _aktuellerStartNode;
      private Anschluss _eingangErstesBauteil;
      private Anschluss _ausgangErstesBauteil;
      private Anschluss _eingangLetztesBauteil;
      private Medium _aktuellesMedium;

      public TeilstreckenVisitor(ITeilstreckenFactory<T> teilstreckenFactory)
      {
         _teilstreckenFactory = teilstreckenFactory;
      }

      /// <summary>
      /// Vergisst die besuchten Einbauteile und die Knoten eines vorigen Erkennungslaufs.
      /// </summary>
      public new void Clear()
      {
         base.Clear();
         _knoten.Clear();
      }

      /// <summary>
      /// Erkennt die Teilstrecken, die von <paramref name="anfangsAnschlüsse"/> aus erreichbar sind.
      /// Teilstrecken, die sich einen Knoten teilen, hängen am selben <see cref="ITeilstreckenNode"/>.
      /// </summary>
      public IEnumerable<T> ErkenneTeilstrecken(IPipeNetwork netzwerk, INetworkNavigator networkNavigator, IEnumerable<MediumAnschlüsse> anfangsAnschlüsse)
      {
         _teilstrecken.Clear();
         BesucheNetzwerk(netzwerk, networkNavigator, anfangsAnschlüsse);
         return _teilstrecken.ToArray();
      }

      protected override bool BesucheEinbauteil(VisitedObjectInfo arguments)
      {
         if (_aktuelleEinbauteile.Count == 0)
         {
            _aktuellerStartNode = GetKnoten(arguments.EingangsAnschluss);
            _eingangErstesBauteil = arguments.EingangsAnschluss;
            _ausgangErstesBauteil = arguments.AusgangsAnschluss;
            _aktuellesMedium = arguments.Medium;
         }

         _aktuelleEinbauteile.Add(arguments.AktuellesEinbauteil);
         _eingangLetztesBauteil = arguments.EingangsAnschluss;

         var verbundeneAnschlüsse = arguments.VerbundeneAnschlüsse.ToArray();
         var endetHier = arguments.AusgangsAnschluss is null
                         || verbundeneAnschlüsse.Length != 1
                         || !verbundeneAnschlüsse[0].IstGleichesMediumOderAuto(arguments.Medium);

         if (endetHier)
         {
            SchließeTeilstreckeAb(arguments.AusgangsAnschluss ?? arguments.EingangsAnschluss);
         }

         return true;
      }

      protected override void OnMascheDetected(VisitedObjectInfo arguments)
      {
         // Der Weg trifft auf ein Einbauteil, das schon einer Teilstrecke angehört: die laufende endet an dessen Knoten.
         if (_aktuelleEinbauteile.Count > 0)
         {
            SchließeTeilstreckeAb(arguments.EingangsAnschluss);
         }
      }

      private void SchließeTeilstreckeAb(Anschluss ausgangLetztesBauteil)
      {
         var teilstrecke = _teilstreckenFactory.CreateTeilstrecke(
            _aktuelleEinbauteile.ToArray(), _aktuellesMedium,
            _eingangErstesBauteil, _ausgangErstesBauteil,
            _eingangLetztesBauteil, ausgangLetztesBauteil, null);

         teilstrecke.StartNode = _aktuellerStartNode;
         _aktuellerStartNode.Add(teilstrecke);
         teilstrecke.EndNode = GetKnoten(ausgangLetztesBauteil);
         teilstrecke.EndNode.Add(teilstrecke);

         _teilstrecken.Add(teilstrecke);
         _aktuelleEinbauteile.Clear();
      }

      private TeilstreckenNode GetKnoten(Anschluss anschluss)
      {
         var netzwerkKnoten = anschluss?.Node;
         if (netzwerkKnoten is null)
         {
            return new TeilstreckenNode();
         }

         if (!_knoten.TryGetValue(netzwerkKnoten, out var knoten))
         {
            knoten = new TeilstreckenNode(netzwerkKnoten.NodeId);
            _knoten.Add(netzwerkKnoten, knoten);
         }

         return knoten;
      }
   }
}
