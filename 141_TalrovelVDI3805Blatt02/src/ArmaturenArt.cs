/*
 * Defines the fitting kinds as fixed numeric codes. Each member carries a description key that is
 * resolved through ArmaturenArtLoader. VdiEnumConverter converts the members for display and
 * editing.
 */
#nullable enable

using System.ComponentModel;
using Talrovel.VDI3805.Tools;

namespace Talrovel.VDI3805.Blatt02
{
	/// <summary>
	/// The numbers are set explicitly, so reordering or inserting members does not change the code
	/// of any existing kind.
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum ArmaturenArt
	{
		[EnumDescription("ArmaturenArt_HeizkörperarmaturEinrohr", typeof(ArmaturenArtLoader))]
		HeizkörperarmaturEinrohr = 1,
		[EnumDescription("ArmaturenArt_HeizkörperarmaturZweirohr", typeof(ArmaturenArtLoader))]
		HeizkörperarmaturZweirohr = 2,
		[EnumDescription("ArmaturenArt_ArmaturFürFlächenheizung", typeof(ArmaturenArtLoader))]
		ArmaturFürFlächenheizung = 3,
		[EnumDescription("ArmaturenArt_AbsperrUndRegelarmatur", typeof(ArmaturenArtLoader))]
		AbsperrUndRegelarmatur = 4,
		[EnumDescription("ArmaturenArt_ArmaturMitFestwiderstand", typeof(ArmaturenArtLoader))]
		ArmaturMitFestwiderstand = 5,
		[EnumDescription("ArmaturenArt_SicherungsUndSicherheitsarmatur", typeof(ArmaturenArtLoader))]
		SicherungsUndSicherheitsarmatur = 6,
		/// <summary>
		/// 999 is the catch-all for other designs. It leaves a gap after 6, so a code such as 7
		/// casts to a value that matches no named member.
		/// </summary>
		[EnumDescription("ArmaturenArt_SonstigeAusführung", typeof(ArmaturenArtLoader))]
		SonstigeAusführung = 999,
	}
}
