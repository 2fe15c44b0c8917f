using Teigha.Geometry;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;

namespace Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider
{
    internal enum DividerType
    {
        Unassigned = 0,
        Divide = 1,
        CutStart = 2,
        CutEnd = 3,
        Ignore = 4
    }

    internal enum CutterType
    {
        Unassigned = 0,
        Start = 1,
        End = 2,
        CutStart = 3,
        CutEnd = 4,
        Divde = 5,
        Ignore = 6
    }
}
