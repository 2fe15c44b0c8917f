/*
 * Declares the callback type for message collection changes, which takes one
 * MessageCollectionChangedEventArgs.
 */
namespace Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged
{
    public delegate void MessageCollectionChangedHandler(MessageCollectionChangedEventArgs args);
}
