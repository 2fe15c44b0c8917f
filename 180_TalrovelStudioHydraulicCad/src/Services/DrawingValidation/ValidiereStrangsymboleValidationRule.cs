/*
 * Checks the Strang symbols among the entities to validate and logs each finding to MessageLogger.
 * ValidateEntities first pairs every StrangEntity with its parent floors and its CAD layer in a
 * StrangInfo. It reports and drops the symbols that do not sit on exactly one floor. It then runs
 * three checks on the rest: symbols with no partner on another floor, duplicates on one floor, and
 * gaps between the lowest and highest floor of a Strang. The filter has to run first, because
 * EtageNr reads only the first parent floor and would otherwise give 0 or just the first of
 * several floors.
 */
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using Talrovel.Studio.Hydraulic.Cad.Errors;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation
{
    /// <summary>
    /// Prüft ob die Strangsymbole genau einer Etage zugeordnet sind.
    /// </summary>
    [Serializable]
    public class ValidiereStrangsymboleValidationRule : DrawingValidationRule
    {
        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk)
        {
            // The array is built once so that Except and the later groupings all see the same
            // StrangInfo objects. StrangInfo does not override Equals, so Except compares by
            // reference, and objects from a second run of this query would never match.
            var strangInfos = zuPrüfendeEntities.OfType<StrangEntity>().Select(item => new { StrangEntity = item, EtagenEntities = item.GetParentEntities<EtagenEntity>()}).Select(item => new StrangInfo()
                                                                                           {
                                                                                               StrangEntity = item.StrangEntity,
                                                                                               EtagenEntities = item.EtagenEntities.ToList(),
                                                                                               LayerId = item.StrangEntity.GetCadObject().LayerID
                                                                                           }).ToArray();

            // Symbols with zero or with several parent floors are reported here and returned, so
            // that the next line can remove them.
            var strangInfosEtageNichtEindeutig = FindeStrangsymboleOhneEtage(strangInfos);
            //Bei bereits als falsch identifizierten Strangsymbolen muss nicht mehr weiters geprüft werden.
            strangInfos = strangInfos.Except(strangInfosEtageNichtEindeutig).ToArray();

            // The three remaining checks only log and never change strangInfos, so their order
            // affects only the order of the messages.
            FindeStrangsymboleOhneVerbindung(strangInfos);
            FindeDoppelteStrangssymboleInnerhalbEinerEtage(strangInfos);
            FindeEtagenOhneStrangssymbol(strangInfos);
        }

        private IEnumerable<StrangInfo> FindeStrangsymboleOhneEtage(IEnumerable<StrangInfo> strangInfos)
        {
            // Count() != 1 catches both a symbol outside any floor and a symbol nested in several
            // floors; each of them gets one StrangsymbolOhneEtagenZuordnungError.
            var strangInfosEtageNichtEindeutig = strangInfos.Where(item => item.EtagenEntities.Count() != 1).ToArray();
            foreach (var info in strangInfosEtageNichtEindeutig)
                MessageLogger.Add(new StrangsymbolOhneEtagenZuordnungError(info.StrangEntity));
            return strangInfosEtageNichtEindeutig;
        }

        /// <summary>
        /// Prüft ob ein Strangsymbol mit der gleichen ID im gleichen Layer nur ein einziges Mal vorhanden ist,
        /// also keine Verbindung zu einer anderen Etage besteht.
        /// </summary>
        private void FindeStrangsymboleOhneVerbindung(IEnumerable<StrangInfo> strangInfos)
        {
            // The grouping uses the Strang ID and the layer but not the floor, so it gathers a
            // Strang's symbols across all floors. A group of one means no other floor carries the
            // same symbol. Example: Strang 3 on layer L only on floor 2 is reported, while Strang
            // 3 on floors 2 and 3 is not.
            var strangInfosOhneAndereEtage = from strang in strangInfos
                                             group strang by new { strang.StrangEntity.StrangId, strang.LayerId } into g
                                             where g.Count() == 1
                                             select g.Single();

            foreach (var info in strangInfosOhneAndereEtage)
            {
                MessageLogger.Add(new StrangsymbolOhneVerbindungError(info.StrangEntity,
                              $"Nicht verbundenes Strangsymbol '{info.LayerId} ({info.StrangEntity.StrangId})' in der {info.EtageNr}. Etage."));
            }
        }

        /// <summary>
        /// Prüft ob im einem Layer doppelte Strangsymbole in einer Etage verwendet werden.
        /// </summary>
        private void FindeDoppelteStrangssymboleInnerhalbEinerEtage(IEnumerable<StrangInfo> strangInfos)
        {
            //Gruppieren der Strangssymbole nach Layer und Strang-ID.
            //Die Etage muss gleich sein, ansonsten fehlt der Strang über eine ganze Etage.
            //Wenn der Strang in einer falschen Etage liegt, so wurde er schon rausgefiltert.
            var strangInfosDoppelt = from strang in strangInfos
                                     group strang by new { strang.StrangEntity.StrangId, strang.LayerId, strang.EtageNr }
                                         into g
                                         where g.Count() > 1
                                         select new { Key = g.Key, StrangEntities = g.Select(item => item.StrangEntity) };
            foreach (var info in strangInfosDoppelt)
            {
                // The fix offered with the error erases every symbol of the group except the
                // first, so one symbol stays. With three duplicates the message shows 3 and two
                // entities go to the fix.
                MessageLogger.Add(new EntityErrorWithSmartEraseEntityFix(
                    $"Mehrere ({info.StrangEntities.Count()}) '{info.Key.StrangId}' Strangsymbole im '{info.Key.LayerId}' Layer in '{info.Key.EtageNr}.' Etage.",
                    "MSG_DoppelteStrangsymboleImLayerVonEtage", info.StrangEntities.Skip(1).Cast<CadEntity>().ToArray(), "Doppelte Strangsymbole löschen"));
            }
        }

        /// <summary>
        /// Prüft ob innerhalb einer Strang-ID eine Etage zwischen 2 Etagen fehlt.
        /// </summary>
        private void FindeEtagenOhneStrangssymbol(IEnumerable<StrangInfo> strangInfos)
        {
            // Sorting by floor before grouping matters. GroupBy keeps the source order inside each
            // group, so First and Last below give the lowest and the highest floor for each layer
            // and Strang ID.
            var strangssymboleNachLayer = strangInfos.OrderBy(item => item.EtageNr).GroupBy(item => new { item.LayerId, item.StrangEntity.StrangId }).Select(g => new { g.Key, EtagenListe = g });
            foreach (var info in strangssymboleNachLayer)
            {
                var kleinsteGesetzteEtage = info.EtagenListe.First().EtageNr;
                var groestesGesetzteEtage = info.EtagenListe.Last().EtageNr;
                // The range is every floor from the lowest to the highest, inclusive. Example:
                // symbols on floors 1 and 4 give 1, 2, 3, 4, so floors 2 and 3 are reported as
                // missing. A Strang on a single floor yields a range of one and no error, and
                // duplicates on one floor change nothing because only Contains is asked.
                var alleEtagen = Enumerable.Range(kleinsteGesetzteEtage, 1 + groestesGesetzteEtage - kleinsteGesetzteEtage);
                var vorhandeneEtagen = info.EtagenListe.Select(x => x.EtageNr);
                foreach (var etage in alleEtagen.Where(item => !vorhandeneEtagen.Contains(item)))
                {
                    // In the format string {1} is the layer and {0} the Strang ID, so the text
                    // names the layer first.
                    var beschreibung = string.Format("Fehlendes Strangsymbol '{1} ({0})' in der {2}. Etage.", info.Key.StrangId, info.Key.LayerId, etage);
                    // The error is attached to the lowest-floor symbol of the group, since the
                    // missing floor has no entity of its own.
                    MessageLogger.Add(new EntityError(beschreibung, info.EtagenListe.First().StrangEntity, "MSG_FehlendesStrangsymbolInLayerVonEtage", MessageLevel.Error));
                }
            }
        }

        /// <summary>
        /// Working data for one Strang symbol. The parent floors are stored as a list, so repeated
        /// reads of Count and EtageNr use that list.
        /// </summary>
        private class StrangInfo
        {
            public StrangEntity StrangEntity { get; set; }
            public IEnumerable<EtagenEntity> EtagenEntities { get; set; }
            public string LayerId { get; set; }
            public int EtageNr
            {
                get
                {
                    // This gives the floor number of the first parent floor, or 0 when there is
                    // none. After the filter in ValidateEntities every remaining symbol has
                    // exactly one floor, so for those symbols the number is unambiguous.
                    var etage = EtagenEntities.FirstOrDefault();
                    return etage != null ? etage.FloorNr : 0;
                }
            }
        }
    }
}
