/*
 * Event-handler signature in the sender-plus-args form, carrying
 * BauteilePropertyGridEditedEventArgs.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
  public delegate void BauteilePropertyGridEditedEventHandler(object sender, BauteilePropertyGridEditedEventArgs args);
}
