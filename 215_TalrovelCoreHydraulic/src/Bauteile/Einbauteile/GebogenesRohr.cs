using System;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Die Klasse ist identsich mit der Klasse <see cref="PipeSegment"/>, außer dass sie das Interface <see cref="IEinbauteilErsetztWinkel"/>
    /// implementiert, damit die Pumpenhydraulik die 90 Grad Winkel beim Vorbereiten der Volumenstrom Bauteile entfernen kann.
    /// Zusätzlich wird das Bauteil in der Rohrnetzbaumgung nicht als Winkel bezeichnet.
    /// </summary>
    [Serializable]
    [BauteilLibrary.Attributes.BauteilRegistration]
    [BauteilLibrary.Persistence.ComponentKind(BauteilLibrary.Persistence.componentTrade.Trinkwasser, BauteilLibrary.Persistence.componentKind.GebogenesRohr)]
    [BauteilLibrary.Persistence.ComponentKind(BauteilLibrary.Persistence.componentTrade.Heizung, BauteilLibrary.Persistence.componentKind.GebogenesRohr)]
    public class GebogenesRohr : PipeSegment, IEinbauteilErsetztWinkel
    {
        /// <summary>
        /// Marks the constructor Unity uses when resolving this type.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public GebogenesRohr()
        { }

        /// <summary>
        /// Keeps the given connection set as is.
        /// </summary>
        public GebogenesRohr(AnschlussCollection anschlüsse)
        {
            Anschlüsse = anschlüsse;
        }
    }
}
