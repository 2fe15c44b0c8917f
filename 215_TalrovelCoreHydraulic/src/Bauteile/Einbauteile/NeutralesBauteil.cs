using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Der Type wird benötigt damit das Bauteil verbunden werden kann.
    /// Normal gibt es zwei verbunden Anschlüsse. Das würde aber bedeuten, dass man in dieses Bauteil Adapter einbauen könnte.
    /// Das ist aber nicht gewollt.
    /// </summary>
    [Serializable]
    [BauteilLibrary.Attributes.BauteilRegistration]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.NeutralesBauteil)]
    [ComponentKind(componentTrade.Heizung, componentKind.NeutralesBauteil)]
    [ComponentKind(componentTrade.Abwasser, componentKind.NeutralesBauteil)]
    public class NeutralesBauteil : BauteilMitZweiAnschlüssen<BauteilMerkmale>
    {
        /// <summary>
        /// Adapters are turned off so none can be fitted into this placeholder.
        /// </summary>
        public NeutralesBauteil()
        {
            Anschlüsse.SetCanHaveAdapters(false);
        }

        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Neutrales_Bauteil
        };
    }
}
