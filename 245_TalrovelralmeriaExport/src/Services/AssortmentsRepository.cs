/*
 * The assortments of the ralmeria service, asked for once and then kept; one shared instance that
 * the host disposes at shut-down. Without the service (off line) there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.ralmeria.Export.Contracts;

namespace Talrovel.ralmeria.Export.Services
{
    public class AssortmentsRepository : IDisposable
    {
        private static readonly object Locker = new object();
        private static AssortmentsRepository _instance;

        private readonly string _localeId;
        private AssortmentData[] _assortments;

        public AssortmentsRepository(string localeId = "de")
        {
            _localeId = localeId;
        }

        public static AssortmentsRepository Instance
        {
            get
            {
                lock (Locker)
                {
                    return _instance ?? (_instance = new AssortmentsRepository());
                }
            }
        }

        public static void DisposeInstance()
        {
            lock (Locker)
            {
                _instance?.Dispose();
                _instance = null;
            }
        }

        public IEnumerable<AssortmentData> GetAssortments()
        {
            if (_assortments == null)
            {
                try
                {
                    _assortments = new SortimentsService(_localeId).GetSortiments()
                        .Select(s => new AssortmentData(s.Id, s.DisplayName, s.Currency))
                        .ToArray();
                }
                catch (Exception)
                {
                    // Off line: no assortments now; the next call asks again.
                    return new AssortmentData[0];
                }
            }
            return _assortments;
        }

        public void Dispose()
        {
            _assortments = null;
        }
    }
}
