/*
 * Exports a tab-separated catalogue of displayed properties for every registered component type,
 * for Teilstrecke and for EntnahmeFließwegErgebnisViewModel to a file the user picks. GetUserInput
 * asks for the path and stores it in _fullFileName, which ExecuteNonInteractive then needs when it
 * gathers rows from the three sources and writes them. Each source goes through GetProperties.
 * That method reflects over the view model type the factory maps to a given type, keeps properties
 * that carry a DisplayAttribute, and then merges in the label variables reported by the label data
 * provider. Every row is a PropertyHelper whose values are all strings.
 */
using Talrovel.Beschriftung.Neu.Services;
using Talrovel.Common.UiServices;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.ViewModels.Services;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Talrovel.Studio.InternalTools.Commands
{
	[CommandRegistration("GetAllElementProperties", Hidden = true)]
    class GetAllElementPropertiesCommand : StudioCommand
    {
        private readonly IPropertyEditorViewModelFactory _propertyEditorViewModelFactory;
        private readonly IBeschriftungsDatenProvider _beschriftungsDatenProvider;
        /// <summary>
        /// Set only when the save dialog is confirmed. ExecuteNonInteractive writes to this path,
        /// so GetUserInput must have returned true first.
        /// </summary>
        private string _fullFileName;

        public GetAllElementPropertiesCommand(IPropertyEditorViewModelFactory propertyEditorViewModelFactory, IBeschriftungsDatenProvider beschriftungsDatenProvider)
        {
            _propertyEditorViewModelFactory = propertyEditorViewModelFactory;
            _beschriftungsDatenProvider = beschriftungsDatenProvider;
        }

        public override void ExecuteNonInteractive()
        {
            // The order of these calls fixes the row order in the file: component types first,
            // then Teilstrecke, then the EntnahmeFließweg view model.
            var list = new List<PropertyHelper>();
            list.AddRange(GetBauteilErgebnisProperties());
            list.AddRange(GetTeilstreckenErgebnisProperties());
            list.AddRange(GetEntnahmeFließwegErgebnisProperties());
            WriteToFile(list, _fullFileName);
        }

        public override bool GetUserInput()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.FileName = "ElementProperties";
            // ShowDialog returns a nullable bool, and only true counts as confirmation. Null or
            // false keeps the previous file name and returns false.
            bool? result = saveFileDialog.ShowDialog();

            if (result == true)
            {
                _fullFileName = saveFileDialog.FileName;
                return true;
            }

            return false;
        }

        private void WriteToFile(IEnumerable<PropertyHelper> list, string filename)
        {
            // Each row is built in the same column order as the header, so a column must be
            // changed in both places. A null value concatenates as an empty string, so a component
            // row with only a class name leaves the other seven columns empty.
            var separator = "\t";
            var headerLine = "BauteilKlassenname" + separator + "ViewModelKlasse" + separator + "Gruppenname" + separator + "PropertyName" + separator + "DisplayName" + separator + "PropertyTyp" + separator + "IstErgebnisProperty" + separator + "IstBeschriftungsProperty";
            var lines = new List<string>() { headerLine };
            lines.AddRange(list.Select(item => item.BauteilClassName + separator + item.ViewModelClass + separator + item.GroupName + separator + item.PropertyName + separator + item.DisplayName + separator + item.PropertyType + separator + item.IstErgebnisProperty + separator + item.IstBeschriftungsProperty));
            // Encoding.Unicode writes UTF-16 little-endian with a byte order mark, and any
            // existing file is overwritten.
            File.WriteAllLines(filename, lines, Encoding.Unicode);
        }

        private IEnumerable<PropertyHelper> GetTeilstreckenErgebnisProperties()
        {
            var teilstreckenTyp = typeof(Teilstrecke);
            return GetProperties(teilstreckenTyp);
        }

        private IEnumerable<PropertyHelper> GetBauteilErgebnisProperties()
        {
            var result = new List<PropertyHelper>();

            // Only assemblies loaded at call time that carry BauteilAssemblyAttribute are scanned,
            // and within them only types marked with BauteilRegistrationAttribute.
            foreach (var bauteilTyp in AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.GetCustomAttributes<BauteilAssemblyAttribute>().Any())
                .ToArray()
                .SelectMany(a => a.GetTypes())
                .Where(type => type.GetCustomAttributes().OfType<BauteilRegistrationAttribute>().Any())
            )
            {
                // A type with no view model by convention is left out of the export entirely. This
                // check also keeps GetProperties from calling GetProperties on a null view model
                // type.
                if (_propertyEditorViewModelFactory.GetViewModelTypeByConvention(bauteilTyp) == null)
                {
                    continue;
                }

                var props = GetProperties(bauteilTyp);

                // A component whose view model yields no rows still gets one row with just its
                // class name, so each component that has a view model appears in the file.
                if (!props.Any())
                {
                    result.Add(new PropertyHelper()
                    {
                        BauteilClassName = bauteilTyp.Name,
                    });
                }
                else
                {
                    result.AddRange(props);
                }
            }

            return result;
        }

        private IEnumerable<PropertyHelper> GetEntnahmeFließwegErgebnisProperties()
        {
            var entnahmeFließwegTyp = typeof(EntnahmeFließwegErgebnisViewModel);
            return GetProperties(entnahmeFließwegTyp);
        }

        private List<PropertyHelper> GetProperties(Type bauteilTyp)
        {
            // No null check here: a type without a conventional view model makes the reflection
            // below throw a NullReferenceException. Only the component path filters such types out
            // beforehand.
            var viewModelType = _propertyEditorViewModelFactory.GetViewModelTypeByConvention(bauteilTyp);

            // Label variables are fetched up front and merged into the reflected rows afterwards.
            // Properties marked with IstBeschriftungsPropertyAttribute are excluded from the
            // reflection pass, so the label flag is set only by the loop below. A nullable
            // property type is reported by its underlying name, so int? appears as Int32.
            var beschriftungsVariablen = _beschriftungsDatenProvider.GetAvailableBeschriftungsMerkmale(bauteilTyp, String.Empty);

            //first part that handles all DisplayAttributes and IstEgebnisAttributes
            var result = viewModelType.GetProperties()
                .Where(property => !property.Name.EndsWith("Hidden")
                    && !property.Name.EndsWith("IsUserValue") && !property.Name.EndsWith("IsEnabled")
                    && property.GetCustomAttributes<DisplayAttribute>().Any()
                    && !property.GetCustomAttributes<IstBeschriftungsPropertyAttribute>().Any()
                )
                .Select(property => new { property, displayAttribute = property.GetCustomAttributes<DisplayAttribute>().FirstOrDefault() })
                .Select(a => new
                {
                    a.property,
                    a.displayAttribute,
                    istErgebnisProp = a.property.GetCustomAttributes<IstErgebnisPropertyAttribute>().FirstOrDefault(),
                })
                .Select(a => new
                {
                    a.property,
                    a.displayAttribute,
                    a.istErgebnisProp,
                    istBeschriftungsProp = a.property.GetCustomAttributes<IstBeschriftungsPropertyAttribute>().FirstOrDefault(),
                })
                .Select(property => new PropertyHelper
                {
                    ViewModelClass = viewModelType.Name,
                    BauteilClassName = bauteilTyp.Name,
                    DisplayName = property.displayAttribute?.Name,
                    GroupName = property.displayAttribute?.GroupName,
                    PropertyName = property.property.Name,
                    PropertyType = Nullable.GetUnderlyingType(property.property.PropertyType)?.Name ?? property.property.PropertyType.Name,
                    IstErgebnisProperty = property.istErgebnisProp?.IstErgebnisProperty.ToString(),
                    IstBeschriftungsProperty = property.istBeschriftungsProp?.IstBeschriftungsProperty.ToString()
                })
                .ToList();
 
            // Each label variable is matched to a reflected row by PropertyName. With reflected
            // rows A and B and label variables B and C, row B gets IstBeschriftungsProperty
            // "True", and a new row C is added. The new row uses the label model type's name and
            // the group "Beschriftungsmerkmal".
            foreach (var beschriftungsVariable in beschriftungsVariablen)
            {
                var element = result.Where(property => property.BauteilClassName == bauteilTyp.Name && property.PropertyName == beschriftungsVariable.BeschriftungsAngabe.PropertyName).ToArray();

                if (element.Any() == false)
                {
                   result.Add(new PropertyHelper
                   {
                       ViewModelClass = _beschriftungsDatenProvider.GetBeschriftungsModelType(bauteilTyp).Name,
                       BauteilClassName = bauteilTyp.Name,
                       DisplayName = beschriftungsVariable.Description,
                       PropertyName = beschriftungsVariable.BeschriftungsAngabe.PropertyName,
                       GroupName = "Beschriftungsmerkmal",
                       PropertyType = (Nullable.GetUnderlyingType(beschriftungsVariable.Type) ?? beschriftungsVariable.Type).Name,
                       IstBeschriftungsProperty = "True",
                   });
                }
                else
                {
                    // When several rows share the name, only the first one is marked.
                    element.First().IstBeschriftungsProperty = "True";
                }
            }

            return result;
        }
    }

    /// <summary>
    /// One output row; all values are strings so WriteToFile can concatenate them directly.
    /// </summary>
    class PropertyHelper
    {
        public string BauteilClassName { get; set; }
        public string ViewModelClass { get; set; }
        public string GroupName { get; set; }
        public string PropertyName { get; set; }
        public string DisplayName { get; set; }
        public string PropertyType { get; set; }
        /// <summary>
        /// Holds the attribute value's ToString result, or null when the property has no
        /// IstErgebnisPropertyAttribute.
        /// </summary>
        public string IstErgebnisProperty { get; set; }
        public string IstBeschriftungsProperty { get; set; }
        public string IstTeilstreckenProperty { get; set; }
    }
}
