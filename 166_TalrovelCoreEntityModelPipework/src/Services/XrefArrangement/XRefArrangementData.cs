/*
 * Holds an ordered sequence of XRefEntityInfo items plus two optional values, BezugsGeschossnummer
 * and BezugsHoeheFussbodenOberkante.
 */
using System.Collections.Generic;

namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement
{
    public class XRefArrangementData
    {
        public IEnumerable<XRefEntityInfo> OrderedXRefItems { get; set; }

        public int? BezugsGeschossnummer { get; set; }

        public double? BezugsHoeheFussbodenOberkante { get; set; }
    }
}
