/*
 * Ordered list of import filters whose first added entry becomes the default; GetFilter picks
 * among the filters that accept a file name, and ToString joins all entries with ";".
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ImportFilterCollection : IEnumerable<ImportFilter>
    {
        private List<ImportFilter> _ImportFilters = new List<ImportFilter>();

        public ImportFilter DefaultFilter { get; set; }

        public void Add(ImportFilter filter)
        {
            _ImportFilters.Add(filter);
            if (DefaultFilter == null)
            {
                DefaultFilter = filter;
            }
        }

        public ImportFilter GetFilter(string fileName)
        {
            // Among matches the highest SupportedFileVersion wins, compared as a string; the
            // result is null when none matches, and there is no ".bak" rule as in the export list.
            return _ImportFilters.Where(item => item.CanLoadDocument(fileName)).OrderByDescending(item => item.SupportedFileVersion).FirstOrDefault();
        }

        public override string ToString()
        {
            return string.Join(";", _ImportFilters.Select(item => item.ToString()).ToArray());
        }

        public IEnumerator<ImportFilter> GetEnumerator()
        {
            return _ImportFilters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _ImportFilters.GetEnumerator();
        }
    }
}
