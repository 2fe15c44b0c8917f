/*
 * Holds flushing-valve regulation settings. The constructor sets defaults for the regulation type
 * and for whether regulation is added. IsTemperaturGeführt raises change notification on every
 * assignment. GetDynamicProperties reports exactly two key/value pairs built from the current
 * settings.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [System.Serializable]
    public class SpülventilMerkmale : RegelungsMerkmale
    {
        public SpülventilMerkmale()
        {
            RegelungsTypDefault = "Slave";
            IsRegelungHinzugefügtDefault = true;
        }

        public const bool IsTemperaturGeführtDefault = false;

        private bool _isTemperaturGeführt;
        [UserValueProperty]
        public bool IsTemperaturGeführt
        {
            get { return _isTemperaturGeführt; }
            // Notifies even when the value is unchanged, unlike setters that compare with the
            // stored value first.
            set
            {
                _isTemperaturGeführt = value;
                OnPropertyChanged();
            }
        }

        [UserValueProperty]
        public override string PickerDataTypeId { get; set; } = "Regelung_Spülventil";

        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            yield return new KeyValuePair<string, string>("SpuelventilRegelung",RegelungsTyp);
            // An unset IsRegelungHinzugefügt falls back to IsRegelungHinzugefügtDefault, which the
            // constructor sets to true, so the pair reports "True".
            yield return new KeyValuePair<string, string>(
                "IstRegelungHinzugefuegt",(IsRegelungHinzugefügt??IsRegelungHinzugefügtDefault).ToString());
        }
    }
}
