/*
 * Ties the potable water trade to the shared DpniContext. The constructor fixes the id, the
 * localized name and a water tap icon loaded from a pack URI, and forwards the document, panels
 * and services unchanged. Trade asks Document for the PotableWater trade item on every read rather
 * than caching it.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui.Properties;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui.ControlCenter.Context
{
    public class PotableWaterContext : DpniContext
    {
        public PotableWaterContext(ICalculationDocument calculationDocument, UIElement drawingPanel, IToolViewManager
            toolViewManager, IDpniClient dpniClient, UIElement labellingPanel, UIElement zoomModeControl)
            : base("pw", Resources.PotableWaterContext_Trinkwasser, new BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Calculation.Document;component/Images/water_tap.png", UriKind.Absolute)), calculationDocument, drawingPanel,
                toolViewManager, dpniClient, labellingPanel, zoomModeControl)
        {
        }


        public override IDpniTradeItem Trade => Document.GetTradeItem(Dpni.Contracts.Trade.PotableWater);
    }
}
