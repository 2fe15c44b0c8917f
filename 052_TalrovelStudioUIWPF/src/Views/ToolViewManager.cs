/*
 * Collects every tool pane. It scans loaded assemblies marked with TalrovelAssemblyAttribute for
 * ToolView subclasses carrying ToolViewBehaviorAttribute and resolves each through Unity, so
 * property injection such as DataContextProvider is applied. Each view gets the shared view
 * container factory and is kept in a list. Views are looked up by type or by ViewName, and Dispose
 * disposes and forgets all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.UI.WPF.Views.Container;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.UI.WPF.Views
{
    public sealed class ToolViewManager : IEnumerable<ToolView>, INotifyCollectionChanged, IDisposable
    {
        private readonly IUnityContainer _unityContainer;
        private readonly IViewContainerFactory _viewContainerFactory;
        private readonly List<ToolView> _toolViews = new List<ToolView>();

        public ToolViewManager(IViewContainerFactory viewContainerFactory, IUnityContainer unityContainer)
        {
            _viewContainerFactory = viewContainerFactory;
            _unityContainer = unityContainer;
        }

        #region IDisposable Members

        public void Dispose()
        {
            foreach (ToolView view in _toolViews)
            {
                view.Dispose();
            }
            _toolViews.Clear();
        }

        #endregion

        #region IEnumerable<ToolView> Members

        public IEnumerator<ToolView> GetEnumerator()
        {
            return _toolViews.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _toolViews.GetEnumerator();
        }

        #endregion

        #region Implementation of INotifyCollectionChanged

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion

        public T GetView<T>()
        {
            // Single throws InvalidOperationException when no view, or more than one view, is of
            // type T.
            return _toolViews.OfType<T>().Single();
        }

        public ToolView GetView(string viewName)
        {
            return _toolViews.Single(v => v.ViewName == viewName);
        }

        public ToolView TryGetView(string viewName)
        {
            // Returns null when no view has the name, but still throws when two views share it.
            return _toolViews.SingleOrDefault(v => v.ViewName == viewName);
        }

        public void CreateToolViews()
        {
            // Only assemblies already loaded into the AppDomain at call time are scanned, and
            // ToArray finishes the scan before any view is built. GetTypes throws
            // ReflectionTypeLoadException if any type of a marked assembly cannot be loaded.
            foreach (System.Type type in AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any())
                .SelectMany(assembly => assembly.GetTypes(), (assembly, type) => new {assembly, type})
                .Where(b => typeof (ToolView).IsAssignableFrom(b.type) &&
                            b.type.GetCustomAttributes<ToolViewBehaviorAttribute>().Any())
                .Select(b => b.type).ToArray())
            {
                CreateToolView(type);
            }
        }

        public void CreateToolView(System.Type type)
        {
            var newToolView = _unityContainer.Resolve(type) as ToolView;
            RegisterToolView(newToolView);
        }

        public void RegisterToolView(ToolView toolView)
        {
            // There is no duplicate check, so registering the same view twice lists it twice, and
            // GetView by its name then throws.
            toolView.ViewContainerFactory = _viewContainerFactory;
            _toolViews.Add(toolView);
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add));
            }
        }
    }
}
