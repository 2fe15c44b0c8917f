using System.Collections.Generic;
using System.Windows.Input;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.QuickFixes
{
	/// <summary>
	/// Ermöglicht das Beheben von fehlerhaftem Bauteilen durch einen Messageviewer-Button.
	/// </summary>
	public interface IRohrnetzBauteileQuickFix : IQuickFix, ICommand
	{
		/// <summary>
		/// Enumeration mit Bauteilen, die gerade fehlerhaft sind.
		/// </summary>
		IEnumerable<IRohrnetzBauteil> RohrnetzBauteile { get; set; }

		/// <returns>gibt das Quickfix selbst zurück</returns>
		IRohrnetzBauteileQuickFix SetBauteile(params IRohrnetzBauteil[] fehlerhafteBauteile);
	}
}
