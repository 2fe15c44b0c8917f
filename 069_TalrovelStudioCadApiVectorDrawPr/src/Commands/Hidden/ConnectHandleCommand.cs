/*
 * Asks the user for a handle and looks up the matching CAD object. If one is found, it is
 * highlighted and a new line is added from the world origin to the object's centre point.
 */
using Teigha.Geometry;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden {
	[CommandRegistration("ConnectHandle", Hidden = true)]
	public class ConnectHandleCommand : CadApiCommand {

		private readonly IInputBoxDialog _inputBox;
		private string _handle;
		public ConnectHandleCommand(IInputBoxDialog inputBox) {
			_inputBox = inputBox;
		}

		public override bool GetUserInput() {
			_handle = _inputBox.GetString("Suche das Entity mit dem Handle", null, "", "Handle");
			// A null or empty entry yields false, meaning there is no handle to search for.
			return !string.IsNullOrEmpty(_handle);
		}

		public override void ExecuteNonInteractive() {
			var figure = CadDocument.Drawing.CadObjects.TryGetCadObject(_handle);
			// When no object matches the handle, nothing is highlighted and no line is added.
			if(figure != null) {
				CadEditor.HighLight(figure.Handle, true);

				var line = new CadLine(Point3d.Origin, figure.CenterPoint);
				CadDocument.Drawing.CadObjects.Add(line, true);
			}
		}
	}
}
