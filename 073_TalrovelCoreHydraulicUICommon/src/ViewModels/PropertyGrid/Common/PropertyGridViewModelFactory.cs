/*
 * Creates the property editor view model for a model object. It takes the type from a registered
 * hard-coded mapping first. Otherwise it uses a naming convention: the object's class name plus
 * "EditorViewModel", then each base class name in turn, searched among the non-abstract
 * BasisPropertyEditorViewModel subclasses in the registered assemblies. A found type is created
 * through its parameterless constructor and gets the dependencies copied in before its Model is
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    public static class PropertyGridViewModelFactory
    {
        private const string EditorViewModelExtension = "EditorViewModel";

        private static Type[] _viewModelTypes;
        /// <summary>
        /// The scan runs once on first use and is cached, so assemblies registered after that are
        /// never searched.
        /// </summary>
        private static Type[] ViewModelTypes => _viewModelTypes ?? (_viewModelTypes = ComputeViewModelTypes());

        internal static Type[] ComputeViewModelTypes(IEnumerable<Assembly> viewModelAssemblies = null)
        {
            viewModelAssemblies = viewModelAssemblies ?? PropertyGridViewModelFactoryRegistration.ViewModelAssemblies;

            return viewModelAssemblies
                .SelectMany(assembly => assembly.GetTypes())
                .Where(type => typeof(BasisPropertyEditorViewModel).IsAssignableFrom(type) && !type.IsAbstract)
                .ToArray();
        }

        public static BasisPropertyEditorViewModel TryCreateEditorViewModel(object objekt, IEditorViewModelDependencies dependencies)
        {
            var viewModelType = TryGetEditorViewModelType(objekt);
            if (viewModelType == null)
            {
                return null;
            }

            // Needs a public parameterless constructor, or Activator throws.
            var viewModel = (BasisPropertyEditorViewModel)Activator.CreateInstance(viewModelType);
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(dependencies, viewModel);
            // Assigned last, so the view model already holds its dependencies when its Model is
            // set.
            viewModel.Model = objekt;

            return viewModel;
        }

        public static Type TryGetEditorViewModelType(object objekt)
        {
            // objekt must not be null, because the convention fallback calls GetType on it.
            return PropertyGridViewModelFactoryRegistration.TryGetHardCodedTypeMapping(objekt)
                   ?? TryFindViewModelType(objekt.GetType());
        }

        private static Type TryFindViewModelType(Type bauteilOderTeilstreckenKlassenTyp)
        {
            var basisTypName = bauteilOderTeilstreckenKlassenTyp.Name;

            // Example: for a class X deriving from Y, it tries XEditorViewModel, then
            // YEditorViewModel, then ObjectEditorViewModel, and the loop ends when BaseType
            // becomes null. Only the simple name is compared, so if two assemblies contain view
            // models with the same name, the first one found wins.
            while (!string.IsNullOrEmpty(basisTypName))
            {
                var viewModelNameByConvention = basisTypName + EditorViewModelExtension;
                var viewModelTypName = ViewModelTypes.FirstOrDefault(t => t.Name == viewModelNameByConvention);
                if (viewModelTypName != null)
                {
                    return viewModelTypName;
                }

                bauteilOderTeilstreckenKlassenTyp = bauteilOderTeilstreckenKlassenTyp.BaseType;
                if (bauteilOderTeilstreckenKlassenTyp == null)
                {
                    break;
                }

                basisTypName = bauteilOderTeilstreckenKlassenTyp.Name;
            }

            return null;
        }
    }
}
