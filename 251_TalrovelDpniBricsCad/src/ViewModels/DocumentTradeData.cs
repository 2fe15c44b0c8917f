/*
 * Holds one trade's state within a document: the trade item, its own accentuation controller,
 * drawing functions created once in the constructor, and a perspective kept for restoring.
 * Activation refreshes the controller's accentuation items and deactivation forwards to the
 * controller.
 */
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Accentuation;
using Talrovel.Dpni.BricsCad.DrawingCommandSystem;

namespace Talrovel.Dpni.BricsCad.ViewModels;

public class DocumentTradeData
{
    public DocumentTradeData(IDpniTradeItem tradeItem)
    {
        TradeItem = tradeItem;
        DrawingFunctions = BricsCadDrawingFunctions.CreateDrawingFunctions();
    }

    public AccentuationController AccentuationController { get; } = new AccentuationController();

    public IDrawingFunctions DrawingFunctions { get; }

    /// <summary>
    /// Only stored here; callers decide when to set and read it.
    /// </summary>
    public PerspectiveType PerspectiveTypeToRestore { get; set; }

    public IDpniTradeItem TradeItem { get; }

    public void OnTradeActivation()
    {
        AccentuationController.RefreshAccentuationItems();
    }

    public void OnTradeDeactivation()
    {
        AccentuationController.OnDeactivateTrade();
    }

    public override string ToString()
    {
        return $"DocumentTradeData: {TradeItem.Displayname}";
    }
}
