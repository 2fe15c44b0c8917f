/*
 * Extends the roof drain characteristics with a nullable flag, marked as a user value, that
 * records whether the article is an emergency drainage protection.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Geometrie- und Hydraulikmerkmale eines Notablaufs.
    /// </summary>
    [Serializable]
    public class NotablaufMerkmale : DachablaufMerkmale
    {
        private bool? _istNotentwässerungsSchutz;

        /// <summary>
        /// Artikel ist ein Notentwässerungsschutz.
        /// </summary>
        [UserValueProperty]
        public bool? IstNotentwässerungsSchutz
        {
            get => this._istNotentwässerungsSchutz;

            set
            {
                // Only a real change raises PropertyChanged, so assigning the current value again,
                // including null, notifies no listener.
                if (this._istNotentwässerungsSchutz != value)
                {
                    this._istNotentwässerungsSchutz = value;
                    this.OnPropertyChanged(nameof(this.IstNotentwässerungsSchutz));
                }
            }
        }
    }
}
