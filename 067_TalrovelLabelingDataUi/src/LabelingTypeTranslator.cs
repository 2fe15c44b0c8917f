/*
 * Turns component type keys and feature keys into display names for the labeling UI. Types known
 * to ComponentUtils use their own display name. Other keys are dotted section names, translated
 * segment by segment from resources. Section features come from the dynamic calculation-result
 * properties or the hydraulic resource set. Component features come from ValueDescription
 * attributes plus those dynamic properties. Unknown keys fall back to the key itself.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data.Ui.Properties;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Talrovel.Labeling.Data.Ui
{

	public static class LabelingTypeTranslator
	{
		public static string GetDisplayName4Type(string fullname)
		{
			var component = ComponentUtils.TryGetComponent(fullname);
			if (component != null)
			{
				return component.DisplayName;
			}

			return GetSectionTypeTranslation(fullname);
		}

		/// <summary>
		/// Wandelt die Non-User Strings im Vorlagen-Display-Namen in User Strings um
		/// um sicherzustellen, dass die Strings in den Vorlagen zur Laufzeit
		/// übersetzt werden
		/// </summary>
		private static string GetSectionTypeTranslation(string fullname)
		{
			var data = fullname.Split('.');

			// Each dot-separated segment is looked up as a resource name. A missing resource keeps
			// the segment itself, so for "A.B" with only A known the
			// result is A's translation followed by ".B".
			string[] text = data.Select(v => (string)Resources.ResourceManager.GetObject(v) ?? v).ToArray();

			return string.Join(".", text);
		}

		public static string GetDisplayName4Feature(string typeKey, string featureKey)
		{
			if (LabelingIds.SectionIds.Contains(typeKey))
			{
				return GetSectionFeatureDisplayName(featureKey);
			}

			var component = ComponentUtils.TryGetComponent(typeKey);
			if (component == null)
			{
				return featureKey;
			}

			// A property without a ValueDescription maps to null, and the null falls back to
			// featureKey further down.
			var dic = component.Type.GetProperties().ToDictionary(p => p.Name, p => p.GetCustomAttribute<ValueDescription>()?.LocalizedDescription);
			foreach (var prop in CalculationResultDataProvider.DynamicBeschriftungsProperties)
			{
				dic.Add(prop.PropertyName, prop.Description);
			}

			if (dic.TryGetValue(featureKey, out var feature))
			{
				return feature ?? featureKey;
			}

			return featureKey;
		}

		private static string GetSectionFeatureDisplayName(string featureKey)
		{
			var sectionFeature = CalculationResultDataProvider.DynamicBeschriftungsProperties.SingleOrDefault(p => p.PropertyName == featureKey);
			if (sectionFeature != null)
			{
				return sectionFeature.Description;
			}

			var rm = Talrovel.Api.Hydraulic.Properties.Resources.ResourceManager;
			var resourceSet = rm.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
			// Matches resource names case-insensitively in the current UI culture, falling back to
			// parent cultures. A default entry with a null Key means nothing matched.
			var entry = resourceSet.Cast<System.Collections.DictionaryEntry>().FirstOrDefault(e => string.Equals((string)e.Key, featureKey, StringComparison.OrdinalIgnoreCase));
			if (entry.Key == null)
			{
				return featureKey;
			}

			return entry.Value?.ToString();
		}
	}
}
