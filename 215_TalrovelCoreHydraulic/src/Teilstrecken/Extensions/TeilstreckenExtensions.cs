/*
 * Extension helpers for the Teilstrecke graph that find the opposite end node, test whether a
 * Teilstrecke touches a node or another Teilstrecke, and classify it as a return line by its
 * Medium.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Teilstrecken.Extensions
{
   public static class TeilstreckenExtensions
   {
      /// <summary>
      /// Returns the end opposite the given node; a node at neither end throws, and a Teilstrecke
      /// whose start and end are the same node returns that node.
      /// </summary>
      public static ITeilstreckenNode GetOtherNode(this Teilstrecke thisTeilstrecke, ITeilstreckenNode node)
      {
         if (node == thisTeilstrecke.StartNode)
         {
            return thisTeilstrecke.EndNode;
         }

         if (node == thisTeilstrecke.EndNode)
         {
            return thisTeilstrecke.StartNode;
         }

         throw new ArgumentException("Interner Fehler im Teilstreckenmodell. Betroffene Teilstrecke: '" + thisTeilstrecke.TeilstreckenId + "'");

      }

      public static bool IsConnectedTo(this Teilstrecke thisTeilstrecke, ITeilstreckenNode node)
      {
         return thisTeilstrecke.StartNode == node || thisTeilstrecke.EndNode == node;
      }

      /// <summary>
      /// True when the two share any end node in either orientation, so a Teilstrecke is connected
      /// to itself.
      /// </summary>
      public static bool IsConnectedTo(this Teilstrecke thisTeilstrecke, Teilstrecke teilstrecke)
      {
         return thisTeilstrecke.StartNode == teilstrecke.StartNode ||
                thisTeilstrecke.EndNode == teilstrecke.EndNode ||
                thisTeilstrecke.StartNode == teilstrecke.EndNode ||
                thisTeilstrecke.EndNode == teilstrecke.StartNode;
      }


      public static bool IstRücklaufTeilstrecke(this Teilstrecke teilstrecke)
      {
         // Sewage-collecting media count as return lines before the four return media below are
         // checked.
         if (teilstrecke.Medium.IstAbwasserSammelMedium() == true) return true;

         return teilstrecke.Medium == Medium.HeizwasserRücklauf ||
                teilstrecke.Medium == Medium.WasserRücklauf ||
                teilstrecke.Medium == Medium.KühlwasserRücklauf ||
                teilstrecke.Medium == Medium.EisspeicherRücklauf;
      }
   }
}
