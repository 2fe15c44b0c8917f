/*
 * Internal contract for reordering a document's figures, moving figures of a given vdFigure type,
 * or hatches specifically, to the back or the front.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung {
	internal interface IZeichnungsReihenfolgenModifizierService {
		void BringToBackground<T>(vdDocument document) where T : vdFigure;
        void BringToForeground<T>(vdDocument document) where T : vdFigure;

		void BringHatchToBackground(vdDocument document);
		void BringHatchToForeground(vdDocument document);
	}
}
