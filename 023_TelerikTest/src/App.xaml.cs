using System.Windows;

namespace TelerikTest
{
    public partial class App : Application
    {
    }
}
