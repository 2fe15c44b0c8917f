/*
 * Interface a host implements to supply label data, such as label text built from property names
 * and a format string, plus per-id variables and storage options.
 */
using System.Collections.Generic;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data;

public interface ILabelingDataProvider
{
	bool CanLabelDrawing { get; }
	string TryGetBeschriftungsObjektTypName(string entityHandle);

	string GetBeschriftungsText(string id, string propertyNames, string formatString, bool force);

	IEnumerable<LabelingVariable> GetAvailableBeschriftungsMerkmale(string id);

	bool HatAutoBeschriftung(string id);

	IEnumerable<BeschriftungsSettingSpeicherOption> GetBeschriftungsTypSpeicherOptionen(string beschriftungsTypId);
}
