/*
 * Immutable pairing of a loop with a volume-flow value, both set once by the constructor.
 */
namespace Talrovel.Common.HardyCross.Services {
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.HardyCross.Model;

    internal class LoopDelta {
        
        public Loop Loop { get; }
        public Volumenstrom Delta { get; }

        public LoopDelta(Loop loop, Volumenstrom delta) {
            Loop = loop;
            Delta = delta;
        }
    }
}
