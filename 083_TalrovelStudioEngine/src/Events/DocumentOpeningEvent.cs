/*
 * Same shape as DocumentOpenedEvent: the constructor fixes the sender and Unity container, while
 * any subscriber can still reassign FileExtension.
 */
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Events
{
    public class DocumentOpeningEvent : GlobalEvent
    {
        public object Sender { get; private set; }
        public IUnityContainer UnityContainer { get; private set; }
        public string FileExtension { get; set; }

        public DocumentOpeningEvent(object sender, IUnityContainer unityContainer, string fileExtension)
        {
            Sender = sender;
            UnityContainer = unityContainer;
            FileExtension = fileExtension;
        }
    }
}
