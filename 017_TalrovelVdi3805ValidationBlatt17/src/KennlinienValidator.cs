/*
 * Checks a VDI 3805 sheet 17 record tree for missing type-specific sub-records and missing values,
 * and reports each problem as a Vdi3805Message that points at the record concerned. Validate first
 * flattens the tree and collects every VentilGrunddaten, then tests each valve type against the
 * 710.xx sub-records it requires. It then scans all TypspezifischeDatenA records for an absent
 * numeric setting. Both passes append to one shared list, so structure messages come before
 * missing-value messages, and a tree with no problems yields an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Blatt17;
using static Talrovel.Vdi3805.Validation.Helpers;
using Talrovel.VDI3805;

namespace Talrovel.Vdi3805.Validation.Blatt17
{
    [Blattnummer(17)]
    public class KennlinienValidator : IValidator
    {
        public string Name => "Kennlinien";

        /// <summary>
        /// Returns a constant true, so this property never switches the validator off.
        /// </summary>
        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            var result = new List<Vdi3805Message>();
            //1. Rekursiv aufräumen: für alle Datensätze für Typen, die Unterdatensätze benötigen: was müsste vorhanden sein? was ist vorhanden? -> Fehlermeldung anzeigen.
            var ventildaten = root.GetFlattenSubRecords().OfType<VentilGrunddaten>().ToArray();

            // The valve records are held in an array, so each of the many type checks below
            // iterates the same list instead of walking the tree again.
            ValidateUnterdatensätze(ventildaten, result);

            ValidateFehlendeWerte(root, result);

            return result;
        }

        private void ValidateFehlendeWerte(Vdi3805Record root, List<Vdi3805Message> result)
        {
            //2. Für jeden Datensatz 710.01 muss ein Wert im Element 318 vorhanden sein
            var ventildaten = root.GetFlattenSubRecords().OfType<TypspezifischeDatenA>();
            // The message text casts the parent to Blatt01.Bauteildaten and prints that record's
            // own parent. Each TypspezifischeDatenA found here must therefore have a Bauteildaten
            // parent, because any other parent type raises InvalidCastException.
            result.AddRange(ventildaten.Where(a => !a.EinstellungANumerisch.HasValue).Select(r => new Vdi3805Message($"Für Datensatz 710.01 fehlt die Angabe 'Einstellung Numerisch': {((Talrovel.VDI3805.Blatt01.Bauteildaten)r.ParentRecord).ParentRecord}", r)));
        }

        private void ValidateUnterdatensätze(VentilGrunddaten[] ventildaten, List<Vdi3805Message> result)
        {
            // Only direct SubRecords are checked, so a 710.01 record nested one level deeper does
            // not count. Valve types that none of these checks name produce no message.
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Regulierventil||
                                                   g.ArmaturentypEnum == ArmaturenType.Regulierventil_eigensicher) && !g.SubRecords.OfType<TypspezifischeDatenA>().Any())
                .Select(r => new Vdi3805Message($"Regulierventil ohne Datensatz 710.01: {r.ParentRecord} ({r})", r)));

            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Entnahmearmatur ||
                                                    g.ArmaturentypEnum == ArmaturenType.Entnahmearmatur_eigensicher) && !g.SubRecords.OfType<TypspezifischeDatenB>().Any())
                .Select(r => new Vdi3805Message($"Entnahmearmatur ohne Datensatz 710.02: {r.ParentRecord} ({r})", r)));

            // Entnahmearmatur_eigensicher is also matched by the check above, so one that lacks
            // both 710.02 and 710.03 yields two messages.
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Entnahmearmatur_eigensicher) && !g.SubRecords.OfType<TypspezifischeDatenC>().Any())
                .Select(r => new Vdi3805Message($"Entnahmearmatur Eigensicher ohne Datensatz 710.03: {r.ParentRecord} ({r})", r)));
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Rueckflussverhinderere) && !g.SubRecords.OfType<TypspezifischeDatenC>().Any())
                .Select(r => new Vdi3805Message($"Rückflussverhinderer Eigensicher ohne Datensatz 710.03: {r.ParentRecord} ({r})", r)));
            // Rohrtrenner needs both 710.03 and 710.04, and each is checked on its own. A
            // Rohrtrenner with neither gets two messages, one from this check and one from the
            // next.
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Rohrtrenner) && !g.SubRecords.OfType<TypspezifischeDatenC>().Any())
                .Select(r => new Vdi3805Message($"Rohrtrenner Eigensicher ohne Datensatz 710.03: {r.ParentRecord} ({r})", r)));

            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Rohrtrenner) && !g.SubRecords.OfType<TypspezifischeDatenD>().Any())
                .Select(r => new Vdi3805Message($"Rohrtrenner Eigensicher ohne Datensatz 710.04: {r.ParentRecord} ({r})", r)));

            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Druckminderer) && !g.SubRecords.OfType<TypspezifischeDatenE>().Any())
                .Select(r => new Vdi3805Message($"Druckminderer ohne Datensatz 710.05: {r.ParentRecord} ({r})", r)));
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Zaehleinrichtung) && !g.SubRecords.OfType<TypspezifischeDatenF>().Any())
                .Select(r => new Vdi3805Message($"Zähleinrichtung ohne Datensatz 710.06: {r.ParentRecord} ({r})", r)));
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Messeinrichtung) && !g.SubRecords.OfType<TypspezifischeDatenG>().Any())
                .Select(r => new Vdi3805Message($"Messeinrichtung ohne Datensatz 710.08: {r.ParentRecord} ({r})", r)));
            // Messeinrichtung_KW requires TypspezifischeDatenH (710.09), while plain
            // Messeinrichtung requires TypspezifischeDatenG (710.08). Both messages start with the
            // same prefix, and only the record number differs.
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Messeinrichtung_KW) && !g.SubRecords.OfType<TypspezifischeDatenH>().Any())
                .Select(r => new Vdi3805Message($"Messeinrichtung ohne Datensatz 710.09: {r.ParentRecord} ({r})", r)));

            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Sicherheitsventil) && !g.SubRecords.OfType<TypspezifischeDatenI>().Any())
                .Select(r => new Vdi3805Message($"Sicherheitsventil ohne Datensatz 710.10: {r.ParentRecord} ({r})", r)));
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Ringleitungsarmatur) && !g.SubRecords.OfType<TypspezifischeDatenJ>().Any())
                .Select(r => new Vdi3805Message($"Ringleitungsarmatur ohne Datensatz 710.11: {r.ParentRecord} ({r})", r)));
            // Regelungsarmatur_mit_Antrieb shares the 710.01 requirement with the two
            // Regulierventil types.
            result.AddRange(ventildaten.Where(g => (g.ArmaturentypEnum == ArmaturenType.Regelungsarmatur_mit_Antrieb) && !g.SubRecords.OfType<TypspezifischeDatenA>().Any())
                .Select(r => new Vdi3805Message($"Regelungsarmatur mit Antrieb ohne Datensatz 710.01: {r.ParentRecord} ({r})", r)));
        }
    }
}
