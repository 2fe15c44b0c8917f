using System.Windows.Media;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Document
{
    /// <summary>
    /// One trade of a calculation document: its calculation, its user interface, the name and the
    /// icon it is shown with.
    /// </summary>
    public class DpniTradeItem : IDpniTradeItem
    {
        public DpniTradeItem(Trade trade, ImageSource image, string displayname, IDpni dpni, IDpniUi dpniUi)
        {
            Trade = trade;
            Image = image;
            Displayname = displayname;
            Dpni = dpni;
            DpniUi = dpniUi;
        }

        public Trade Trade { get; }

        public ImageSource Image { get; }

        public string Displayname { get; }

        public IDpni Dpni { get; }

        public IDpniUi DpniUi { get; }
    }
}
