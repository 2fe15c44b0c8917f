using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.TestInfrastructure.BauteilFactory
{
	/// <summary>
	/// Testbauteil für Bauteilfactory-Tests
	/// </summary>
	[BauteilRegistrationAttribute]
	public class Testbauteil : BauteilMitZweiAnschlüssen
	{
		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public Testbauteil()
		{
		}
	}
}
