using Talrovel.Core.CadApi.CadFormat;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung {
    // 086's older CadColor (Talrovel.Studio.CadApi) would hide 184's, which CadColors and the rules hand in.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;

	/// <summary>
	/// Assigns colour and layer to figures, and colour to layers, within a document.
	/// </summary>
	public interface IFigurenPropertyZuweisungsService {
		void SetFigureColor(IvdFigure figure, CadColor color);
		void SetFigureToLayer(vdDocument vdDocument, IvdFigure figure, string layerName);
		void SetLayerColor(vdDocument vdDocument, vdLayer layerName, CadColor color);
	}
}
