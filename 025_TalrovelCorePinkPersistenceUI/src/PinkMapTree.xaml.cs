/*
 * A user control exposes a Map dependency property. Whenever the value changes, its change
 * callback rebuilds the tree by giving the control's TreeView the map as its only root item.
 */
using Talrovel.Core.PinkPersistence.Schema;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.PinkPersistence.UI
{
    /// <summary>
    /// Interaktionslogik für PinkMapTree.xaml
    /// </summary>
    public partial class PinkMapTree : UserControl
    {
        public PinkMapTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The change callback fires on every value change, including one made through a binding,
        /// so the tree follows the bound map.
        /// </summary>
        public static DependencyProperty MapProperty = DependencyProperty.Register(
                nameof(Map), 
                typeof(PinkMap), 
                typeof(PinkMapTree),
                new FrameworkPropertyMetadata(PinkMapTree.MapChanged));

        
        protected static void MapChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PinkMapTree owner = (PinkMapTree)d;
            owner.BuildTree();
        }


        public PinkMap Map
        {
            get => (PinkMap) this.GetValue(PinkMapTree.MapProperty);
            set => this.SetValue(PinkMapTree.MapProperty, value);
        }



        protected void BuildTree()
        {
            // Wrapping the map in a one-element array makes it the single root. When Map is null,
            // the array holds one null entry.
            this.TreeView.ItemsSource = new PinkMap[] { this.Map };
        }

    }
}
