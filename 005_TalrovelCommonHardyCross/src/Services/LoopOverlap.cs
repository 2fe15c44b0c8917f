/*
 * Internal type with only an empty constructor and no state.
 */
namespace Talrovel.Common.HardyCross.Services {
    internal class LoopOverlap {
        public LoopOverlap() { }
    }
}
