/*
 * Marks a flow path as vacuum drainage by wrapping the given base flow path, adding nothing else.
 */
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]
    public class VakuumFließweg : AbwassersystemFließweg, IVakuumFließweg
    {
        public VakuumFließweg(BasisFließweg fließweg) : base(fließweg)
        {
        }
    }
}
