using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für zusätzliche Informationen zu Formstücken (Rohrverbindungsteilen) bei Rohrleitungssystemen
    /// z.B. Bögen oder Hydraulikweichen
    /// </summary>
    public interface IFormstückZusatz
    {
        /// <summary>
        /// Gibt an, ob gleiche Dimensionen auf beidenden Anschlüssen vertauschbar sind z.B. Rohr
        /// </summary>
        bool GleicheDimensionenVertauschbar { get; set; }
        /// <summary>
        /// Gibt an, ob geöffnetes Produkt geschnitten werden darf
        /// </summary>
        bool OffenerProduktSchnittErlaubt { get; set; }
        /// <summary>
        /// Gibt an, ob Produkt aktivierbar ist
        /// </summary>
        bool aktivierbar { get; set; }
        /// <summary>
        /// Gibt an, bis zu welchem Abschneidewinkel das Rohr gekürzt werden kann
        /// </summary>
        Winkel? AbschneidewinkelMax { get; set; }
        /// <summary>
        /// Gibt an, ab welchem Abschneidewinkel das Rohr gekürzt werden kann
        /// </summary>
        Winkel? AbschneidewinkelMin { get; set; }
        /// <summary>
        /// Gibt mehrteilige Formteile an z.B. Verteiler
        /// </summary>
        int? AnzahlTeile { get; set; }
    }
}
