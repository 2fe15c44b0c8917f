using System;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Data of a branch segment for one operating case of a section: the connection situation
    /// that its zeta value is read for.
    /// </summary>
    [Serializable]
    public partial class VerzweigungsSegmentDaten
    {
        public VerzweigungsSegmentDaten(IVerzweigungsSegment verzweigungsSegment)
        {
            VerzweigungsSegment = verzweigungsSegment;
        }

        public IVerzweigungsSegment VerzweigungsSegment { get; }

        public EinzelwiderstandsKurzzeichen? AnschlussSituation { get; set; }

        /// <summary>
        /// Use the least favourable connection situation regardless of the flow direction.
        /// </summary>
        public bool BenutzeUngünstigsteAnschlussSituation { get; set; }
    }
}
