/*
 * Keeps a VectorDraw document's redraw switched off from construction until Dispose, and Dispose
 * always sets it back to false whatever it was before.
 */
using System;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
	internal class RedrawDisabledSection : IDisposable
	{
		private readonly vdDocument _vdDocument;

		public RedrawDisabledSection(vdDocument vdDocument)
		{
			_vdDocument = vdDocument;
			_vdDocument.DisableRedraw = true;
		}

		public void Dispose()
		{
			_vdDocument.DisableRedraw = false;
		}
	}
}
