/*
 * Named list type for UPWPosition values, with no members beyond List.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    public class UPWPositionList : System.Collections.Generic.List<UPWPosition>
    {

    }
}
