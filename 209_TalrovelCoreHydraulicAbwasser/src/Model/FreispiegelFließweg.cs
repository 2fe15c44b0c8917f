/*
 * Marks a flow path as free-surface drainage by wrapping the given base flow path, adding no
 * behaviour.
 */
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]
    public class FreispiegelFließweg : AbwassersystemFließweg, IFreispiegelFließweg
    {
        public FreispiegelFließweg(BasisFließweg fließweg) : base(fließweg)
        {
        }
    }
}
