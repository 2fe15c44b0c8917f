/*
 * Runs the overlapping-line rule on the active drawing with its results mode switched on. If the
 * rule reports anything, each entry is written to DoppelteLinien.txt on the desktop, and the file
 * is then opened in Notepad.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden {

	[CommandRegistration("CheckDrawingSymbols", Hidden = true)]
	public class CheckDrawingSymbolsCommand : CadApiCommand {

        private readonly IZeichnungsOptimierungsService _zeichnungsOptimierungsService;

        public CheckDrawingSymbolsCommand(IZeichnungsOptimierungsService zeichnungsOptimierungsService) {
            _zeichnungsOptimierungsService = zeichnungsOptimierungsService;
        }

        public override void ExecuteNonInteractive() {
            var drawing = CadDocument as VectorDrawDocument;

            // Single() throws if the service holds no rule of this type or holds more than one.
            var löscheÜberlappendeLinienRegel = _zeichnungsOptimierungsService.Regeln.OfType<LöscheÜberlappendeLinien>().Single();
			// The rule's options are replaced with a new object that sets only the duplicate-line
			// flag, so every other option keeps its default value.
			löscheÜberlappendeLinienRegel.Options = new TexteLinienOptimierungsOptionen() {
                IsDoppelteLinienEntfernenRegelEnabled = true
			};
            löscheÜberlappendeLinienRegel.IsResultsModus = true;
            löscheÜberlappendeLinienRegel.Execute(drawing.vdDocument);

            if(löscheÜberlappendeLinienRegel.ResultInfo.Any()) {
				var filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "DoppelteLinien.txt");
				TextWriter tw = new StreamWriter(filename);
                var count = 0;
				foreach(var s in löscheÜberlappendeLinienRegel.ResultInfo) {
					// count++ is a post-increment, so the first entry is written with the number
					// 0, the second with 1, and so on.
					tw.WriteLine("{0} {1}", count++, s);
				}
				tw.Close();
				Process.Start("notepad.exe", filename);
			}
		}
	}
}
