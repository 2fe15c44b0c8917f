using System.ComponentModel;
using System.Linq;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Windows;
using System.Windows.Threading;
using Action = System.Action;

namespace Talrovel.Dpni.BricsCad.EntityEditors
{
    /// <summary>
    /// Interaction logic for PropertyDialog.xaml
    /// </summary>
    internal partial class PropertyDialog : IPropertyDialog
    {
        public PropertyDialog()
        {
            InitializeComponent();
        }
        
        string _headerText;

        /// <summary>
        /// Edits and object. returns true if OK was pressed
        /// </summary>
        /// <param name="obj">The object to return.</param>
        /// <param name="title">The title.</param>
        /// <param name="description">The description.</param>
        public void EditObject(object obj, string title = null, string description = null)
        {
            EditObjects(new[] { obj }, title, description);
        }

        public void EditObjects(object[] objects, string title = null, string description = null)
        {
            Dispatcher.CurrentDispatcher.Invoke(new Action(() =>
                                                           {
                                                               ShowPropertyDialog(objects, title, description);
                                                           }));
            
        }

        private void ShowPropertyDialog(object[] objects, string title, string description)
        {
            using (new StandardCursor())
            {

                if (objects.Length > 1)
                {
                    PropertyGrid.SelectedObjects = objects;
                }
                else
                {
                    PropertyGrid.SelectedObject = objects.First();
                }
                PropertyGrid.ExpandAllGridItems();
                var fulltitle = string.Empty;
                if (!string.IsNullOrEmpty(title))
                {
                    fulltitle = title;
                }

                if (!string.IsNullOrEmpty(description))
                {
                    if (!string.IsNullOrEmpty(fulltitle))
                    {
                        fulltitle += ": ";
                    }

                    fulltitle += description;
                }

                if (!string.IsNullOrEmpty(fulltitle))
                {
                    HeaderText = fulltitle;
                }

                ShowDialog();
               
            }
        }

        /// <summary>
        /// Gets or sets the text displayed at the bottom of the property dialog
        /// </summary>
        /// <value>
        /// The header text.
        /// </value>
        public string HeaderText
        {
            get
            {
                return _headerText;
            }
            set
            {
                if (_headerText != value)
                {
                    _headerText = value;
                    OnPropertyChanged("HeaderText");
                }
            }
        }

        /// <summary>
        /// Handles the PropertyValueChanged event of the propertyGrid control.
        /// </summary>
        /// <param name="s">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PropertyValueChangedEventArgs" /> instance containing the event data.</param>
        private void propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            if (PropertyGrid.SelectedObject is IDataErrorInfo selectedObject)
            {
                var validationMessage = selectedObject.Error;

                if (!string.IsNullOrEmpty(validationMessage))
                {
                    new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(validationMessage, null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error, TalrovelMessageBoxResult.OK);
                }
            }
            PropertyGrid.Refresh();
        }

        public bool? Edit(object objectToEdit)
        {
            EditObject(objectToEdit);
            return true;
        }

        /// <summary>
        /// As this is not a bindable dialog we do not need to submit any changes 
        /// </summary>
        public void SubmitChanges()
        {
        }
    }
}
