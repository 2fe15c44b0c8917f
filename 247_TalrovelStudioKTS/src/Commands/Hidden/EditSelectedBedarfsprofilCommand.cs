/*
 * A hidden command that only opens the editor on ZuEditierendesBedarfsprofil. The actual work
 * happens in GetUserInput, and ExecuteNonInteractive does nothing.
 */
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.UiServices;

namespace Talrovel.Studio.KTS.Commands.Hidden
{
	[CommandRegistration("EditSelectedBedarfsprofil", Hidden = true)]
	public class EditSelectedBedarfsprofilCommand : KtsCommand 
	{
		readonly IEditor _editor;

		public EditSelectedBedarfsprofilCommand(IEditor editor)
		{
			_editor = editor;
		}

		public SummiertesBedarfsprofil SummiertesBedarfsprofil { get; set; }

		public Bedarfsprofil ZuEditierendesBedarfsprofil { get; set; }

        public override void ExecuteNonInteractive() { }

		public override bool GetUserInput()
		{
			// Only an Edit result of exactly true counts as confirmation; any other result cancels
			// the command.
			return _editor.Edit(ZuEditierendesBedarfsprofil) == true;
		}
	}
}
