/*
 * Code-behind for a WPF tree control whose DataContext is the IHaustechnikContext that Unity
 * injects through a property. A button click moves the selection from the gewerk tree's active
 * VerbraucherViewModel to the one bound to the clicked button. A double click on a text block runs
 * the highlight command of the item bound to it.
 */
using System.Windows;
using System.Windows.Input;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.ViewModels.GebäudeTree;
using Microsoft.Practices.Unity;
using System.Windows.Controls;

namespace Talrovel.Studio.Heizlast.Ui.Controls
{
    public partial class GebaeudeTreeControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Unity fills this property on build-up. Both accessors go through DataContext, so the
        /// getter returns null when DataContext holds another type.
        /// </summary>
        [Dependency]
        public IHaustechnikContext HaustechnikContext
        {
            get { return this.DataContext as IHaustechnikContext; }
            set { this.DataContext = value; }
        }


        public GebaeudeTreeControl()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The active item is looked up through the service locator rather than the injected
            // property. It is deselected before the new item is selected, so only the clicked item
            // is left selected.
            var heizlastMultiselectedVerbraucherViewModel = ServiceLocator.Resolve<IHaustechnikContext>()
                .HaustechnikToolbarViewModel.GetGewerk<HeizlastGewerkViewModelAlt>().GebaeudeTreeViewModel
                .ActiveVerbraucherViewModel;
            if (heizlastMultiselectedVerbraucherViewModel != null)
                heizlastMultiselectedVerbraucherViewModel.IsSelected = false;
            var verbraucherViewModel = (sender as Button).DataContext as VerbraucherViewModel;
            if (verbraucherViewModel == null)
                return;
            verbraucherViewModel.IsSelected = true;
        }

        private void RaumbuchItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A ClickCount of 1 is ignored, so only a double click, or more, triggers the
            // highlight.
            if (e.ClickCount <= 1)
                return;
            var verbraucherViewModel = (sender as TextBlock).DataContext as VerbraucherViewModel;
            if (verbraucherViewModel == null)
                return;
            verbraucherViewModel.HighlightHeizflaecheCommand.Execute();
        }
    }
}
