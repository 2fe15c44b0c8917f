using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

namespace Talrovel.Core.EntityModel.Pipework.Etagen
{
    /// <summary>
    ///     Statische implementierung zum Ermitteln von Höhen auf Basis von EtagenEntity Listen.
    /// </summary>
    public static class EtagenHöhenErmittlungsService
    {
        /// <summary>
        ///     Gibt ein Dictionary mit Etagennummer als Key und Fußbodenoberkantenhöhe als Wert zurück.
        /// </summary>
        /// <param name="etagen">Liste der EtagenEntities</param>
        /// <returns>Dictionary mit Etagennummer -> Fußbodenoberkantenhöhe.</returns>
        public static Dictionary<int, double> GetFussbodenOberkantenHöhen(IEnumerable<Etage> etagen)
        {
            // Materialise the sequence once, because it is enumerated several times below.
            var etagenEntities = etagen as Etage[] ?? etagen.ToArray();
            var etagenNrToFbOkDict = new Dictionary<int, double>();
            if (etagenEntities.Any())
            {
                // The lowest floor number is the base that heights are counted from.
                var minEtagenNr = etagenEntities.Min(e => e.FloorNr);

                foreach (var etage in etagenEntities)
                {
                    // Duplicate floor numbers keep only their first height. Empty input gives an
                    // empty dictionary.
                    if (!etagenNrToFbOkDict.ContainsKey(etage.FloorNr))
                    {
                        etagenNrToFbOkDict.Add(etage.FloorNr,
                            etagenEntities.GetHoeheFussbodenOberkante(etage.FloorNr, minEtagenNr));
                    }
                }
            }

            return etagenNrToFbOkDict;
        }
    }
}
