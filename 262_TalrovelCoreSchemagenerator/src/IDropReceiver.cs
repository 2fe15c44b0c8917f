/*
 * Handles drops of one GraphicObject_Base onto another and Command messages with two integers, and
 * reports its GridType and Modul.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IDropReceiver
    {
        void OnReceiveDrop(GraphicObject_Base graphicObjectSender, GraphicObject_Base graphicObjectReceiver);
        void OnReceiveCommand(Command cmd, int nData1, int nData2);
        GridType GetHandlerGridType();
        Modul GetModul();
    }
}
