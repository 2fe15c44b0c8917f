/*
 * Passes command text unchanged to InjectCommand on the VectorDraw client control held by the
 * application singleton.
 */
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    public class VectorDrawCommandLine : CadCommandLine
    {
        public override void ExecuteCommand(string cmdText)
        {
            VectorDrawApplication.Instance.VectorDrawClientControl.InjectCommand(cmdText);
        }
    }
}
