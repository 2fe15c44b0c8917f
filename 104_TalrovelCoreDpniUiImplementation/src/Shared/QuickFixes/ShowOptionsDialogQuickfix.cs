/*
 * Converts the "panel" solution parameter into an OptionsDialogPanel and passes it to the callback
 * given to the constructor, which opens the options dialog.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Dpni.Implementation.Solutions;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
	[ApplyQuickfixToAttribute("ShowOptionsDialog")]
	public class ShowOptionsDialogQuickfix : QuickFix
	{
		private readonly System.Action<OptionsDialogPanel> _showOptionsDialog;

		public override string Text
		{
			get { return Resources.ShowOptionsDialogQuickfix_Optionen_anzeigen; }
		}

		public override string Description
		{
			get { return Resources.ShowOptionsDialogQuickfix_Öffnet_den_Options_Dialog; }
		}

		public OptionsDialogPanel TargetPanel { get; protected set; }

		/// <summary>
		/// Chaining to the private constructor sets SortId to 99 before the callback is stored.
		/// </summary>
		public ShowOptionsDialogQuickfix(System.Action<OptionsDialogPanel> showOptionsDialog)
			: this()
		{
			_showOptionsDialog = showOptionsDialog;
		}

		private ShowOptionsDialogQuickfix()
		{
			SortId = 99;
		}

		public override void Execute(object parameter)
		{
			var panel = DpniConverter.OptionsDialogPanelFromString(GetSolutionParameter("panel"));
			// The converter result is nullable. When the text cannot be converted,
			// GetValueOrDefault passes the enum's default value, so a dialog still opens.
			_showOptionsDialog(panel.GetValueOrDefault());
		}
	}
}
