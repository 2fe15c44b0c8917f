/*
 * Models a wastewater building entry as a registered two-connection component that ends a pipe
 * section and appears in material lists. It uses plain BauteilMerkmale and creates exactly two
 * wastewater connections, named "1" and "2".
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.AbwasserHausdurchführung)]
    public class AbwasserHausdurchführung : BauteilMitZweiAnschlüssen<BauteilMerkmale>, ITeilstreckenBeendendesBauteil, IMaterialListenBauteil, IRohrnetzBauteil
    {
        /// <summary>
        /// The explicit interface implementation routes IRohrnetzBauteil.Merkmale to the same
        /// storage as the public Merkmale, so both views always see one object.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get => Merkmale;
            set => Merkmale = value;
        }

        public AbwasserHausdurchführung()
        {
            Merkmale = new BauteilMerkmale();
            // Replaces the connection collection, so the two connections exist from construction
            // on, in this order.
            Anschlüsse = new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss(){Name = "1"},
                new AbwasserAnschluss(){Name = "2"},
            });
        }
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Hausdurchführung };
    }
}
