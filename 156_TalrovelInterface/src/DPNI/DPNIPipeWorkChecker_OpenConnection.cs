/*
 * Finds connections in a trade that no other connection attaches to, and reports each one as a
 * hint at its position. Check first gathers the connections of every object in every layer. It
 * then drops those whose layer and allowed layer types do not belong to the trade, according to
 * IsTradeConnection. Each remaining connection is compared against all others with Connected,
 * which needs equal positions and a route that CanRouteConnection allows in at least one
 * direction.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Interface.Global;

using Talrovel.Interface;

namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// checker to search for open connections.
    /// </summary>
    class DPNIPipeWorkChecker_OpenConnection : IDPNIPipeWorkCeck
    {
        public string Name
        {
            get { return Talrovel_Interface_DPNI.CHECKER_OpenConnections; }
        }
        public DPNIMessageList Check(UPWDocument doc, String tradeID)
        {
            DPNIMessageList messages = new DPNIMessageList();
            UPWTrade trade = doc.Trades[tradeID];
            if (trade == null)
                return messages;

            // This layer ID is treated as the trade's object layer by the SELF rule in
            // CanRouteConnection; for trade ID "tw" it is "TWOBJ".
            String objlayer = trade.ID.ToUpper() + "OBJ";

            var cons = new List<UPWConnection>();
            foreach (UPWLayer l in trade.Layers)
            {
                foreach (UPWObject obj in l.Objects)
                    cons.AddRange(obj.ConnectionList);
            }

            // Every pair of connections is compared, so the work grows with the square of the
            // connection count.
            for (int i = 0; i < cons.Count; i++)
            {
                //schauen ob Verbindung vom Netz aus eine Objektprüfung anstösst
                //wenn bereits suche stattgefunden hat(Trade) oder Ebene nicht verbindungsuche anstösst

                if (!IsTradeConnection(tradeID, cons[i].Parent.Parent.ID))
                {
                    // Reached when the connection's own layer is not a trade layer. The connection
                    // is still checked if any entry of its comma-separated Layertypes is a trade
                    // layer; for example, "SW,XY" for trade AW is kept because of SW.
                    bool layerTypeFound = false;
                    foreach (string s in cons[i].Layertypes.ToUpper().Split(",".ToCharArray()))
                    {
                        if (IsTradeConnection(tradeID, s))
                            layerTypeFound = true;
                    }
                    if (!layerTypeFound)
                        continue; // wenn der Trade oder die Ebene nichts von der Verbindung haben wollen
                }

                //wir suchen nun die verbindung
                bool ok = false;
                // Stops at the first match, and the i != j test keeps a connection from matching
                // itself.
                for (int j = 0; j < cons.Count; j++)
                {
                    if (i != j)
                    {
                        if (Connected(cons[i], cons[j], objlayer))
                        {
                            ok = true;
                            break;
                        }
                    }
                }

                // An unmatched connection gives one hint of its own, so two unmatched connections
                // at the same point give two hints.
                if (!ok)
                {//mache hit

                    Msg m = new Msg();
                    UPWConnection c = cons[i];
                    m.modul = "PWCHECK";
                    m.text = String.Format(Talrovel_Interface_DPNI.HIT_OpenConnection, c.Position.X, c.Position.Y, c.Position.Z);
                    m.type = MsgTypes.Hint;

                    TalrovelSelectedObject dso = new TalrovelSelectedObject(SelectionType.Point, String.Empty,
                        c.Position.X, c.Position.Y, c.Position.Z);

                    m.selectedObjects.Add(dso);
                    messages.Add(m);
                }
            }
            return messages;

        }
        /// <summary>
        /// prüft zwei verbindungen.
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <returns></returns>
        private bool Connected(UPWConnection con1, UPWConnection con2, String objlayer)
        {
            if (con1.Position != con2.Position)
                return false;

            // Routing is checked in both directions, so it is enough for either side's Layertypes
            // to allow the other.
            if (!CanRouteConnection(con2, con1, objlayer) && !CanRouteConnection(con1, con2, objlayer))
                return false;

            return true;
        }
        /// <summary>
        /// prüft anhand der Netzobjekt->Ebene->Verbindung ob con2 mit con verbunden werden darf.
        /// </summary>
        /// <param name="con2"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        private bool CanRouteConnection(UPWConnection con2, UPWConnection con, String objlayer)
        {
            // Entries are upper-cased but layer IDs are compared as stored, so only upper-case
            // layer IDs can match an entry.
            String[] li = con.Layertypes.ToUpper().Split(",".ToCharArray());
            foreach (string s in li)
            {
                if (s == "ALL") return true;
                // SELF accepts a partner in the same layer as con, or any partner in the trade's
                // object layer.
                if (s == "SELF" && con2.Parent.Parent.ID == con.Parent.Parent.ID) return true;
                if (s == "SELF" && con2.Parent.Parent.ID == objlayer) return true;
                if (con2.Parent.Parent.ID == s) return true;
            }
            return false;
        }
        private bool IsTradeConnection(String tradeID, String layerID)
        {
            // Only the trade ID is upper-cased, so layerID must already be upper case. An unknown
            // trade returns false for every layer, so Check skips all connections and reports
            // nothing.
            switch (tradeID.ToUpper())
            {
                case "TW":
                    if (layerID == "KW") return true;
                    if (layerID == "WW") return true;
                    if (layerID == "ZK") return true;
                    break;
                case "AW":
                    if (layerID == "SW") return true;
                    if (layerID == "RW") return true;
                    if (layerID == "LT") return true;
                    if (layerID == "DR") return true;
                    if (layerID == "NE") return true;
                    break;
                case "HZ":
                    if (layerID == "VL") return true;
                    if (layerID == "RL") return true;
                    break;
                case "NG":
                    if (layerID == "NG") return true;
                    break;
            }
            return false;
        }
    }
}
