/*
 * Code-behind for a refresh button control whose DataContext is the IHaustechnikContext that Unity
 * injects through a property.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.Ui.Controls
{
    public partial class RefreshHeizflaechenButton : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Both accessors map to DataContext. The getter returns null when DataContext holds a
        /// different type.
        /// </summary>
        [Dependency]
        public IHaustechnikContext HaustechnikContext
        {
            get { return this.DataContext as IHaustechnikContext; }
            set { this.DataContext = value; }
        }


        public RefreshHeizflaechenButton()
        {
            InitializeComponent();
        }
    }
}
