/*
 * Rejects any AbmessungsbezogeneFormstückAnschlussdaten whose Kurzzeichen is not in a fixed list
 * of supported single-resistance codes, with one message per offending record.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Blatt29
{
    [Blattnummer(29)]
    public class UnterstützteEinzelwiderstandskurzzeichen : IValidator
    {
        public bool Active => true;
        public string Name => "Unterstützte Einzelwiderstandskurzzeichen";

        /// <summary>
        /// Matching uses default string equality, which is exact and case-sensitive, so 'w90' or
        /// 'W90 ' is rejected, and a null Kurzzeichen never matches.
        /// </summary>
        private readonly string[] _unterstützteKurzzeichen = {
            // Richtungsänderung
            "W90", // Bogen 90°
            "W45", // Bogen 45°
            "K", // Knie
            "RED", // Reduzierung
            // Verzweigung
            "TA","TD", "TG", "TVA", "TVD", "TVG", "STV","WS", "WSA", "WSD", "DB", "KO", "SO",
            // Absperren, Regeln, Regulieren, Messen, Sichern
            "ES", "AS", "VS",
            "DEN_CTTA", "DEN_CTTD", "DEN_HTTA", "DEN_HTTD",  "DEN_FRST", "DEN_TT", "DEN_FS",
            "BEL",
            // Unterstützte unvollständige Kurzzeichen
            "W70","W30","W15"
        };

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            var result = new List<Vdi3805Message>();

            foreach (var formstück in root.GetFlattenSubRecords().OfType<AbmessungsbezogeneFormstückAnschlussdaten>())
            {
                // Contains scans the array linearly, so the order of the entries has no effect on
                // the result.
                if (!_unterstützteKurzzeichen.Contains(formstück.Kurzzeichen))
                    result.Add(new Vdi3805Message($"Talrovel: Einzelwiderstandskurzzeichen '{formstück.Kurzzeichen}' wird nicht unterstützt.", formstück));
            }

            return result;
        }
    }
}
