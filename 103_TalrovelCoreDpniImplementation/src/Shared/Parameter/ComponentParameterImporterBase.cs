/*
 * Generic importer that collects every component of type TComponentType from all Teilstrecken and
 * looks up the parameter object of type TParameterType whose Id equals the component's ObjectId.
 * It passes each matched pair to the subclass's ImportData.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.ComponentParameter;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter
{
	internal abstract class ComponentParameterImporterBase<TParameterType, TComponentType> : IComponentParameterImporter
		where TParameterType : ComponentParameterObject
		where TComponentType : IRohrnetzBauteil
	{
		public IEnumerable<string> Import(TeilstreckenModell teilstreckenModell, ParameterList parameterList)
		{
			// Distinct removes repeated entries from the flattened Bauteile, so a component listed
			// in several Teilstrecken is handled once.
			var components = teilstreckenModell.AlleTeilstrecken.SelectMany(t => t.Bauteile)
				.OfType<TComponentType>().Distinct().ToArray();
			var listOfImportedComponents = new List<string>();
			foreach (TComponentType component in components)
			{
				// SingleOrDefault throws if two parameters of this type share the same Id. If none
				// matches, the component is skipped and not reported.
				var parameter = parameterList.ComponentParameter.OfType<TParameterType>()
					.SingleOrDefault(p => p.Id == component.ObjectId);
				if (parameter != null)
				{
					ImportData(parameter, component);
					listOfImportedComponents.Add(component.ObjectId);
				}
			}
			return listOfImportedComponents;
		}

		protected abstract void ImportData(TParameterType parameter, TComponentType component);
	}
}
