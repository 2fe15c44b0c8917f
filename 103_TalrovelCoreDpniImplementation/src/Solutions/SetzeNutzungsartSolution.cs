/*
 * Id-list solution with the fixed id "SetzeNutzungsart", passing the caller's ids and parameters
 * straight to the base.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Implementation.Solutions
{
    public class SetzeNutzungsartSolution : IdListSolution
    {
        public SetzeNutzungsartSolution(string[] ids, SolutionParameter[] parameter) : 
            base("SetzeNutzungsart", ids, parameter)
        {
        }
    }
}
