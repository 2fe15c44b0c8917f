/*
 * Represents one node of a component tree: a component, the point where it was reached from its
 * parent, its subtrees, and an offset. UpwExtensions adds that offset to the node and all its
 * descendants. ToString renders the whole subtree as indented text.
 */
using Talrovel.Api.Upw;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.Upw
{
    using System.Text;

    public class UpwTree
    {
        public UpwComponent Node { get; }
        public UpwPosition StartPosition { get; }
        public UpwTree[] Children { get; }

        public UpwTree(UpwComponent node, UpwPosition startPosition, UpwTree[] children)
        {
            Node = node;
            StartPosition = startPosition;
            Children = children;
        }

        public override string ToString()
        {
            return Dump();
        }

        public Offset Offset { get; set; } = new Offset(0, 0, 0);

        private string Dump()
        {
            var sb = new StringBuilder();
            Dump(0, sb);
            return sb.ToString();

        }

        /// <summary>
        /// Writes this node as SymbolId [StartPosition], indented two spaces per level, then writes
        /// each child one level deeper.
        /// </summary>
        public void Dump(int level, StringBuilder sb)
        {

            void Output(string s)
            {
                for(int i=0; i<level; i ++)
                    sb.Append("  ");

                sb.AppendLine(s);
            }

            Output($"{Node.SymbolId} [{StartPosition}]");

            foreach (var item in Children)
            {
                item.Dump(level + 1, sb);
            }

        }


    }
}
