/*
 * Metadata partner for tblRohrart; its property names must match tblRohrart's members.
 */
namespace Talrovel.KTS.Database
{
    using DataAnnotationsExtensions;
    using System.ComponentModel.DataAnnotations;

    public class tblRohrartMetadata
    {
        public object tblNennweite { get; set; }
    }
}
