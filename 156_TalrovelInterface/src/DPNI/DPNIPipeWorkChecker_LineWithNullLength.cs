/*
 * Reports as warnings each pipe object in a trade whose two connections sit at the same position,
 * meaning a line of zero length. Check walks all layers and objects of the trade and filters pipes
 * through IsPipe. It builds one message per hit, which selects the object's position.
 */
using System;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Interface.Global;

using Talrovel.Interface;

namespace Talrovel.Interface.DPNI
{
    class DPNIPipeWorkChecker_LineWithNullLength : IDPNIPipeWorkCeck
    {

        public string Name
        {
            get { return Talrovel_Interface_DPNI.CHECKER_LinesWithNullLength; }
        }

        public DPNIMessageList Check(UPWDocument doc, String tradeID)
        {
            DPNIMessageList messages = new DPNIMessageList();
            UPWTrade trade = doc.Trades[tradeID];
            // If the trade lookup gives null, an empty list is returned rather than an error.
            if (trade == null)
                return messages;

            foreach (UPWLayer l in trade.Layers)
            {
                foreach (UPWObject obj in l.Objects)
                {
                    if (IsPipe(obj))
                    {
                        // IsPipe has already required exactly two connections, so indices 0 and 1
                        // both exist.
                        if (obj.ConnectionList[0].Position == obj.ConnectionList[1].Position)
                        {
                            Msg m = new Msg();

                            m.modul = "PWCHECK";
                            m.text = String.Format(Talrovel_Interface_DPNI.HIT_LineWithNulllength, obj.Position.X,
                                obj.Position.Y, obj.Position.Z);
                            m.type = MsgTypes.Warning;

                            // The selection point is the object's own Position, not the position
                            // of either connection.
                            TalrovelSelectedObject dso = new TalrovelSelectedObject(SelectionType.Point,
                                String.Empty, obj.Position.X, obj.Position.Y, obj.Position.Z);

                            m.selectedObjects.Add(dso);
                            messages.Add(m);

                        }
                    }
                }
            }
            return messages;
        }

        private bool IsPipe(UPWObject obj)
        {
            String upper = obj.Class.ToUpper();
            // Class is upper-cased before comparison, so "rohr" and "Rohr" both match. Objects of
            // a listed class with any other connection count are not treated as pipes.
            return ((upper == "ROHR" || upper == "ROHR_VERBRAUCHERKREIS" || upper == "ROHR_ERZEUGER_VERTEILERKREIS" || upper == "ROHR_KESSELKREIS" || upper == "ROHRERDVERLEGT") && obj.ConnectionList.Count == 2);

        }

    }
}
