/*
 * Describes the input and output options of a fitting as a child of its base-data record. Coded
 * input and output types sit alongside free-text descriptions.
 */
#nullable enable

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.15", "Input-/Output-Möglichkeiten (710.15)", "700")]
	public class InputOutput : Vdi3805RecordIndexed
	{
		public InputOutput(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		/// <summary>
		/// Typed view of the parent; null if the parent is absent or of another type.
		/// </summary>
		[Browsable(false)]
		public new ArmaturenGrunddaten? ParentRecord
		{
			get => base.ParentRecord as ArmaturenGrunddaten;
		}

		/// <summary>
		/// Input holds a single code rather than a set. Since it is an unchecked long?, an unlisted
		/// code survives as read.
		/// </summary>
		[VdiDisplayName(3, "Input-Möglichkeiten")]
		[Category("Satzdaten")]
		[Description("0 = keine, 1 = Temperaturfühler, 2 = Druckfühler, 3 = Anwesenheit, 4 = Fensterkontakt, 5 = Taupunktfühler, 6 = Umschaltung Heizen/Kühlen, 7 = analog (0...10) V, 99 = Sonstige")]
		public long? Input { get; set; }

		/// <summary>
		/// Expected only when Input is 99. This class does not check that dependency.
		/// </summary>
		[VdiDisplayName(4, "Beschreibung Input-Möglichkeiten")]
		[Category("Satzdaten")]
		[Description("wenn lfd. Nr. 3 = 99")]
		public string? BeschreibungInput { get; set; }

		/// <summary>
		/// Output codes 0–2. A null value means the field was not given, which keeps it apart from
		/// 0, meaning none.
		/// </summary>
		[VdiDisplayName(5, "Output-Möglichkeiten")]
		[Category("Satzdaten")]
		[Description("0 = keine, 1 = binäre Schalten/Stellen, 2 = analog")]
		public long? Output { get; set; }

		/// <summary>
		/// Free text describing which process value the device reports.
		/// </summary>
		[VdiDisplayName(6, "Beschreibung Prozesswert")]
		[Category("Satzdaten")]
		[Description("z.B. aktuellen Volumenstrom, Leisungsangabe, Position, Fensterkontakt ausgelöst")]
		public string? BeschreibungProzesswert { get; set; }
	}
}
