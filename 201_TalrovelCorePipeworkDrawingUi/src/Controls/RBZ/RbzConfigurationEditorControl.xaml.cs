/*
 * Lets the user edit an RBZ configuration. Whenever the RbzConfigurationData dependency property
 * changes, a new RbzConfigurationViewModel is built from it, given a header naming the
 * configuration and an image from this assembly's resources, has its tree items filled, and
 * becomes the control's DataContext.
 */
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels;
using Talrovel.Ui.Wpf.Graphics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ
{
    public partial class RbzConfigurationEditorControl : UserControl
    {
        public static readonly DependencyProperty RbzConfigurationDataProperty =
            DependencyProperty.Register("RbzConfigurationData",
                typeof(RbzConfigurationData), typeof(RbzConfigurationEditorControl),
                new PropertyMetadata(null, OnRbzConfigDataChanged));

        public RbzConfigurationEditorControl()
        {
            InitializeComponent();
        }
        private static void OnRbzConfigDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RbzConfigurationEditorControl)d).UpdateViewFromModel();
        }

        public RbzConfigurationData RbzConfigurationData
        {
            get { return (RbzConfigurationData)GetValue(RbzConfigurationDataProperty); }
            set { SetValue(RbzConfigurationDataProperty, value); }
        }

        /// <summary>
        /// A null value does nothing, so the DataContext keeps the editor built for the previous
        /// configuration.
        /// </summary>
        private void UpdateViewFromModel()
        {
            if (RbzConfigurationData != null)
            {
                var rbzConfigEditor =
                    new RbzConfigurationViewModel(RbzConfigurationData)
                    {
                        Header = $"RBZ Konfiguration: '{RbzConfigurationData.ConfigurationName}'",
                        Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(),
                            "Images/compasses.png")
                    };

                // The tree is filled from the view model's own ViewModels before it becomes the
                // DataContext.
                rbzConfigEditor.InitTreeItemsFromViewModels(rbzConfigEditor.ViewModels);

                this.DataContext = rbzConfigEditor;
            }
        }
    }
}
