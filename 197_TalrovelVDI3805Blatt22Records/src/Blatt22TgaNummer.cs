/*
 * Adds two optional sub-records to the TGA number record. Each is located by an index from
 * GetRecordIndex (at 53 and 58, width argument 5) and fetched from the product element data under
 * its record type. GetTechnicalDataRecords appends each sub-record that is found, together with
 * its flattened children.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
	public class Blatt22TgaNummer : TgaNummer
	{
		public Blatt22TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
			: base(vdi3805Library, originalData, recordInformation)
		{
		}

		[Browsable(false)]
		public int? InternerSpeicherTrinkwassererwärmer_Index => base.GetRecordIndex(53, 5);

		[Browsable(false)]
		public InternerSpeicherTrinkwassererwärmer InternerSpeicherTrinkwassererwärmer =>
			GetIndexedRecord<InternerSpeicherTrinkwassererwärmer>(Produktelementdaten,
				InternerSpeicherTrinkwassererwärmer_Index, @"710.11");

		[Browsable(false)]
		public int? Gaswärmepumpe_Index => base.GetRecordIndex(58, 5);

		[Browsable(false)]
		public Gaswärmepumpe Gaswärmepumpe =>
			GetIndexedRecord<Gaswärmepumpe>(Produktelementdaten,
				Gaswärmepumpe_Index, @"710.13");


		public override IEnumerable<Vdi3805Record> GetTechnicalDataRecords()
		{
			// Result order is the base records, then the storage heater, then the gas heat pump,
			// each followed by its own sub-records.
			var records = base.GetTechnicalDataRecords().ToList();

			// The expression-bodied property repeats its lookup on each access, up to three times
			// in this block.
			if (InternerSpeicherTrinkwassererwärmer != null)
			{
				records.Add(InternerSpeicherTrinkwassererwärmer);

				records.AddRange(InternerSpeicherTrinkwassererwärmer.GetFlattenSubRecords());
			}

			if (Gaswärmepumpe != null)
			{
				records.Add(Gaswärmepumpe);
				records.AddRange(Gaswärmepumpe.GetFlattenSubRecords());
			}

			return records;
		}
	}
}
