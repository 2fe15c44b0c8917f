/*
 * Runs the enabled optimization rules against a VectorDraw document. OptimiereZeichnung first
 * loads the preset's options into every rule, then keeps the rules whose options are set and that
 * report themselves enabled. It sorts those by ascending priority and executes them one by one
 * with redraw disabled, ending with a single regeneration.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
	internal class ZeichnungsOptimierungsService : IZeichnungsOptimierungsService
	{
        private readonly IExceptionalProgressIndicator _progressIndicator;
        public IEnumerable<IZeichnungsOptimierungsRegel> Regeln { get; private set; }

		public ZeichnungsOptimierungsService(IZeichnungsOptimierungsRegel[] regeln, IExceptionalProgressIndicator progressIndicator)
		{
			Regeln = regeln;
		    _progressIndicator = progressIndicator;
		}

		public void OptimiereZeichnung(VectorDrawDocument vectorDrawDocument, ZeichnungsOptimierungsPreset optionenPreset)
		{
			// A missing document is reported as a user error.
			if (vectorDrawDocument == null)
			{
				throw new InvalidUserOperationException("Die Zeichnungsoptimierung kann nur innerhalb von PelneFen aufgerufen werden.", false);
			}
            
			foreach (var regel in Regeln)
			{
				//  diese Methode setzt auch die Optionen für jede Regel
				regel.LoadOptions(optionenPreset);
			}
			
			// Options must be loaded before this filter because IsEnabled reads them. Ascending
			// order means the settings rules (priorities 40 to 80) run before the text and line
			// rules (140 to 210).
			var regelnInAbarbeitung = Regeln
				.Where(regel => regel.Options != null && regel.IsEnabled)
				.OrderBy(regel => regel.Priority).ToArray();

			//  Leider scheint der Redraw beim vdDocument nicht richtig abgeschaltet werden zu können,
			//  wenn die Methode nicht statisch in einer using-Klammer aufgerufen wird.
			using (new RedrawDisabledSection(vectorDrawDocument.vdDocument))
			{
                // The progress total is the number of rules selected.
                _progressIndicator.StartWork("Optimiere Zeichnung...", regelnInAbarbeitung.Length);
                
				foreach (var aktuelleRegel in regelnInAbarbeitung)
				{
					_progressIndicator.Description = $"{aktuelleRegel.LocalizedName} in Arbeit...";
                    _progressIndicator.ProgressValue++;
					aktuelleRegel.Execute(vectorDrawDocument.vdDocument);
				}

				// Regeneration runs once, after all rules and while redraw is still disabled.
				vectorDrawDocument.Regenerate();
			}
		}
	}
}
