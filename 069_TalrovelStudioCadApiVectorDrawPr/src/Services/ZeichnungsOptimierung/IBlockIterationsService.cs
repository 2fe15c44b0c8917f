/*
 * Declares access to a VectorDraw document's figures, either all of them, only those on unlocked
 * layers, or grouped in a string-keyed dictionary, plus removing one figure.
 */
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung {
	public interface IBlockIterationsService {
		IEnumerable<vdFigure> GetAllFigures(vdDocument vdDocument);
		IEnumerable<vdFigure> GetAllFiguresOnUnlockedLayers(vdDocument vdDocument);
        Dictionary<string, List<vdFigure>> GetAllFiguresMitBlockZuordnung(vdDocument vdDocument);

        void RemoveFigure(vdFigure figure);
	}
}
