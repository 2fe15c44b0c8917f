/*
 * Gates a command string on the current trade. CanExecute is true only while the
 * GewerkLayerManager singleton reports the Abwasser trade id, and the parameter is ignored.
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Hydraulic.Cad.Layermodel;
using Talrovel.Studio.Hydraulic.Cad.Properties;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.CommandAdapter
{
	public class IstAbwasserCommandAdapter : global::Talrovel.Studio.Engine.CommandModel.Adapter.CommandAdapter
	{
		public IstAbwasserCommandAdapter(string commandString)
			: base(commandString)
		{
		}

		public override bool CanExecute(object parameter)
		{
			// The trade is read again on every call, so the result follows whichever trade is
			// current at check time.
			return GewerkLayerManager.Instance.GetGewerId() == GewerkId.Abwasser;
		}
	}
}
