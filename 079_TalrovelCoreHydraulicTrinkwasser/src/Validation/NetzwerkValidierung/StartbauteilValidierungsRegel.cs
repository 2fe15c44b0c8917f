/*
 * The start-component rule inherits all of its checking from StartbauteilValidierungsRegelBase and
 * only supplies the network navigation parameters that the base class works with.
 */
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.NetzwerkValidierung
{
	/// <summary>
	/// Prueft das Startbauteil des gegebenen TeilstreckenModells.
	/// </summary>
	internal class StartbauteilValidierungsRegel: StartbauteilValidierungsRegelBase
	{
    public StartbauteilValidierungsRegel(
      INetzwerkNavigationsParameter netzwerkNavigationsParameter
    )
		{
			// The argument is stored as given, without a null check, so a null value reaches the
			// base property unchanged.
			this.NetzwerkNavigationsParameter = netzwerkNavigationsParameter;
		}
	}
}
