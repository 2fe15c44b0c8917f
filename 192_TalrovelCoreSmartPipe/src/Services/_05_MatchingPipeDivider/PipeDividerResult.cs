/*
 * Holds the divider's output: the new pipe pieces, and the handles of the matching pipes that were
 * split into those pieces.
 */
using System.Collections.Generic;
using Talrovel.Core.SmartPipe.Model;

namespace Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider;

public class PipeDividerResult
{
    public PipeDividerResult(IReadOnlyCollection<SpResultPipe> dividedPipes, IReadOnlyCollection<string> handlesToRemove)
    {
        DividedPipes = dividedPipes;
        HandlesToRemove = handlesToRemove;
    }

    public IReadOnlyCollection<SpResultPipe> DividedPipes { get; }
    public IReadOnlyCollection<string> HandlesToRemove { get; }
}
