/*
 * Holds a fieldbus protocol record belonging to a fitting's base-data record. It has three coded
 * fields: the protocol, a free-text description, and certification.
 */
#nullable enable

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.14", "Feldbus-Protokoll (710.14)", "700")]
	public class FeldbusProtokoll : Vdi3805RecordIndexed
	{
		public FeldbusProtokoll(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		/// <summary>
		/// Hides the base property with a typed view. The as-cast yields null when the parent is
		/// missing or is not an ArmaturenGrunddaten.
		/// </summary>
		[Browsable(false)]
		public new ArmaturenGrunddaten? ParentRecord
		{
			get => base.ParentRecord as ArmaturenGrunddaten;
		}

		[VdiDisplayName(3, "Feldbus-Protokoll")]
		[Category("Satzdaten")]
		[Description("0 = keines, 1 = BACnet MS/TP, 2 = Modbus RTU, 3 = BACnet IP, 4 = Modbus TCP, 5 = MP-Bus, 6 = KNX, 7 = Cloud-Einbindung, 99 = Sonstige")]
		public long? FeldBusProtokoll { get; set; }

		/// <summary>
		/// Only meaningful when FeldBusProtokoll is 99. Nothing in this class enforces that
		/// pairing.
		/// </summary>
		[VdiDisplayName(4, "Beschreibung Feldbus-Protokoll")]
		[Category("Satzdaten")]
		[Description("wenn lfd. Nr. 3 = 99")]
		public string? BeschreibungFeldbusProtokoll { get; set; }

		/// <summary>
		/// Stored as a raw nullable number, so codes outside 0–2 are accepted unchanged.
		/// </summary>
		[VdiDisplayName(5, "Zertifizierung vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = BTL, 2 = KNX")]
		public long? ZertifizierungVorhanden { get; set; }
	}
}
