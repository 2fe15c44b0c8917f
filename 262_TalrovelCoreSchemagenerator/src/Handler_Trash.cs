/*
 * Supplies the trash grid with its data: one TrashData instance is created up front and handed to
 * the receiver each time Init or Redraw runs. Drops and menu commands are accepted and ignored.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class Handler_Trash : IDropReceiver
    {
        GridType m_gridType;
        TrashData m_data;
        Modul m_Modul;

        IDropReceiver m_pParentForm;
        IReceiver_TrashData m_DataReceiver;

        public Handler_Trash(IDropReceiver pParentForm, IReceiver_TrashData DataReceiver)
        {
            m_pParentForm = pParentForm;
            m_DataReceiver = DataReceiver;

            m_gridType = GridType.Trash;
            // The same instance is passed on every push, so the receiver always gets one shared
            // object.
            m_data = new TrashData();
            m_Modul = Modul.NONE;
        }

        //Drag-/Drop-Vorgang
        public void OnReceiveDrop(GraphicObject_Base graphicObjectSender, GraphicObject_Base graphicObjectReceiver)
        {

        }
        //Menu Command
        public void OnReceiveCommand(Command cmd, int nData1, int nData2)
        {

        }
        public void Init(Modul modul)
        {
            m_Modul = modul;
            m_DataReceiver.OnReceiveData(m_data);
        }

        public GridType GetHandlerGridType()
        {
            return m_gridType;
        }
        public Modul GetModul()
        {
            return m_Modul;
        }
        public void Redraw()
        {
            m_DataReceiver.OnReceiveData(m_data);
        }
    }
}
