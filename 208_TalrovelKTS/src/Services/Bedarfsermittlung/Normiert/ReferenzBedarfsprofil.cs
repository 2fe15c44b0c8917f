/*
 * Concrete subclass with no members, so the generic factories can create it.
 */
namespace Talrovel.KTS.Services.Bedarfsermittlung.Normiert
{
    public class ReferenzBedarfsprofil : NormiertesBedarfsprofil
    {
    }
}
