/*
 * Gates a command string on the active drawing. CanExecute is true only when the active document
 * of the active project is a DWG document whose drawing type is schema.
 */
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.CommandAdapter
{
	public class IstStrangschemaCommandAdapter : global::Talrovel.Studio.Engine.CommandModel.Adapter.CommandAdapter
	{
		public IstStrangschemaCommandAdapter(string commandString)
			: base(commandString)
		{
		}

		public override bool CanExecute(object parameter)
		{
			// A null project, a null document or a non-DWG document all yield false before
			// DrawingInfo is touched.
			if (ServiceLocator.Resolve<IProjectServices>()
				    .ActiveProject?.ActiveDocument is not IDwgDocument doc)
			{
				return false;
			}

			return doc.DrawingInfo.DrawingType == DrawingType.schema;
		}
	}
}
