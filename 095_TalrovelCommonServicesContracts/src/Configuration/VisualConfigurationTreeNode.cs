/*
 * Builds the tree of options pages from slash-separated paths, reusing existing nodes by name so
 * that pages sharing a prefix end up under one folder node. The last path segment receives the
 * page object and image. Every segment before it gets the folder image and is descended into
 * recursively. Childs returns the children in a computed order rather than in insertion order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Common.Services.Contracts.Configuration
{
    /// <summary>
    /// Knoten im Baum der Optionen-Seiten; Knoten mit Unterknoten werden als Ordner dargestellt.
    /// </summary>
    public class VisualConfigurationTreeNode
    {
        internal ObservableCollection<VisualConfigurationTreeNode> _Childs;

        public ImageSource Image { get; set; }

        public string Name { get; set; }

        public object Object { get; set; }

        /// <summary>
        /// Die Unterknoten nach Namen sortiert, Ordner zuerst.
        /// </summary>
        public IEnumerable<VisualConfigurationTreeNode> Childs
        {
            // Nodes that have children get "_" prefixed to their sort key. For a folder "Netz" and
            // a page "Allgemein", the keys compared are "_Netz" and "Allgemein".
            get { return _Childs.OrderBy(x => x._Childs.Count > 0 ? "_" + x.Name : x.Name); }
        }

        public VisualConfigurationTreeNode()
        {
            _Childs = new ObservableCollection<VisualConfigurationTreeNode>();
        }

        /// <summary>
        /// Legt den mit "/" getrennten Pfad unterhalb dieses Knotens an.
        /// </summary>
        public void CreatePath(string path, ImageSource Image, object obj)
        {
            InternalCreatePath(path, Image, obj, this);
        }

        protected void InternalCreatePath(string path, ImageSource Image, object obj, VisualConfigurationTreeNode parent)
        {
            var pathitems = path.Split("/".ToCharArray());
            if (pathitems.Length == 0)
                return;

            // Existing nodes are reused, so sibling names stay unique, which SingleOrDefault
            // relies on.
            var node = parent.Childs.SingleOrDefault(child => child.Name == pathitems[0]);
            if (node == null)
            {
                node = new VisualConfigurationTreeNode { Name = pathitems[0] };
                parent._Childs.Add(node);
            }

            if (pathitems.Length == 1)
            {
                node.Image = Image;
                node.Object = obj;
                return;
            }

            // Intermediate nodes get the folder image on every call, even if an earlier call gave
            // them a page image.
            node.Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/folder_16.png");
            var remainingPath = string.Join("/", pathitems, 1, pathitems.Length - 1);
            // Example: "A/B/C" handles "A" here, then recurses with "B/C" below A and finally
            // reaches "C", which receives obj and Image.
            InternalCreatePath(remainingPath, Image, obj, node);
        }
    }
}
