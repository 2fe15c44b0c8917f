/*
 * Holds an open area's result: backflow volume and flooding height, each nullable so it can stay
 * unset.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]
    public class FreiflächenErgebnis
    {
        public Volumen? RückstauVolumen { get; set; }
        public Länge? Überflutungshöhe { get; set; }
    }
}
