/*
 * Extends the TGA number record with two record indices read from its data. These indices resolve
 * to type-specific data records A and D within Produktelementdaten. They also narrow and order the
 * geometry cross-references offered for this number.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "800", "TGA-Nummer (800)", "110", true)]
	public class Blatt02TgaNummer : Blatt01.TgaNummer
	{
		public Blatt02TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		/// <summary>
		/// The two indices are read with start arguments 53 and 58 and the same second argument, 5.
		/// </summary>
		[Browsable(false)]
		public int? TypspezifischeDatenA_Index => GetRecordIndex(53, 5);

		[Browsable(false)]
		public int? TypspezifischeDatenD_Index => GetRecordIndex(58, 5);

		[Browsable(false)]
		public TypspezifischeDatenA? TypspezifischeDatenA
		{
			// Returns null when the record cannot be resolved. The "710.01" argument selects the
			// record type to look up.
			get => GetIndexedRecord<TypspezifischeDatenA>(Produktelementdaten, TypspezifischeDatenA_Index, "710.01");
		}

		[Browsable(false)]
		public TypspezifischeDatenD? TypspezifischeDatenD
		{
			get => GetIndexedRecord<TypspezifischeDatenD>(Produktelementdaten, TypspezifischeDatenD_Index, "710.04");
		}

		protected override IEnumerable<QuerverweisGeometrie> GetMatchingQuerverweiseGeometrie()
		{
			// Every element must be a Blatt02QuerverweisGeometrie, otherwise the Cast throws.
			// Generic entries with no index are always kept. An indexed entry is kept only when
			// its index equals TypspezifischeDatenA's index. If TypspezifischeDatenA is null, the
			// comparison is against null, so only the generic entries pass.
			return base.GetMatchingQuerverweiseGeometrie()
				.Cast<Blatt02QuerverweisGeometrie>()
				.Where(g => !g.Index710_01.Index.HasValue || g.Index710_01.Index == TypspezifischeDatenA?.Index);
		}

		protected override IOrderedEnumerable<QuerverweisGeometrie>? GetSortedQuerverweiseGeometrie(IEnumerable<QuerverweisGeometrie>? matchingQuerverweiseGeometrie)
		{
			// OrderBy on a bool puts false before true, so generic entries come first and specific
			// ones follow. OrderBy is stable, so the original order is kept within each group. A
			// null input returns null.
			return matchingQuerverweiseGeometrie?.OrderBy(v => ((Blatt02QuerverweisGeometrie)v).Index710_01.Index.HasValue);
		}
	}
}
