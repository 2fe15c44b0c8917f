using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Gedacht für Kupplungen der Automatengruppe Trinkwasser.
    /// Normal gibt es zwei verbunden Anschlüsse. Das würde aber bedeuten, dass man in dieses Bauteil Adapter einbauen könnte.
    /// Das ist aber nicht gewollt.
    /// </summary>
    [Serializable]
    [BauteilLibrary.Attributes.BauteilRegistration]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.Kupplung)]
    [ComponentKind(componentTrade.Heizung, componentKind.HZ_Kupplung)]
    public class Kupplung : FormstückBauteilMitStandardAuslegung, ITeilstreckenBeendendesBauteil
    {
        //Angepasst, um Adapter zu verhindern.
        public Kupplung()
        {
            // ReSharper disable once PossiblyMistakenUseOfParamsMethod
            Anschlüsse.SetCanHaveAdapters(false);
        }

        /// <summary>
        /// A new array is built on each read, so callers may change it freely.
        /// </summary>
        public override string[] TypNamen => new[]
        {
            Resources.DisplayName_Kupplung,
        };

        /// <summary>
        /// Short symbol used to identify this fitting as a coupling in the loss tables.
        /// </summary>
        public override EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.K;
    }
}
