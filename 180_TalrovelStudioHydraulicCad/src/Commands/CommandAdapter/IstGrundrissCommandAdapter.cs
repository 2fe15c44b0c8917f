/*
 * Gates a command string on the active drawing. CanExecute is true only when the active project's
 * active document is a DWG document whose drawing type is plan.
 */
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.CommandAdapter
{
	public class IstGrundrissCommandAdapter : global::Talrovel.Studio.Engine.CommandModel.Adapter.CommandAdapter
	{
		public IstGrundrissCommandAdapter(string commandString)
			: base(commandString)
		{
		}

		public override bool CanExecute(object parameter)
		{
			// Both a missing project or document and a non-DWG document fall into the false branch
			// through the null-conditional and the negated type pattern.
			if (ServiceLocator.Resolve<IProjectServices>().ActiveProject?.ActiveDocument is not IDwgDocument doc)
			{
				return false;
			}

			return doc.DrawingInfo.DrawingType == DrawingType.plan;
		}
	}
}
