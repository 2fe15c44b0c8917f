/*
 * Holds named docking layouts as strings keyed by name, and exposes the names for binding together
 * with a command that applies a layout. A single shared instance is created on first access. It
 * resolves the docking manager and loads the layouts from the UI configuration section. Every Add
 * or Remove raises a Reset notification and then rewrites the section's layout entries from the
 * dictionary.
 */
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Commands;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Studio.UI.WPF.Settings;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;

namespace Talrovel.Studio.UI.WPF.Services.Layouts
{
    public class LayoutList : IEnumerable<string>, INotifyCollectionChanged
    {
        private static LayoutList _instance;
        private readonly Dictionary<string, string> _layouts = new Dictionary<string, string>();

        private IDockingManager _dockingManager;

        private LayoutList()
        {
            _dockingManager = ServiceLocator.Resolve<IDockingManager>();
            SetLayoutCommand = new DelegateCommand<string>(SetLayout);
            Load();
        }

        /// <summary>
        /// Creating the instance on first access also loads every stored layout from the
        /// configuration section.
        /// </summary>
        public static LayoutList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LayoutList();
                }
                return _instance;
            }
        }

        public ICommand SetLayoutCommand { get; private set; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Dictionary.Add throws on a name that already exists, so replacing a layout has to go
        /// through SaveCurrentLayout.
        /// </summary>
        public void Add(string name, string layout)
        {
            _layouts.Add(name, layout);
            OnCollectionChanged();
            Save();
        }

        public bool ContainsKey(string key)
        {
            return _layouts.ContainsKey(key);
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _layouts.Keys.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _layouts.Keys.GetEnumerator();
        }

        public void Remove(string name)
        {
            _layouts.Remove(name);
            OnCollectionChanged();
            Save();
        }

        /// <summary>
        /// Replacing a layout removes it first and then adds it again, which raises two Reset
        /// notifications and saves twice.
        /// </summary>
        public void SaveCurrentLayout(string LayoutName)
        {
            if (ContainsKey(LayoutName))
            {
                Remove(LayoutName);
            }

            // SaveLayout
            string Layout = _dockingManager.SaveLayout();

            Add(LayoutName, Layout);
        }

        public void SetLayout(string LayoutName)
        {
            // An unknown name throws KeyNotFoundException from the dictionary lookup.
            _dockingManager.LoadLayout(_layouts[LayoutName]);
        }

        protected void Load()
        {
            _layouts.Clear();
            foreach (LayoutConfigurationElement element in UIConfigurationSection.DefaultSection.Layouts)
            {
                _layouts.Add(element.Key, element.Layout);
            }
            OnCollectionChanged();
        }

        protected void OnCollectionChanged()
        {
            if (CollectionChanged != null)
            {
                // Reset is always used because no item details are passed, so bound lists reload
                // every name.
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected void Save()
        {
            // The section is cleared and refilled, so it always mirrors the dictionary exactly,
            // including removals.
            UIConfigurationSection.DefaultSection.Layouts.Clear();

            foreach (string key in _layouts.Keys)
            {
                UIConfigurationSection.DefaultSection.Layouts.Add(new LayoutConfigurationElement(key, _layouts[key]));
            }
        }
    }
}
