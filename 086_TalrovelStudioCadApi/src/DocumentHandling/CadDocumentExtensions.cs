/*
 * The zoom mode the Studio's drawing tool views share (written from 102's heat-load tool view and 194's trade
 * tool bar, which bind their zoom options to it): how the drawing follows an object picked in a list.
 */
using Talrovel.Core.CadCtrl;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    public static class CadDocumentExtensions
    {
        public static ZoomMode CurrentZoomMode { get; set; } = ZoomMode.ZoomAndCenter;
    }
}
