/*
 * Pairs a source file name with the splitting lists read from it; both values are set once in the
 * constructor and exposed read-only.
 */
using Talrovel.Material.PipeSPlitting.Persistence;

namespace Talrovel.Material.PipeSplitting
{
    public class PipeSplittingListFromFile
    {
        public PipeSplittingListFromFile(string stückelungsListenDatei, SplittingList[] stückelungsListen)
        {
            StückelungsListenDatei = stückelungsListenDatei;
            StückelungsListen = stückelungsListen;
        }

        public string StückelungsListenDatei { get; }

        public SplittingList[] StückelungsListen { get; }
    }
}
