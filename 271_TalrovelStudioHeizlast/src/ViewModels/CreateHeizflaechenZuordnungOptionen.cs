using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.Heizlast.Entities.Heizflaechen;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Services;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    /// <summary>
    /// Das ViewModel enthaelt die Optionen, welches der Benutzer beim Anbinden von Heizkoerpern haben kann
    /// </summary>
    [DataContract]
    public class CreateHeizflaechenZuordnungOptionen : DialogViewModel
    {
        public HeizlastGewerkViewModel HeizlastGewerkViewModel { get; set; }

        #region Event Handling Methods

        /// <summary>
        /// Die Methode die beim Deserialisieren aufgerufen wird
        /// </summary>
        /// <param name="c"></param>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
        }

        #endregion

        /// <summary>
        /// Diese Methode initialisiert die Eigenschaften des ViewModel
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Passt optionen auf Heizkörper passend zum gewählten Heizkoerpertyp an
        /// </summary>
        /// <param name="heizkoerperEntity"></param>
        public void PasseOptionenAnHeizkoerperAn(HeizkoerperEntity heizkoerperEntity)
        {
            IsAnschlussartVisible = false;
            IsVentilPositionVisible = false;
            IsAbstandWandVisible = false;

            if (heizkoerperEntity.HeizkoerperTyp == HeizkoerperTyp.Konvektor)
            {
                IsVentilPositionVisible = true;
                IsAbstandWandVisible = false;
                SelectedHeizkoerperAnschlussArtItem = HeizkoerperAnschlussArten.FirstOrDefault(h => IstAnschlussartPassend(h.Anschlussart));
                SelectedHeizkoerperVentilPositionItem = HeizkoerperVentilPositionen.FirstOrDefault(h => IstVentilPositionPassend(h.HeizkoerperVentilPosition));
            }
            else
            {
                IsVentilPositionVisible = false;
                IsAbstandWandVisible = true;
                SelectedHeizkoerperAnschlussArtItem = HeizkoerperAnschlussArten.FirstOrDefault(h => h.Anschlussart == AnschlussArt.Symmetrisch);
                SelectedHeizkoerperVentilPositionItem = HeizkoerperVentilPositionen.FirstOrDefault(h => h.HeizkoerperVentilPosition == null);
            }
        }

        // Properties

        /// <summary>
        /// Ruft die auswählbaren Heizkoerper Anschlussarten ab bzw. legt diese fest.
        /// </summary>
        public List<AnschlussArtItem> HeizkoerperAnschlussArten { get; set; }

        /// <summary>
        /// Ruft die auswählbaren Heizkoerper Ventil Positionen ab bzw. legt diese fest.
        /// </summary>
        public List<VentilPositionItem> HeizkoerperVentilPositionen { get; set; }

        /// <summary>
        /// Ruft die ausgewählte Heizkoerper Anschlussart ab bzw legt diese fest.
        /// </summary>
        public AnschlussArtItem SelectedHeizkoerperAnschlussArtItem { get; set; }

        /// <summary>
        /// Ruft die ausgewählte Heizkoerper Ventil Position ab bzw legt diese fest
        /// </summary>
        public VentilPositionItem SelectedHeizkoerperVentilPositionItem { get; set; }

        /// <summary>
        /// Ruft den Abstand zur Wand in CM ab bzw. legt diesen fest.
        /// </summary>
        public double AbstandWandCm { get; set; }

        /// <summary>
        /// Boolischer Wert der ausdrückt, ob die Anschlussart auswählbar sein soll
        /// </summary>
        public bool IsAnschlussartVisible { get; set; }

        /// <summary>
        /// Boolischer Wert, der ausdrückt, ob die Ventilposition auswählbar sein soll
        /// </summary>
        public bool IsVentilPositionVisible { get; set; }

        /// <summary>
        /// Boolischer Wert, der ausdrückt, ob der Abstand zur Wand eingestellt werden kann
        /// </summary>
        public bool IsAbstandWandVisible { get; set; }

        #region Private Methods

        bool IstAnschlussartPassend(AnschlussArt anschlussart)
        {
            return true;
        }

        bool IstVentilPositionPassend(VentilPosition ventilposition)
        {
            return true;
        }
        #endregion
    }
}
