/*
 * Orders the PWC consumers of a floor run when the configured system is DirektHygOptimiert, and
 * inherits path creation from the plain direct PWC strategy. CreateLeitungsAbschnitte creates a
 * supply section and a return section. CreateAnbindungsReihenfolge then splits consumers by
 * IstHygienischOptimierbar, sorts each group by connection X and uses
 * HatNormalenVerbraucherNachSpülverbraucher to check whether a normal consumer lies beyond a
 * hygienically optimizable one. If none does, all consumers form one supply run. Otherwise the
 * hygienic group is laid out first, then the normal group, with one turnaround entry leading from
 * the return section back to the supply section. The sections must exist before the order is
 * built, because the infos capture them.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk
{
    public class PwcStockwerksLeitungsDirektHygOptStrategy : PwcStockwerksLeitungsDirektStrategy
    {
        protected override void CreateAnbindungsReihenfolge(List<CntComponent> cntComponents, CntDirection versorgungsRichtung, RbzConfig rbzConfig)
        {
            // Collects every accepted consumer, whatever its group; it feeds both the turnaround
            // ordering and the single-run fallback.
            List<ComponentAnbindungsInfo> tmpAnbindungsReihenfolge = new List<ComponentAnbindungsInfo>();

            List<ComponentAnbindungsInfo> versorgungsLeitungAnbindungsReihenfolge = new List<ComponentAnbindungsInfo>();
            List<ComponentAnbindungsInfo> rückführungsLeitungAnbindungsReihenfolge = new List<ComponentAnbindungsInfo>();

            foreach (var component in cntComponents)
            {
                // Only the first connection accepted on PipeLayer is used; components without one
                // are left out of every list.
                var componentConnection = component.ComponentConnections.FirstOrDefault(c => c.IsAcceptedLayer(PipeLayer));
                if (componentConnection == null)
                    continue;

                ComponentAnbindungsInfo componentAnbindungsInfo;
                // Hygienically optimizable consumers start on the return section and all others on
                // the supply section; the fallback branch below may later move them all to the
                // supply section.
                if (component.IstHygienischOptimierbar)
                {
                    componentAnbindungsInfo = new ComponentAnbindungsInfo(component, RückführungsLeitung, componentConnection);
                    rückführungsLeitungAnbindungsReihenfolge.Add(componentAnbindungsInfo);
                }
                else
                {
                    componentAnbindungsInfo = new ComponentAnbindungsInfo(component, VersorgungsLeitung, componentConnection);
                    versorgungsLeitungAnbindungsReihenfolge.Add(componentAnbindungsInfo);
                }

                tmpAnbindungsReihenfolge.Add(componentAnbindungsInfo);
            }

            List<ComponentAnbindungsInfo> orderedAnbindungsReihenfolgeHygSeite;
            List<ComponentAnbindungsInfo> orderedAnbindungsReihenfolgeNormal;
            List<ComponentAnbindungsInfo> orderedAnbindungsReihenfolgeUmkehr;

            switch (versorgungsRichtung)
            {
                case CntDirection.Left:
                {
                    // For Left supply, the hygienic group is sorted by ascending X and passed
                    // Right to SetToDirection, while the normal group is sorted by descending X
                    // and passed Left. The two groups are therefore ordered in opposite
                    // directions, and the Right case mirrors this.
                    orderedAnbindungsReihenfolgeHygSeite = rückführungsLeitungAnbindungsReihenfolge.OrderBy(c => c.ConnectionPosX).ToList();
                    SetToDirection(orderedAnbindungsReihenfolgeHygSeite, CntDirection.Right);

                    //fange immer auf der rechten Seite an
                    orderedAnbindungsReihenfolgeNormal = versorgungsLeitungAnbindungsReihenfolge.OrderByDescending(c => c.ConnectionPosX).ToList();
                    SetToDirection(orderedAnbindungsReihenfolgeNormal, CntDirection.Left);

                    // The turnaround ordering holds all consumers, sorted opposite to the normal
                    // group; its last entry has the largest X for Left supply and the smallest X
                    // for Right.
                    orderedAnbindungsReihenfolgeUmkehr = tmpAnbindungsReihenfolge.OrderBy(c => c.ConnectionPosX).ToList();

                    break;
                }
                case CntDirection.Right:
                    {
                        orderedAnbindungsReihenfolgeHygSeite = rückführungsLeitungAnbindungsReihenfolge.OrderByDescending(c => c.ConnectionPosX).ToList();
                        SetToDirection(orderedAnbindungsReihenfolgeHygSeite, CntDirection.Left);

                        //fange immer auf der linken Seite an
                        orderedAnbindungsReihenfolgeNormal = versorgungsLeitungAnbindungsReihenfolge.OrderBy(c => c.ConnectionPosX).ToList();
                        SetToDirection(orderedAnbindungsReihenfolgeNormal, CntDirection.Right);

                        orderedAnbindungsReihenfolgeUmkehr = tmpAnbindungsReihenfolge.OrderByDescending(c => c.ConnectionPosX).ToList();

                        break;
                    }
                default:
                    {
                        // Any direction other than Left or Right is rejected here, so the code
                        // below only handles those two.
                        throw new Exception();
                    }
            }

            // Needs at least one accepted consumer, because Last throws InvalidOperationException
            // on an empty list.
            var umkehrAnbindungsInfo = orderedAnbindungsReihenfolgeUmkehr.Last();

            // Example with Left supply and X values A normal 1, B optimizable 2, C normal 3: the
            // turnaround order is A, B, C, and normal C follows optimizable B, so the check is
            // true and the split layout is used. With A 1 and B 2 normal and C 3 optimizable, no
            // normal consumer follows C, so all consumers join one supply run; the same happens
            // when there is no optimizable consumer.
            var returnInNormaleRichtung = !HatNormalenVerbraucherNachSpülverbraucher(orderedAnbindungsReihenfolgeUmkehr);

            if (returnInNormaleRichtung)
            {
                // Overwrites the return section set above, so the single run uses only the supply
                // height.
                foreach (var item in tmpAnbindungsReihenfolge)
                {
                    item.Leitungsabschnitt = VersorgungsLeitung;
                }

                //Fasse die Versorgungsleitung und Rückführungsleitung als Gesamt-VersorgungsLeitung
                switch (versorgungsRichtung)
                {
                    case CntDirection.Left:
                        {
                            // Same order as the base direct strategy: descending X for Left,
                            // ascending X for Right.
                            AnbindungsReihenfolge =
                                new List<ComponentAnbindungsInfo>(
                                    tmpAnbindungsReihenfolge.OrderByDescending(c => c.ConnectionPosX).ToList());

                            SetToDirection(AnbindungsReihenfolge, CntDirection.Left);

                            break;
                        }
                    case CntDirection.Right:
                        {
                            AnbindungsReihenfolge =
                                new List<ComponentAnbindungsInfo>(
                                    tmpAnbindungsReihenfolge.OrderBy(c => c.ConnectionPosX).ToList());

                            SetToDirection(AnbindungsReihenfolge, CntDirection.Right);

                            break;
                        }
                    default:
                        {
                            // Not reachable for directions other than Left and Right, because the
                            // first switch already threw for them.
                            throw new NotImplementedException();
                        }
                }

                return;
            }

            // The turnaround entry is re-tagged after SetToDirection ran, so the Direction set
            // here replaces the one from the group ordering; the entry starts on the return
            // section and ends on the supply section. Continuing the first example, C (X 3)
            // becomes the turnaround entry and the final order is B, then C, A.
            umkehrAnbindungsInfo.Leitungsabschnitt = RückführungsLeitung;
            umkehrAnbindungsInfo.Direction = versorgungsRichtung;
            umkehrAnbindungsInfo.EndLeitungsabschnitt = VersorgungsLeitung;

            //Fasse die Versorgungsleitung und Rückführungsleitung als Gesamt-VersorgungsLeitung
            AnbindungsReihenfolge =
                new List<ComponentAnbindungsInfo>(orderedAnbindungsReihenfolgeHygSeite.Concat(orderedAnbindungsReihenfolgeNormal).ToList());
        }

        protected override void CreateLeitungsAbschnitte(RbzConfig rbzConfig)
        {
            // Unlike the plain direct PWC strategy, this creates both sections, with the return
            // section at RückführungsHöhePwc on the same layer; CreateAnbindungsReihenfolge
            // assigns RückführungsLeitung and would otherwise attach null.
            VersorgungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwc, PipeLayer);
            RückführungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwc, PipeLayer);
        }

        public override bool IsMatchingStrategy(string curLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            if (curLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            // The direct, hygienic and ring PWC strategies share the same layer checks, so the
            // system value alone decides which of them matches.
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.DirektHygOptimiert;
        }

        /// <summary>
        /// Spülsschläuche sind hygienisch optimierbar. Man beugt somit der Gefahr vor, das ein reiner Stagnationspfad zwischen zwei
        /// Normalverbraucher vorhanden ist, wenn alle Spülsschläuche am Ende der Gesamtabnahme angeschlossen werden würden.
        /// </summary>
        bool HatNormalenVerbraucherNachSpülverbraucher(List<ComponentAnbindungsInfo> orderedAnbindungsReihenfolgeNormal)
        {
            // Called with the turnaround ordering of all consumers. Returns true at the first
            // normal consumer seen after any optimizable one, and false if none follows or the
            // list is empty.
            var spülVerbraucherEncountered = false;
            foreach (var anbindungsInfo in orderedAnbindungsReihenfolgeNormal)
            {
                if (anbindungsInfo.Component.IstHygienischOptimierbar)
                {
                    spülVerbraucherEncountered = true;
                    continue;
                }

                if(spülVerbraucherEncountered)
                    return true;
            }

            return false;
        }
    }
}
