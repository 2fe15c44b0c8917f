/*
 * Gives every component of a pipe network a unique id in two steps. Execute publishes a progress
 * event first. It then makes duplicate fixed ids unique and computes ids for all components that
 * have no fixed id. Each step keeps its own set of used ids, so computed ids never reuse an id
 * that is already taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class BauteilIdErmittlungsRegel : IBauteilIdErmittlungsRegel
    {
        private readonly ProgressManager _progressManager;

        public BauteilIdErmittlungsRegel(ProgressManager progressManager)
        {
            _progressManager = progressManager;
        }

        public void Execute(IMutablePipeNetwork network, IReadonlyBauteilPrefixRepository prefixRepository)
        {
            _progressManager.PublishProgress(new ProgressEvent(Resources.BauteilIdErmittlungsRegel_Bauteil_Ids_erzeugen));

            // This must run before BestimmeBauteilIds, because that step reads the fixed ids as
            // already taken.
            RemoveDuplicateIds(network);
            BestimmeBauteilIds(network, prefixRepository);
        }

        private void RemoveDuplicateIds(IMutablePipeNetwork network)
        {
            // Only components with a fixed id take part in the duplicate check.
            var bauteileMitFestgelegterBauteilId = network.Bauteile.Where(b => b.Merkmale.FestgelegteBauteilId != null).ToArray();
            var doppelteBauteilIds = bauteileMitFestgelegterBauteilId.GroupBy(b => b.BauteilId).Where(g => g.Count() > 1);
            var usedIds = new HashSet<string>(bauteileMitFestgelegterBauteilId.Select(b => b.Merkmale.FestgelegteBauteilId));
            // Skip(1) leaves the first component of each duplicate group unchanged and renames
            // only the later ones.
            foreach (var rohrnetzBauteil in doppelteBauteilIds.SelectMany(g => g.Skip(1)))
            {
                rohrnetzBauteil.Merkmale.FestgelegteBauteilId = ReplaceId(rohrnetzBauteil.Merkmale.FestgelegteBauteilId, usedIds);
            }
        }

        private string ReplaceId(string merkmaleFestgelegteBauteilId, HashSet<string> usedIds)
        {
            // For an id "Pumpe" this tries "Pumpe 1", "Pumpe 2" and so on, and returns the first
            // one that is not in usedIds. Adding it to the set makes the next duplicate get a
            // higher number.
            for (int i = 1; i < int.MaxValue; i++)
            {
                string newId = merkmaleFestgelegteBauteilId + " " + i;
                if (!usedIds.Contains(newId))
                {
                    usedIds.Add(newId);
                    return newId;
                }
            }
            // This is reached only if every suffix up to int.MaxValue is already taken.
            throw new ArgumentException("Es konnte keine eindeutige Bauteil-Id generiert werden.");
        }

        private void BestimmeBauteilIds(IPipeNetwork network, IReadonlyBauteilPrefixRepository prefixRepository)
        {
            // The set starts with the ids of the fixed components, so computed ids skip them.
            var usedIds = new HashSet<string>(network.Bauteile.Where(bauteil => bauteil.Merkmale.FestgelegteBauteilId != null).Select(b => b.BauteilId).ToArray());
            var counter = new Dictionary<string, int>();
            foreach (var bauteil in network.Bauteile.Where(bauteil => bauteil.Merkmale.FestgelegteBauteilId == null))
            {
                string prefix = prefixRepository.TryGetPrefix(bauteil.BauteilSymbolId);
                // When the repository gives a null or empty prefix, the display name becomes the
                // numbering key.
                string key = !string.IsNullOrEmpty(prefix) ? prefix : bauteil.DisplayName;
                if (!counter.ContainsKey(key))
                {
                    counter.Add(key, 0);
                }
                string newId;
                do
                {
                    // The counter is kept per key across all components. With key "V" and "V 1"
                    // already taken, the first try yields "V 1", which is skipped, and the
                    // component gets "V 2". The next component with key "V" starts at "V 3".
                    newId = string.Format("{0} {1}", key, ++counter[key]);
                } while (usedIds.Contains(newId));

                usedIds.Add(newId);

                // Only the computed id is set, and the fixed id stays empty.
                bauteil.BerechneteBauteilId = newId;
            }
        }
    }
}
