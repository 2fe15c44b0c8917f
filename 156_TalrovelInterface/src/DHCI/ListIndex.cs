/*
 * A choice out of a list of texts that the heat-load program hands over (the heating of a room,
 * Beheizung): only the chosen index (Value) is exchanged; the texts (strs) come with the symbol's
 * look-up lists. Written from its callers (the DHCI room symbol, its converter and editor).
 */
using System.Collections;

namespace Talrovel.Interface.DHCI
{
    public interface IListIndex
    {
        int Value { get; set; }
    }

    internal class ListIndex : IListIndex
    {
        internal ArrayList strs;

        internal ListIndex(ArrayList strs)
        {
            this.strs = strs;
        }

        public int Value { get; set; }

        public override string ToString()
            => strs != null && Value >= 0 && Value < strs.Count ? (string)strs[Value] : Value.ToString();
    }
}
