using Talrovel.Core.EntityModel.EntityEditor;

namespace Talrovel.Core.EntityModel.Enities
{
	public abstract partial class CadEntity
	{
		/// <summary>
		/// Opens the editor registered for this entity's type (see EntityEditorRegistrations).
		/// </summary>
		public bool Edit()
		{
			return EntityEditorRegistrations.Edit(new[] { this });
		}
	}
}
