/*
 * Models a heating safety valve as a terminating fitting with its own feature type. The response
 * pressure to be used comes either from a value fixed in the features or, as a fallback, from the
 * selected article's characteristic curve evaluated at a shared default pressure.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung2, componentKind.HeizungsSicherheitsVentil)]
    public class HeizungsSicherheitsVentil : HeizungsTerminierungsArmatur
    {
        public HeizungsSicherheitsVentil()
            : base()
        {
            this.Merkmale = new HeizungsSicherheitsVentilMerkmale();
        }

        public new HeizungsSicherheitsVentilMerkmale Merkmale
        {
            get { return (HeizungsSicherheitsVentilMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }
            
        public new IHeizungsSicherheitsVentil Produkt => (IHeizungsSicherheitsVentil)base.Produkt;

        public override string[] TypNamen => new string[] { Properties.Resources.BauteilTyp_Sicherheitsventil };

        /// <summary>
        /// This static field is shared by every instance. Changing it alters the fallback for all
        /// valves that have no fixed response pressure.
        /// </summary>
        public static Druck DefaultAnsprechDruck = Druck.FromBar(3.0);

        /// <summary>
        /// A fixed response pressure wins whenever one is set. Otherwise the article's curve first
        /// picks the valve setting that matches the 3 bar default. The curve is then indexed with
        /// that setting, so the result is a pressure that the curve actually contains.
        /// </summary>
        public Druck GetAnzusetzendenAnsprechDruck(IHeizungsSicherheitsVentil artikel)
        {
            if (Merkmale.FestgelegterAnsprechDruck != null)
            {
                return Merkmale.FestgelegterAnsprechDruck.Value;
            }

            var ventilEinstellung = artikel.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.GetVentilEinstellung(DefaultAnsprechDruck, true, false, false);
            return artikel.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.Kennlinie[ventilEinstellung];
        }
    }
}
