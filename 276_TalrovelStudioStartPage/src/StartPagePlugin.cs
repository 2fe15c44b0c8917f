using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.StartPage
{
    /// <summary>
    /// Класс, описывающий плагин.
    /// 
    /// Поскольку экран старта на данный момент есть практически неотъемлимый атрибут
    /// системы, и чтобы не переписывать кучу кода, метод OnPluginsLoaded вызывается 
    /// из точки входа приложения.
    /// </summary>
    public class StartPagePlugin : PluginBase
    {
        public override void OnPluginsLoaded()
        {
        }
    }
}
