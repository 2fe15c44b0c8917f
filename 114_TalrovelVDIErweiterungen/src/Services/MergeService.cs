using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Führt die Erweiterungsdaten mehrerer Dateien eines Blattes zu einer zusammen.
    /// </summary>
    internal abstract class MergeService
    {
        public abstract BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums);

        /// <summary>
        /// Collects one list of every file, newest file first. An article that several files
        /// extend keeps the entry of the newest file.
        /// </summary>
        protected List<T> Merge<T>(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[] blattErweiterungsDatenMitRevisionsDatums,
            Func<BlattErweiterungsDaten, List<T>> selector)
            where T : TechnischeDatenErweiterung
        {
            var result = new List<T>();

            foreach (var daten in blattErweiterungsDatenMitRevisionsDatums.OrderByDescending(d => d.RevisionsDatum))
            {
                foreach (var erweiterung in selector(daten.BlattErweiterungsDaten) ?? new List<T>())
                {
                    if (result.All(r => r.ArtikelNummer != erweiterung.ArtikelNummer))
                        result.Add(erweiterung);
                }
            }

            return result;
        }
    }
}
