using System;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
	/// <summary>
	/// The documentation actions of the result page (report, schema, parts list), handed in by the
	/// host that shows the wizard; an action left null is not offered.
	/// </summary>
	public class KtsCommands
	{
		public Action PrintKtsReport { get; set; }
		public Action GenerateKtsSchema { get; set; }
		public Action EditKtsPartsList { get; set; }
		public Action PrintKtsPartsList { get; set; }
	}
}
