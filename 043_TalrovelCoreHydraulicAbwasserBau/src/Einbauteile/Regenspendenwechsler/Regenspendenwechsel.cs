/*
 * Represents a two-connection sewer component that starts a section. It carries rain event, flow
 * and rain intensity values for its inlet side and its outlet side. Its settings are a
 * RegenspendenwechselMerkmale, through which the drainage area label is read and written. The six
 * inlet and outlet values are plain nullable properties and stay null until assigned.
 * Entspannungspunkt derives from this class and replaces its settings object and connections.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using Talrovel.Common;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Regenspendenwechsler)]
    public class Regenspendenwechsel : BauteilMitZweiAnschlüssen<BauteilMerkmale>, ITeilstreckenStartendesBauteil, IMaterialListenBauteil, IRohrnetzBauteil, IHatEntwässerungsflächenbezeichnung
    {
        public Regenspendenwechsel()
        {
            // The settings object is set before the connections, and the typed Merkmale getter
            // relies on it being a RegenspendenwechselMerkmale.
            Merkmale = new RegenspendenwechselMerkmale();
            Anschlüsse = new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss {Name = "Anschluss1"},
                new AbwasserAnschluss {Name = "Anschluss2"}
            });
        }

        public override string[] TypNamen => new[] {global::Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Regenspendenwechsel};

        public new RegenspendenwechselMerkmale Merkmale
        {
            get { return (RegenspendenwechselMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Always true for this component and for the component derived from it.
        /// </summary>
        public bool IstFreiflächenBauteil => true;

        /// <summary>
        /// The inlet and outlet values come in pairs for rain event, volume flow and rain
        /// intensity. Each value is null until assigned.
        /// </summary>
        public Regenereignis? RegenereignisEingang { get; set; }
        public Regenereignis? RegenereignisAusgang { get; set; }

        public Volumenstrom? VolumenstromEingang { get; set; }
        public Volumenstrom? VolumenstromAusgang { get; set; }

        public Regenspende? RegenspendeEingang { get; set; }
        public Regenspende? RegenspendeAusgang { get; set; }

        public IRohrnetzBauteil? HauptBauteil => base.HauptBauteil;

        /// <summary>
        /// Stores the value in the base class without a type check, so a settings object of another
        /// type makes the typed getter throw afterwards.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get => base.Merkmale;
            set => base.Merkmale = value;
        }

        #region IHatEntwässerungsflächenbezeichnung Members

        public string? Entwässerungsflächenbezeichnung
        {
            // Unlike the retention basin, the label is stored under a settings property with the
            // same name.
            get => Merkmale.Entwässerungsflächenbezeichnung;
            set => Merkmale.Entwässerungsflächenbezeichnung = value;
        }

        #endregion
    }
}
