/*
 * Stores the cooler's user-editable features: Vorlauf temperature, temperature spread, circulation
 * Kv value and a Kälteerzeuger id. Every setter returns early on an unchanged value and raises
 * OnPropertyChanged only after storing a new one. The id falls back to DefaultKaelteErzeugerId
 * when unset and is published as the single dynamic property.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc
{
    using System;
    using System.Collections.Generic;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    /// <summary>
    /// Merkmale des Pwc-Kaltwasserkühlers
    /// </summary>
    [Serializable]
    public class KaltwasserKühlerMerkmale : BauteilMerkmale, IZirkulationsMerkmale
    {
        /// <summary>
        /// Used whenever KaelteErzeugerId is null, both for EffectiveKaelteErzeugerId and for the
        /// dynamic property.
        /// </summary>
        public const string DefaultKaelteErzeugerId = "klein";

        private Temperatur? _vorlaufTemperatur;

        private TemperaturDifferenz? _festgelegteTemperaturSpreizung;

        private KvWert? _kvWertZirkulation;

        private string _kaelteErzeugerId;

        public Temperatur? VorlaufTemperatur
        {
            get
            {
                return this._vorlaufTemperatur;
            }

            set
            {
                // Nullable comparison: setting null over null, or the same value again, raises no
                // change notification.
                if (this._vorlaufTemperatur == value)
                {
                    return;
                }

                this._vorlaufTemperatur = value;
                this.OnPropertyChanged();
            }
        }

        public TemperaturDifferenz? TemperaturSpreizung
        {
            get
            {
                return this._festgelegteTemperaturSpreizung;
            }

            set
            {
                if (this._festgelegteTemperaturSpreizung == value)
                {
                    return;
                }

                this._festgelegteTemperaturSpreizung = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read by KaltwasserKühler.KvWert ahead of the product's Kv value; null lets the product
        /// value apply.
        /// </summary>
        public KvWert? KvWertZirkulation
        {
            get
            {
                return this._kvWertZirkulation;
            }
            set
            {
                if (this._kvWertZirkulation == value)
                {
                    return;
                }

                this._kvWertZirkulation = value;
                this.OnPropertyChanged();
            }
        }

        [UserValueProperty]
        public string KaelteErzeugerId
        {
            get
            {
                return this._kaelteErzeugerId;
            }

            set
            {
                // The static object.Equals also handles null on either side without throwing.
                if (Equals(this._kaelteErzeugerId, value))
                {
                    return;
                }

                this._kaelteErzeugerId = value;
                this.OnPropertyChanged();
            }
        }

        public string EffectiveKaelteErzeugerId => this.KaelteErzeugerId ?? DefaultKaelteErzeugerId;

        /// <summary>
        /// Yields exactly one pair, so an unset id is reported as the default constant rather than
        /// as null.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            yield return new KeyValuePair<string, string>("KaelteErzeugerId", this.EffectiveKaelteErzeugerId);
        }
    }
}
