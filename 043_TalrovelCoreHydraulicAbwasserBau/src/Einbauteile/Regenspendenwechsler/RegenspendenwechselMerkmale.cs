/*
 * Holds settings for the rain intensity change component: a drainage area label that the user
 * enters, which raises a change notification only when its value actually differs.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler
{
    [Serializable]
    public class RegenspendenwechselMerkmale : BauteilMerkmale
    {
        private string? _entwässerungsflächenbezeichnung;

        [UserValueProperty]
        public string? Entwässerungsflächenbezeichnung
        {
            get => _entwässerungsflächenbezeichnung;
            set
            {
                // Uses ordinal string comparison: setting null over null raises nothing, while
                // changing between null and an empty string counts as a change.
                if (_entwässerungsflächenbezeichnung != value)
                {
                    _entwässerungsflächenbezeichnung = value;
                    OnPropertyChanged(nameof(Entwässerungsflächenbezeichnung));
                }
            }
        }
    }
}
