/*
 * Holds the user-set values of a wastewater fixture: a discharge-characteristic id, a fixed
 * connection value, a fixed minimum nominal size, an equipment pattern, a pre-wall system and a
 * flow calculation type. Null always means no user value. EntwässerungsObjekt falls back to
 * product values or fixed numbers for the connection value and nominal size.
 * GetAbflussBerechnungsTyp resolves the calculation type against a default. GetDynamicProperties
 * yields the two ids for material lists.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public class EntwässerungsObjektMerkmale : BauteilMerkmale
    {
        /// <summary>
        /// Backing field of FestgelegteAbflusskennzahlId.
        /// </summary>
        private string _festgelegteAbflusskennzahlIdId;

        [UserValueProperty]
        public string FestgelegteAbflusskennzahlId
        {
            get => _festgelegteAbflusskennzahlIdId;
            set
            {
                if (_festgelegteAbflusskennzahlIdId != value)
                {
                    _festgelegteAbflusskennzahlIdId = value;

                    OnPropertyChanged(nameof(FestgelegteAbflusskennzahlId));
                }
            }
        }

        private Volumenstrom? _festgelegterAnschlusswert;

        [UserValueProperty]
        public Volumenstrom? FestgelegterAnschlusswert
        {
            get => _festgelegterAnschlusswert;
            set
            {
                if (_festgelegterAnschlusswert != value)
                {
                    _festgelegterAnschlusswert = value;
                    OnPropertyChanged(nameof(FestgelegterAnschlusswert));
                }
            }
        }

        /// <summary>
        /// Null means EntwässerungsObjekt takes the size from the product or uses 40.
        /// </summary>
        private int? _festgelegteMindestNennweite;

        [UserValueProperty]
        public int? FestgelegteMindestNennweite
        {
            get => _festgelegteMindestNennweite;
            set
            {
                if (_festgelegteMindestNennweite != value)
                {
                    _festgelegteMindestNennweite = value;
                    OnPropertyChanged(nameof(FestgelegteMindestNennweite));
                }
            }
        }

        /// <summary>
        /// Static object.Equals handles null on either side and uses the type's own Equals
        /// otherwise, so an equal value raises no notification.
        /// </summary>
        [UserValueProperty]
        public virtual AusstattungsMusterId AusstattungsMusterId
        {
            get => _ausstattungsMusterId;
            set
            {
                if (Equals(_ausstattungsMusterId, value))
                {
                    return;
                }

                _ausstattungsMusterId = value;
                OnPropertyChanged(nameof(AusstattungsMusterId));
            }
        }

        private AusstattungsMusterId _ausstattungsMusterId;

        /// <summary>
        /// Compared with object.Equals, which for strings compares content.
        /// </summary>
        [UserValueProperty]
        public virtual string VorwandSystemId
        {
            get => _vorwandSystemId;
            set
            {
                if (Equals(_vorwandSystemId, value))
                {
                    return;
                }

                _vorwandSystemId = value;
                OnPropertyChanged(nameof(VorwandSystemId));
            }
        }

        private string _vorwandSystemId;

        /// <summary>
        /// Null means GetAbflussBerechnungsTyp falls back to the converted default.
        /// </summary>
        [UserValueProperty]
        public virtual AbflussBerechnungsTyp? DurchflussBerechnungsTyp
        {
            get => _durchflussBerechnungsTyp;
            set
            {
                if (_durchflussBerechnungsTyp == value)
                {
                    return;
                }

                _durchflussBerechnungsTyp = value;
                OnPropertyChanged(nameof(DurchflussBerechnungsTyp));
            }
        }

        private AbflussBerechnungsTyp? _durchflussBerechnungsTyp;

        /// <summary>
        /// Typed as DurchflussBerechnungsTyp, not AbflussBerechnungsTyp, and converted only when
        /// read through GetAbflussBerechnungsTyp; changes raise no notification.
        /// </summary>
        public virtual DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault { get; set; }

        /// <summary>
        /// Example: with the calculation type unset, the result is the default converted by
        /// ConvertToAbflussBerechnungsTyp; once a type is set, that value is returned unchanged.
        /// </summary>
        public AbflussBerechnungsTyp GetAbflussBerechnungsTyp()
        {
            return DurchflussBerechnungsTyp ?? DurchflussBerechnungsTypDefault.ConvertToAbflussBerechnungsTyp();
        }

        /// <summary>
        /// An iterator, so the values are read when the sequence is enumerated, not when the method
        /// is called. It always yields these two pairs, and either value may be null, for instance
        /// when no equipment pattern is set.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            yield return new KeyValuePair<string, string>("VorwandSystemId", this.VorwandSystemId);
            yield return new KeyValuePair<string, string>("AusstattungsMusterId", this.AusstattungsMusterId?.Value);
        }
    }
}
