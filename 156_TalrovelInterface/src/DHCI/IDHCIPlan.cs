/*
 * Enums shared by plan code: file actions, message codes, component groups and component types.
 */
namespace Talrovel.Interface.DHCI
{
	public enum DHCIFileActionAttribute
	{
		/// <summary>
		/// faNo uses -1 to stay apart from the real actions numbered 0 to 4.
		/// </summary>
		faNo								= -1,
		faNew								= 0,
		faOpen								= 1,
		faClose								= 2,
		faSave								= 3,
		faChanged							= 4,
	}

	public enum DhciMessageCode
	{
		NoCode,
		BauteilZuKurz,
		SeitenAnzahlUngleich4,
		InnenliegenderRaum,
		GaubeNichtErkannt,
	}

	public enum BtlGroup
	{
		No				= -1,
		Fenster			= 0,
		Tueren			= 1,
		Waende			= 2,
		Daecher			= 3,
		Decken			= 4,
		Boeden			= 5,
	}

	public enum BtlType
	{
		NO											= -1,
		AF											= 0,   
		AT											= 1,
		AW											= 2,
		DA											= 3,
		IF											= 4,
		IT											= 5,
		IW											= 6,
		/// <summary>
		/// Value 7 is skipped, so casting 7 to BtlType yields no named member.
		/// </summary>
		DE											= 8,
		FB											= 9,
		BA											= 10,    
		GA											= 11,
		GW											= 12,
		WD											= 13,
		DD											= 14,
		BD											= 15,
		AB											= 16,
		DF											= 17,
	}
}
