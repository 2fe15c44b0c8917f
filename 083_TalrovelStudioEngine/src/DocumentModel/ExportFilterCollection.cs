/*
 * Ordered list of export filters whose first added entry becomes the default. GetFilter maps a
 * file name to a filter, and SaveDocumentAs offers all filters in a save dialog and saves through
 * the one the user chose.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.Exceptions;
using System.Windows.Forms;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ExportFilterCollection : IEnumerable<ExportFilter>
    {
        private List<ExportFilter> _ExportFilters = new List<ExportFilter>();

        public ExportFilter DefaultFilter { get; set; }

        public void Add(ExportFilter filter)
        {
            _ExportFilters.Add(filter);
            // Only the first added filter becomes default unless DefaultFilter is set explicitly.
            if (DefaultFilter == null)
            {
                DefaultFilter = filter;
            }
        }

        public IEnumerator<ExportFilter> GetEnumerator()
        {
            return _ExportFilters.GetEnumerator();
        }

        public ExportFilter GetFilter(string fileName)
        {
            // Backup files always go to DefaultFilter, which is null while the collection is
            // empty; the comparison is case sensitive, so ".BAK" takes the normal path.
            if (Path.GetExtension(fileName) == ".bak")
            {
                return DefaultFilter;
            }

            // FileVersion is compared as a string; with no matching filter the result is null.
            return _ExportFilters.Where(item => item.CanSaveDocument(fileName)).OrderByDescending(item => item.FileVersion).FirstOrDefault();
        }

        public virtual void SaveDocumentAs(DocumentBase document, string oldFileName)
        {
            using (var dialog = new SaveFileDialog())
            {
                var fds = new StringBuilder();
                foreach (var filter in _ExportFilters)
                {
                    if (fds.Length != 0)
                    {
                        fds.Append("|");
                    }
                    // Each filter adds a "description|*extension" pair, e.g. "XML|*.xml", and
                    // pairs are joined by "|" as SaveFileDialog expects.
                    fds.Append(string.Format("{0}|*{1}", filter.FileDescription, filter.FileExtension));
                }

                dialog.Filter = fds.ToString();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex is one based and follows list order, so index 1 selects
                    // _ExportFilters[0].
                    _ExportFilters[dialog.FilterIndex - 1].SaveDocument(document, dialog.FileName);
                }
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var filter in _ExportFilters)
            {
                if (sb.Length != 0)
                {
                    sb.Append("\n");
                }
                sb.Append(filter.ToString());
            }

            return sb.ToString();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _ExportFilters.GetEnumerator();
        }
    }
}
