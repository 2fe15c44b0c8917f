using System.Windows;

namespace Talrovel.Core.PinkPersistence.UI
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App : Application
    {
    }

}
