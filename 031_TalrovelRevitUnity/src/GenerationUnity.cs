using Microsoft.Practices.Unity;
using System;
using System.Linq;
using System.Reflection;

namespace Talrovel.Revit.Unity
{
    /// <summary>
    /// Управление жизненным циклом приложения
    /// </summary>
    public static class GenerationUnity
    {
        /// <summary>
        /// Контейнер с описанием зависимостей
        /// </summary>
        public static readonly IUnityContainer UnityContainer = new UnityContainer();

        #region PRIVATE FIELDS

        /// <summary>
        /// Окно выбора продукта
        /// </summary>
        private static Families.UI.ProductSelector _productSelector;
        #endregion

        #region PRIVATE SUPPORT METHOD

        private static void Register2DFactories(Assembly assembly)
        {
            foreach (var typeWithFactories in
                from t in assembly.GetTypes()
                select new
                {
                    t,
                    attributes = t.GetCustomAttributes(typeof(Families.Contracts.Attributes.GeometrieFactoryRegistrationAttribute),
                        false).OfType<Families.Contracts.Attributes.GeometrieFactoryRegistrationAttribute>()
                } into t
                where t.attributes.Any()
                select new { Type = t.t, Ids = t.attributes })
            {
                foreach (var id in typeWithFactories.Ids)
                {
                    UnityContainer.RegisterType(
                        typeof(Families.Contracts.Interfaces.IGeometryFactory),
                        typeWithFactories.Type,
                        id.Vdi3805Id);
                }
            }
        }

        private static void RegisterSolidFactories(Assembly assembly)
        {
            // Получить список всех типов сборки
            // Выбрать только фабрики с заполненным атрибутом
            foreach (var typeWithFactories in
                from t in assembly.GetTypes()
                select new
                {
                    t,
                    attributes = t.GetCustomAttributes(typeof(Families.Contracts.Attributes.SolidFactoryRegistrationAttribute),
                        false).OfType<Families.Contracts.Attributes.SolidFactoryRegistrationAttribute>()
                } into t
                where t.attributes.Any()
                select new { Type = t.t, Ids = t.attributes })
            {
                // для каждого Id из атрибутов фабрик  
                foreach (var id in typeWithFactories.Ids)
                {
                    // зарегистрировать фабрику
                    UnityContainer.RegisterType(
                        typeof(Families.Contracts.Interfaces.ISolidFactory),
                        typeWithFactories.Type,
                        id.Vdi3805Id);
                }
            }
        }


        #endregion

        /// <summary>
        /// Регистрация типов
        /// </summary>
        public static void Initialize(Autodesk.Revit.UI.UIControlledApplication application)
        {
            // Получим сборку с фабриками геометрии
            Assembly assembly = typeof(Families.GeometryGenerator).Assembly;
            // Зарегистрируем все классы фабрик 3D геометрии
            RegisterSolidFactories(assembly);
            // Зарегистрируем все классы фабрик 2D геометрии
            Register2DFactories(assembly);
            // Зарегистрируем сервис генерации семейств
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IFamilyGenerator,
                Families.FamilyGenerator>();
            // Зарегистрируем сервис генерации геометрии отдельных объектов и линейных элементов
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IGeometryGenerator,
                Families.GeometryGenerator>();
            // Зарегистрируем сервис создания материалов семейств Revit
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IMaterialFactory,
                Families.Factories.Material.MaterialFactory>();
            // Зарегистрируем сервис создания коннекторов делиний трубопроводов
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IConnectorFactory,
                Families.Factories.Connectors.ConnectorFactory>();
            // Зарегистрируем сервис вывода сообщений
            UnityContainer.RegisterType<Families.Contracts.ILogWriter,
                Families.LogWriter>();
            // Зарегистрируем сервис создания параметров Revit
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IParameterGenerator,
                Families.Factories.Parameter.ParameterFactory>();
            // Зарегистрируем сервис обновления семейств
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IFamilyUpdater,
                Families.FamilyUpdater>();
            // Зарегистрируем сервис настроек
            UnityContainer.RegisterType<Families.Contracts.Interfaces.ISettings,
                Families.GenerationSettings>();
            // Зарегистрируем сервис окна "Стандарт исходных данных"
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IDataStandardSelectionDialog,
                Families.UI.DataStandardSelectionDialog>();
            // Зарегистрируем сервис окна "Блоки исходных данных"
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IVdiCollectionSelectionDialog,
                Families.UI.VdiCollectionSelectionDialog>();
            // Зарегистрируем сервис построения пользовательского интерфейса
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IRibbonFactory,
                Families.UI.RibbonFactory>();
            // Получим однозначного экземпляра библиотеки данных
            Families.Vdi3805LibrarySingelton library = UnityContainer.Resolve<Families.Vdi3805LibrarySingelton>();
            // Получим сервис генерации семейств
            Families.Contracts.Interfaces.IFamilyGenerator familyGenerationService =
                UnityContainer.Resolve<Families.Contracts.Interfaces.IFamilyGenerator>();
            // Зарегистрируем однозначный экземпляр библиотеки данных
            UnityContainer.RegisterInstance<Families.Contracts.Interfaces.IVdi3805Library>(library);
            // Зарегистрируем сервис просмотра каталогов данных
            UnityContainer.RegisterInstance<Families.Contracts.Interfaces.ICatalogViewer>(
                new Families.UI.CatalogViewer(application, library, familyGenerationService));
            // Зарегистрируем сервис выбора данных для обработки
            _productSelector = new Families.UI.ProductSelector(
                application,
                library,
                familyGenerationService,
                () => UnityContainer.Resolve<Families.Contracts.Interfaces.ISettings>());
            UnityContainer.RegisterInstance<Families.Contracts.Interfaces.IProductSelector>(_productSelector);
            // Зарегистрируем сервис окна прогресса
            UnityContainer.RegisterType<Families.Contracts.Interfaces.IProgressDialog,
                Families.UI.ProgressFactory >();
        }

        /// <summary>
        /// Выполнить при завершении работы
        /// </summary>
        public static void OnShutdown(Autodesk.Revit.UI.UIControlledApplication application)
        {
            if (_productSelector != null)
            {
                _productSelector.Dispose();
                _productSelector = null;
            }            
        }
    }
}
