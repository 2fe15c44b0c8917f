/*
 * A rule that runs on an IMutablePipeNetwork and returns nothing.
 */
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung
{
    public interface ITstückErfassungsRegel
    {
        void Execute(IMutablePipeNetwork network);
    }
}
