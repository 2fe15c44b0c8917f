/*
 * XAML markup extension that resolves ServiceType from the most specific Unity container: the
 * active document's, else the active project's, else the global ServiceLocator's.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.UI.WPF.MarkupExtensions
{
    public class XamlServiceLocator : MarkupExtension
    {
        public Type ServiceType { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns null at design time instead of going to the service locator.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return null;
            }

            // The lookup runs on each ProvideValue call, so the result depends on which project
            // and document are active when the XAML is loaded.
            IProjectServices projectServices = ServiceLocator.Resolve<IProjectServices>();
            if (projectServices.ActiveProject != null)
            {
                var document = projectServices.ActiveProject.ActiveDocument;
                if (null != document)
                {
                    return document.UnityContainer.Resolve(ServiceType);
                }
                else
                {
                    return projectServices.ActiveProject.UnityContainer.Resolve(ServiceType);
                }
            }
            else
            {
                return ServiceLocator.Resolve(ServiceType);
            }
        }
    }
}
