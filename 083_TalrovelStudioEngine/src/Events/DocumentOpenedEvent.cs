/*
 * Payload with a sender, a Unity container and a file extension; the sender and container are
 * fixed at construction, while FileExtension stays settable by any holder.
 */
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Events
{
    public class DocumentOpenedEvent : GlobalEvent
    {
        public object Sender { get; private set; }
        public IUnityContainer UnityContainer { get; private set; }
        public string FileExtension { get; set; }

        public DocumentOpenedEvent(object sender, IUnityContainer unityContainer, string fileExtension)
        {
            Sender = sender;
            UnityContainer = unityContainer;
            FileExtension = fileExtension;
        }
    }
}
