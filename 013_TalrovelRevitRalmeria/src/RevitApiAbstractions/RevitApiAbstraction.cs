/*
 * Wraps the Revit API calls the plug-in needs so that callers don't depend on them: dockable pane
 * registration and display, conversion to metres, adding a text parameter to a family, and family
 * reference and symbol lookup. CreateView registers the pane on the UIControlledApplication, and
 * ShowView later finds it through the UIApplication by the same GUID string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Talrovel.ralmeria.Export.Contracts;
using FamilySymbol = Autodesk.Revit.DB.FamilySymbol;
using static System.String;

namespace Talrovel.Revit.Ralmeria.RevitApiAbstractions
{
	/// <summary>
	///		Helper class to abstract revit api changes away for building multiple
	///		revit versions from the same source code.
	/// </summary>
	public static class RevitApiAbstraction
	{
		// ReSharper disable once UnusedMember.Global
		public const string RevitVersion = "2024";

		public static void CreateView(
			UIControlledApplication app,
			FrameworkElement element, string viewId, string viewTitle)
		{
			var dockingHelper = new DockingHelper(element);
			// new Guid throws FormatException on a malformed viewId. The same string must be
			// passed to ShowView.
			var ralmeriaPaneId = new DockablePaneId(new Guid(viewId));
			app.RegisterDockablePane(ralmeriaPaneId, viewTitle, dockingHelper);
		}

		public static void ShowView(UIApplication app, string viewId)
		{
			var someDockablePaneId = new DockablePaneId(new Guid(viewId));
			var dockablePane = app.GetDockablePane(someDockablePaneId);
			dockablePane.Show();
		}

		/// <summary>
		/// Converts from the parameter's own unit to metres. For example, if that unit is feet, 10
		/// gives 3.048.
		/// </summary>
		public static double ConvertToMeter(double bareValue, Parameter parameter)
		{
			return UnitUtils.Convert(
				bareValue,
				parameter.GetUnitTypeId(),
				UnitTypeId.Meters);
		}

		public static FamilyParameter AddParameter(Document familyDocument, string parameterName)
		{
			// Adds an instance text parameter in the identity-data group. familyDocument must be a
			// family document inside an open transaction.
			var parameter = familyDocument.FamilyManager.AddParameter(
				parameterName,
				new ForgeTypeId("autodesk.parameter.group:identityData-1.0.0"),
				SpecTypeId.String.Text,
				true);

			return parameter;
		}

		public static IEnumerable<DocumentReference> FilterCompatibleRevitFamilyReferences(
			this IEnumerable<DocumentReference> documentReferences)
		{
			// Keeps only references of type Rfa. The result is lazy and is filtered again on each
			// enumeration.
			return documentReferences
				.Where(dr => dr.ReferenceType == "Rfa")
				.OrderBy(r => r.ReferenceType);
		}

		public static IEnumerable<FamilySymbol> GetFamilySymbols(this Family family)
		{
			// Resolves each symbol id through the family's own document. OfType drops anything
			// that isn't a FamilySymbol, including a null for an id with no element.
			return family.GetFamilySymbolIds()
				.Select(f => family.Document.GetElement(f))
				.OfType<FamilySymbol>();
		}

		/// <summary>
		/// Returns the id as a 64-bit integer, which is why category ids elsewhere are long.
		/// </summary>
		public static long GetValue(this ElementId elementId)
		{
			return elementId.Value;
		}

		/// <summary>
		/// Implemented <see cref="IDockablePaneProvider"/> allowing to add a view via the API.
		/// </summary>
		public class DockingHelper : IDockablePaneProvider
		{
			/// <summary>
			/// The WPF element that Revit places in the pane when it calls SetupDockablePane.
			/// </summary>
			private readonly FrameworkElement _element;

			public DockingHelper(FrameworkElement element)
			{
				_element = element;
			}

			public void SetupDockablePane(DockablePaneProviderData data)
			{
				// The pane starts floating, with the Project Browser as the pane it tabs behind
				// when docked.
				data.FrameworkElement = _element;
				data.InitialState = new DockablePaneState
				{
					DockPosition = DockPosition.Floating,
					TabBehind = DockablePanes.BuiltInDockablePanes.ProjectBrowser
				};
			}
		}
	}
}
