using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt Dienste bereit, um für <see cref="RohrnetzBauteil"/> innerhalb
	/// eines <see cref="IPipeNetwork"/> <see cref="RohrnetzBauteil.ObjectId"/>
	/// einzusetzen.
	/// </summary>
	public interface IBauteilIdErmittlungsRegel
	{
		/// <summary>
		/// Einmalig die Bauteil ids für ein Netzwerk bestimmen.
		/// </summary>
		void Execute(IMutablePipeNetwork network, IReadonlyBauteilPrefixRepository prefixRepository);
	}
}
