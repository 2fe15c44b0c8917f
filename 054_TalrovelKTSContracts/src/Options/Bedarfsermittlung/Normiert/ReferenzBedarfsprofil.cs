/*
 * Normalized demand profile with no members of its own; only its runtime type differs from the
 * base.
 */
namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert
{
    public class ReferenzBedarfsprofil : NormiertesBedarfsprofil
    {
        public ReferenzBedarfsprofil() : base()
        {
        }
    }
}
