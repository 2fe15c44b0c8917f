/*
 * Global event carrying a sender and a Unity container; both are set only through the constructor.
 */
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Events
{
    public class ActiveDocumentChangedEvent : GlobalEvent
    {
        public object Sender { get; private set; }
        public IUnityContainer UnityContainer { get; private set; }

        public ActiveDocumentChangedEvent(object sender, IUnityContainer unityContainer)
        {
            Sender = sender;
            UnityContainer = unityContainer;
        }
    }
}
