using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
/// <summary>
/// XRef Information that is relevant for the XRef management at hand.
/// </summary>
public class XRefEntityInfo
{
    /// <summary>
    /// Only the file path is required beyond the storey values; handle, unit and update type
    /// default to null, InsUnit.FromDrawing and UpdateType.None.
    /// </summary>
    public XRefEntityInfo(int etagenNr, string bezeichnung, double geschossHöheInMeter, double deckenstärkeInMeter, double fußbodenAufbauInMeter, string xRefFilePath, string xRefHandle = null, InsUnit insUnit = InsUnit.FromDrawing, UpdateType updateType = UpdateType.None)
    {
        EtagenNr = etagenNr;
        Bezeichnung = bezeichnung;
        GeschossHöheInMeter = geschossHöheInMeter;
        DeckenstärkeInMeter = deckenstärkeInMeter;
        FußbodenAufbauInMeter = fußbodenAufbauInMeter;
        XRefFilePath = xRefFilePath;
        XRefHandle = xRefHandle;
        InsUnit = insUnit;
        UpdateType = updateType;
    }

    /// <summary>
    /// Returns the floor number
    /// </summary>
    public int EtagenNr { get; }
    /// <summary>
    /// Returns the floor title
    /// </summary>
    public string Bezeichnung { get; }
    /// <summary>
    /// Returns the floor height
    /// </summary>
    public double GeschossHöheInMeter { get; }
    /// <summary>
    /// Returns the ceiling thickness
    /// </summary>
    public double DeckenstärkeInMeter { get; }
    /// <summary>
    /// Returns the floor thickness
    /// </summary>
    public double FußbodenAufbauInMeter { get; }
    /// <summary>
    /// Returns the XRef handle
    /// </summary>
    public string XRefHandle { get; }
    /// <summary>
    /// Returns the XRef file path
    /// </summary>
    public string XRefFilePath { get; }
    /// <summary>
    /// Returns the insert unit
    /// </summary>
    public InsUnit InsUnit { get; }
    /// <summary>
    /// The only settable member, so the update state can change after construction while the storey
    /// data stays fixed.
    /// </summary>
    public UpdateType UpdateType { get; set; }
}
