namespace Talrovel.Core.PipeNetwork.Model.Bauteile {


    /// <summary>
    /// Bauteile die die Notwendige Informationen für die Beschriftung der Plans zur Verfügung stellen.
    /// </summary>
    public interface IBeschriftbar {

        /// <summary>
        /// Der Identifizierer des Typen der das Interface Implementiert.
        /// </summary>
        /// <returns>Id des Beschriftungstyes.</returns>
        string GetBeschriftungsTyp();

        /// <summary>
        /// String Id des Objekten das gerade beschriftet wird.
        /// </summary>
        string BeschriftetesObjektId {
            get;
        }

        /// <summary>
        /// AutoCad Layer auf dem die Beschriftung sitzt.
        /// Muss von aussen Zugeguiesen werden da einfachheit wegen, anditionelle abhängigkeiten werden von Pipe zur verfügung gestellt.
        /// Zu Pipe abhängikeiten zu intorduzieren ist im Model ein ziemlich grosser schnitt ...
        /// </summary>
        string BeschriftungsLayer {
            get;
            set;
        }
    }
}
