/*
 * Shows a view model chosen by type: first the one resolved from the global service locator, then,
 * whenever the active document becomes a drawing, the one resolved from that drawing's own Unity
 * container, reporting each switch through PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider.Views.Controls
{
    public class DocumentControl : ContentControl, INotifyPropertyChanged
    {
        private readonly Type _viewModelType;

        public DocumentControl(Type viewModelType)
        {
            _viewModelType = viewModelType;

            // In the designer no subscription is made and DataContext stays unset.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                var aggregator = ServiceLocator.Resolve<IGlobalEventAggregator>();
                aggregator.Subscribe<ActiveDocumentChangedEvent>(ProjectsActiveDocumentChanged);
                DataContext = ServiceLocator.Resolve(viewModelType);
            }
        }

        private void ProjectsActiveDocumentChanged(ActiveDocumentChangedEvent e)
        {
            // Active documents that are not drawings fail the cast and keep the current view
            // model.
            var document = e.Sender as IDwgDocument;
            if (document != null)
            {
                DataContext = document.UnityContainer.Resolve(_viewModelType);
                // The reported name is this handler's name, not a property of the control.
                OnPropertyChanged("ProjectsActiveDocumentChanged");
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
