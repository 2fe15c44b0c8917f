namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class TypspezifischeDatenI
    {
        /// <summary>
        /// The application range is kept as a bare nullable integer. The code gives its values no
        /// named meaning.
        /// </summary>
        public int? Einsatzbereich { get; set; }

        public Druck? Ansprechdruck { get; set; }

        public Leistung? MaximaleHeizleistungWärmeerzeuger { get; set; }

        public Volumenstrom? MaximaleAbblaseleistung { get; set; }

        public Fläche? KollektorEintrittsFläche { get; set; }

        public string EinstellungIAlphanumerisch { get; set; }

        public double? EinstellungINumerisch { get; set; }

        public double? SchrittweiteDerEinstellungI { get; set; }
    }
}
