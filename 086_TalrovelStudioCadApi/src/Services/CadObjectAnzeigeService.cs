/*
 * Highlights a set of CAD handles: it optionally selects them, replaces any earlier accentuation
 * with the given colors and zooms the editor onto them. The single-color overload turns its
 * handles into handle/color pairs and passes them to the pair overload, which does the work.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.Services
{
	/// <summary>
	/// Stellt Funktionen für das Farben/Markieren/Anzeigen von CAD-Objekten zur Verfügung.
	/// </summary>
	public class CadObjectAnzeigeService : ICadObjectAnzeigeService
	{
		readonly ICadEditor _cadEditor;
		readonly ICadAccentuationService _cadAccentuationService;

		public CadObjectAnzeigeService(ICadEditor cadEditor,
									   ICadAccentuationService cadAccentuationService)
		{
			_cadEditor = cadEditor;
            _cadAccentuationService = cadAccentuationService;
		}


		public void Show(IEnumerable<CadHandle> cadHandles,
						 Color? color,
						 SelectionThickness selectionThickness,
						 bool selectHandles)
		{
			// A null color falls back to SelectionColors.TeilstreckenColor, so every handle in
			// this overload gets the same color.
			color = color ?? SelectionColors.TeilstreckenColor;

            IEnumerable<KeyValuePair<string, Color>> handlesAndColors = cadHandles.Select(h => new KeyValuePair<string, Color>(h, color.Value));

			Show(handlesAndColors, selectionThickness, selectHandles);
		}

		public void Show(IEnumerable<KeyValuePair<string, Color>> handlesAndColors,
                         SelectionThickness selectionThickness,
                         bool selectHandles)
        {
            // Materialized once because the pairs are enumerated twice, for the handle array and
            // for the accentuation.
            var comparableHandlesAndColors = handlesAndColors as KeyValuePair<string, Color>[] ?? handlesAndColors.ToArray();
            CadHandle[] cadHandles = comparableHandlesAndColors.Select(kv => new CadHandle(kv.Key)).ToArray();

            if (selectHandles)
                _cadEditor.SetSelectedHandles(cadHandles);

            // Earlier accentuations are removed first, so only this call's handles stay marked.
            _cadAccentuationService.RemoveAccentuations();
            _cadAccentuationService.Accentuate(comparableHandlesAndColors, selectionThickness, 0, true);
            // The zoom uses the same handles, so the view fits the marked objects.
            _cadEditor.Zoom(new CadHandleCollection(_cadEditor.Drawing) { cadHandles });
		}
	}
}
