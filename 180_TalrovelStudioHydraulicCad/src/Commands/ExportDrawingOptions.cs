/*
 * Holds the last mapping table name that the drawing export stores in user data between runs.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    public class ExportDrawingOptions
    {
        [DataMember]
        public string LastMappingName { get; set; }
    }
}
