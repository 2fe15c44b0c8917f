/*
 * Pipe type row with its roughness and the nominal widths that belong to it.
 */
namespace Talrovel.KTS.Database
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Attributes on same-named properties of tblRohrartMetadata apply to this class.
    /// </summary>
    [MetadataType(typeof(tblRohrartMetadata))]
    public class tblRohrart
    {
        public tblRohrart()
        {
            this.tblNennweite = new HashSet<tblNennweite>();
        }
    
        public string RohrartId { get; set; }
        public string Bezeichnung { get; set; }
        public double Rauhigkeit { get; set; }
        public string Bemerkung { get; set; }
    
        public virtual ICollection<tblNennweite> tblNennweite { get; set; }
    }
}
