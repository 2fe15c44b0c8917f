/*
 * Loads cultures and their configurations from Configuration\Properties.xml beside the assembly,
 * shows them in a tree with the stored choice preselected, and on OK writes the chosen culture and
 * configuration ids to the settings and reloads the library. Execute sets the data context and the
 * item to preselect before ShowDialog, and the Loaded handler then marks that item in the
 * generated containers. OK is enabled only while a configuration node is selected. A view model
 * and a converter that maps culture ids to flag images sit alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Vdi3805.Editor.UI.Controls;

namespace Talrovel.Revit.Families.UI
{
    using System.IO;

    using Talrovel.Revit.Families.Contracts.Configuration;

    /// <summary>
    ///     Interaction logic for ConfigurationDialog.xaml
    /// </summary>
    public partial class ConfigurationDialog : Window, IConfigurationDialog
    {
        private readonly ISettings _settings;
        private readonly IVdi3805Library _vdi3805Library;
        private readonly Dictionary<object, TreeViewItem> _treeViewItems = new Dictionary<object, TreeViewItem>();
        /// <summary>
        /// The item to mark as selected. Execute sets it before ShowDialog and the Loaded handler
        /// reads it.
        /// </summary>
        private object _selectedItem;

        public void Execute()
        {
            var configs = configurations.LoadFromFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Configuration\Properties.xml"));

            configuration selectedConfiguration;
            // If the stored culture or configuration is absent or matches more than once, Single
            // throws and the first configuration of the first culture is used instead.
            try
            {
                selectedConfiguration = configs.culture.Single(c => c.id == _settings.CurrentCurlture).configuration.Single(c => c.id == _settings.CurrentConfiguration);
            }
            catch (Exception)
            {
                selectedConfiguration = configs.culture.First().configuration.First();
            }
            // Wrapping the one configurations object in an array gives the tree a single root
            // node, which its template shows as "Configurations".
            DataContext = new object[] { configs };
            _selectedItem = selectedConfiguration;

            var result = ShowDialog();

            if (result == true)
            {
                // OK is enabled only for configuration nodes, so a confirmed dialog has a
                // configuration selected here.
                var cfg = ConfigurationTreeView.SelectedItem as configuration;
                // The culture is recovered as the one whose configuration list contains the
                // selected object.
                _settings.CurrentCurlture = configs.culture.Single(c => c.configuration.Contains(cfg)).id;
                _settings.CurrentConfiguration = cfg.id;
                // The library is reloaded only after both settings have been written.
                _vdi3805Library.Load();
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent runs and the Loaded
        /// handler is attached before the dependencies are stored.
        /// </summary>
        public ConfigurationDialog(ISettings settings, IVdi3805Library vdi3805Library)
            : this()
        {
            _settings = settings;
            _vdi3805Library = vdi3805Library;            
        }

        public ConfigurationDialog()
        {
            InitializeComponent();
            Loaded += ConfigurationDialog_Loaded;
        }

        /// <summary>
        /// Runs from Loaded because item containers exist only once the tree has been generated.
        /// Each root container is selected only if its item is _selectedItem, and then its children
        /// are checked recursively.
        /// </summary>
        private void SelectItem()
        {
            foreach (var item in ConfigurationTreeView.Items)
            {
                var treeViewItem = ConfigurationTreeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                treeViewItem.IsSelected = item == _selectedItem;
                SelectItem(treeViewItem);
            }
        }

        /// <summary>
        /// Same check one level down, recursing from the root through cultures into configurations.
        /// </summary>
        private void SelectItem(TreeViewItem container)
        {
            foreach (var item in container.Items)
            {
                var treeViewItem = container.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                treeViewItem.IsSelected = item == _selectedItem;
                SelectItem(treeViewItem);
            }
        }

        private void ConfigurationDialog_Loaded(object sender, RoutedEventArgs e)
        {
            SelectItem();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void ConfigurationTreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The root and culture nodes disable OK, so only a configuration can be confirmed.
            BtnOk.IsEnabled = this.ConfigurationTreeView.SelectedItem is configuration;
        }
    }

    /// <summary>
    /// Holds the loaded configurations together with the selected culture and configuration ids.
    /// </summary>
    internal class ConfigurationViewModel : INotifyPropertyChanged
    {
        private readonly configurations _configurations;
        private string _selectedCulture;

        public ConfigurationViewModel()
        {
            var fi = Assembly.GetExecutingAssembly().Location;
            var base_path = Path.GetDirectoryName(fi);
            var path = Path.Combine(base_path, @"Configuration\Properties.xml");

            _configurations = configurations.LoadFromFile(path);
        }

        public string SelectedCulture
        {
            get
            {
                return _selectedCulture;
            }
            // Changing the culture resets SelectedConfiguration to that culture's first
            // configuration. An empty property name tells bindings that every property may have
            // changed.
            set
            {
                if (_selectedCulture != value)
                {
                    _selectedCulture = value;
                    this.SelectedConfiguration = _configurations.culture.Single(c => c.id == _selectedCulture).configuration.First().id;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        public string SelectedConfiguration { get; set; }

        public IEnumerable<configurations> Configurations
        {
            get
            {
                // Exposes the single root as a one-element sequence.
                return new [] { _configurations};
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class CultureToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Maps a culture id to Configuration\&lt;id&gt;.png beside the assembly, so an id of "xy"
        /// gives Configuration\xy.png. Any exception yields an empty BitmapImage, so the tree still
        /// renders.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                var fi = GetType().Assembly.Location;
                var base_path = Path.GetDirectoryName(fi);
                var path = Path.Combine(base_path, $@"Configuration\{value}.png");

                return new System.Windows.Media.Imaging.BitmapImage(new Uri("file:///" + path));
            }
            catch
            {
                return new System.Windows.Media.Imaging.BitmapImage();
            }
        }

        /// <summary>
        /// Converting back is not supported, so the binding is one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
