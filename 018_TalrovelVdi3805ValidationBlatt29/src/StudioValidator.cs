/*
 * For every Blatt29TgaNummer in the flattened tree, checks that the sub-records its product kind
 * needs are present. A Formstück needs AbmessungsbezogeneFormstückdaten, and a Rohr needs both
 * QuerschnittsbezogeneRohrdaten and LängenbezogeneRohrdaten. Entries whose Produktelementdaten is
 * missing, or is not a Produktelemetdaten, get one message and no further checks.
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
    public class StudioValidator : IValidator
    {
        public string Name => "STUDIO Kompatibilität (Blatt 29)";
        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            var result = new List<Vdi3805Message>();
            var rootFlatten = root.GetFlattenSubRecords().ToArray();

            ValidateAbmessungsbezogeneFormstückdaten(rootFlatten.OfType<Blatt29TgaNummer>().ToArray(), result);

            return result;
        }

        private void ValidateAbmessungsbezogeneFormstückdaten(Blatt29TgaNummer[] blatt29TgaNummers, List<Vdi3805Message> result)
        {
            foreach (var blatt29TgaNummer in blatt29TgaNummers)
            {
                var produktelementdaten = blatt29TgaNummer.Produktelementdaten as Produktelemetdaten;
                // Without Produktelementdaten the product kind is unknown, so the kind-specific
                // checks below cannot run.
                if (produktelementdaten is null)
                {
                    result.Add(new Vdi3805Message("Es fehlen Produktelementdaten.", blatt29TgaNummer));
                    continue;
                }


                // Each check needs both the missing record and the matching kind; a Formstück
                // lacking pipe data, for example, gets no message.
                if (blatt29TgaNummer.AbmessungsbezogeneFormstückdaten == null)
                {
                    if (produktelementdaten.Produktkennung.Value == Produktelemetdaten.Formstück)
                        result.Add(new Vdi3805Message("Es fehlen AbmessungsbezogeneFormstückdaten.", blatt29TgaNummer));
                }

                if (blatt29TgaNummer.QuerschnittsbezogeneRohrdaten == null)
                {
                    if (produktelementdaten.Produktkennung.Value == Produktelemetdaten.Rohr)
                    {
                        result.Add(new Vdi3805Message("Es fehlen QuerschnittsbezogeneRohrdaten.", blatt29TgaNummer));
                        // A Rohr missing its cross-section data is not also checked for length
                        // data, so it gets at most one of the two pipe messages.
                        continue;
                    }
                }

                if (blatt29TgaNummer.LängenbezogeneRohrdaten == null)
                {
                    if (produktelementdaten.Produktkennung.Value == Produktelemetdaten.Rohr)
                        result.Add(new Vdi3805Message("Es fehlen LängenbezogeneRohrdaten.", blatt29TgaNummer));
                }
            }
        }
    }
}
