using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle MultiWinkelBauteilMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(1, 0, "MultiWinkelBauteilMerkmale")]
    public class DataBlockMultiWinkelBauteilMerkmale_1_0 : DataBlock
    {
        
        /// <summary>
        /// Ruft die festgelegte Anzahl Winkel ab oder legt diese fest.
        /// </summary>
        public int? FestgelegteAnzahlWinkel
        {
            // Read as int? to match its registration.
            get { return GetValue<int?>("FestgelegteAnzahlWinkel"); }
            set { SetValue("FestgelegteAnzahlWinkel", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockMultiWinkelBauteilMerkmale_1_0"/>-Klasse.
        /// </summary>
        public DataBlockMultiWinkelBauteilMerkmale_1_0()
        {
            // Nullable int, so null can mark that no number of angles was fixed; the key must
            // match the accessor's string.
            AddPropertyDefinition("FestgelegteAnzahlWinkel", typeof(int?));
        }
    }
}
