/*
 * Adds two settable ZetaWert values, one for Vorlauf and one for Rücklauf, to the serializable
 * base component features shared by in- and outliners.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner
{
    using System;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    /// <summary>
    /// In- und Outliner - Shared Merkmale
    /// </summary>
    [Serializable]
    public class InlinerBauteilMerkmale : BauteilMerkmale
    {
        public ZetaWert ZetaWertVorlauf { get; set; }

        public ZetaWert ZetaWertRücklauf { get; set; }
    }
}
