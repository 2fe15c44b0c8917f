/*
 * Builds and configures a ListLabel instance for one report run. CreateListLabel wraps the data
 * source in a provider and picks the culture and translated static texts from the layout file. It
 * then adds report variables, option flags and page layout texts and returns the label to the
 * caller, who disposes it. Before the first real label, a static dummy label is created once and
 * kept for the life of the process. When a particular environment variable is set, the data behind
 * the label is also saved as ReportData.xml.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Converter.ObjectDataProvider;
using Talrovel.Printing.ListAndLabel.UniversalReportModel;
using Talrovel.Translation.Explicit;
using Substitutor = Talrovel.Common.Text.Substitutor;
using evrilix.Reporting;
using System.Reflection;
using Talrovel.Printing.ListAndLabel.Converter;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.UniversalReportModel.Persistence;

namespace Talrovel.Printing.ListAndLabel.Services
{
	public static class ListLabelCreator
	{
		private const string License = "YOUR-LICENSING-INFO";
		private const string DefaultLanguage = "en";

		/// <summary>
		/// Creates the temp report directory if it is missing. An empty layoutFilename means no
		/// translations and forces English.
		/// </summary>
		public static ListLabel CreateListLabel(object datasource, string tempReportDirectory, IVariableEnvironmentProvider variableEnvironmentProvider, Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory, CultureInfo cultureInfo = null, string layoutFilename = "")
		{
			if (!Directory.Exists(tempReportDirectory))
			{
				Directory.CreateDirectory(tempReportDirectory);
			}
			// Must run before the real label is built; after the first call it returns at once
			// because the dummy label is already stored.
			CreateWorkaroundForAccessViolationException();
			object dataProvider;
			string dataMember;
			// A ReportDataModel brings its own provider and data member. Any other object is read
			// by the object provider with a flattened structure, and the data member is the
			// runtime type's simple name, so an instance of class OrderReport gives "OrderReport".
			if (datasource is ReportDataModel reportPlain)
			{
				dataProvider = new ReportDataProvider(reportPlain);
				dataMember = reportPlain.DataMember;
			}
			else {
				var provider = new TalrovelObjectDataProvider(datasource) { FlattenStructure = true };
				// A registration attribute on the runtime type can cap the recursion depth;
				// without the attribute or a value, the provider keeps its own setting.
				var attr = datasource.GetType().GetCustomAttribute<ReportModelRegistrationAttribute>();
                if(attr is not null)
                {
                    if (attr.MaximumRecursionDepth != null)
                    {
                        provider.MaximumRecursionDepth = attr.MaximumRecursionDepth.Value;
                    }
                }

                dataProvider = provider;
				dataMember = datasource.GetType().Name;
			}
			var label = new ListLabel
			{
				LicensingInfo = License,
				AutoMasterMode = LlAutoMasterMode.AsFields,
				DataSource = dataProvider,
				DataMember = dataMember,
				AutoProjectFile = layoutFilename
			};

			// Sources that are not a ReportModel, or whose label is null, get the fixed name
			// "Reportname".
			var reportName = (datasource as ReportModel)?.ReportBezeichnung ?? "Reportname";
			var tableOfContentsTitle = "Inhaltsverzeichnis";

			// A missing culture defaults to German (de-DE).
			cultureInfo ??= CultureInfo.GetCultureInfo("de-DE");
			if (!string.IsNullOrEmpty(layoutFilename))
			{
				// Translations are keyed by culture and read from the layout file, with English
				// passed as the fallback culture.
				var translations = TranslationsCreator.CreateTranslations(layoutFilename, cultureInfo, new CultureInfo(DefaultLanguage));
				foreach (var cultureInfoKey in translations.Keys)
				{
					// Each translated culture is registered as a designer language, and its texts
					// are stored as static texts under that culture's LCID.
					label.DesignerWorkspace.DesignerLanguages.Add(cultureInfoKey.LCID);
					var translationDictionary = translations[cultureInfoKey].Translations;
					if (translationDictionary != null)
					{
						foreach (var translationItem in translationDictionary)
						{
							label.Dictionary.StaticTexts.Add(translationItem.Key, translationItem.Value, cultureInfoKey.LCID);
						}
					}
				}

				// A bare language tag such as "fr" is replaced by the first translation culture
				// with the same language, so it can become "fr-FR" if that is a key; the check
				// below then sets localization for it.
				if (cultureInfo.IetfLanguageTag.Length == 2)
				{
					var translatedResult = translations.Where(tr => string.Equals(tr.Key.TwoLetterISOLanguageName, cultureInfo.IetfLanguageTag, StringComparison.CurrentCultureIgnoreCase)).ToArray();
					if (translatedResult.Length >= 1)
					{
						var tran = translatedResult.First();
						cultureInfo = tran.Key;
					}
				}

				// The table of contents title is translated only when the matching culture's
				// dictionary has an "Inhaltsverzeichnis" entry; otherwise the German default
				// stays.
				var ownKey = TryGetCultureInfoKey(cultureInfo, translations);
				if (ownKey != null && translations.TryGetValue(ownKey, out var valueCInfo) && valueCInfo.Translations != null && valueCInfo.Translations.TryGetValue("Inhaltsverzeichnis", out var translatedTitle))
				{
					tableOfContentsTitle = translatedTitle;
				}
			}
			else
			{
				// Without a layout file, the passed culture is ignored and English is used;
				// because "en" is only two letters, the localization option below is skipped.
				cultureInfo = CultureInfo.GetCultureInfo(DefaultLanguage);
			}

			// Localization is set only for region-specific tags such as "de-DE"; bare language
			// tags leave the label's default.
			if (cultureInfo.IetfLanguageTag.Length > 2)
			{
				label.Core.LlSetOption(LlOption.Localization, cultureInfo.LCID);
			}

			// The parameter receives the tag inside literal double quotes, so "de-DE" is stored as
			// "\"de-DE\"".
			label.ProjectParameters[LlProjectParameter.SubreportAlternateLanguage].Value = $"\"{cultureInfo.IetfLanguageTag}\"";
			label.Core.LlSetOption(LlOption.EmptyFieldSubstitutionMasterReferenced, 1);

			// Only a ReportModel contributes its own variables. Each AnyBitmap is converted to
			// System.Drawing.Bitmap before it is added.
			var reportModel = datasource as ReportModel;
			if (reportModel != null)
			{
				foreach (var variable in reportModel.GetVariables())
				{
					var value = variable.Value;
					if (value is IronSoftware.Drawing.AnyBitmap anyBitmap)
					{
						value = (System.Drawing.Bitmap)anyBitmap;
					}

					label.Variables.Add(variable.Name, value);
				}

				// The model can abort this label's running print through this callback.
				reportModel.AbortReportModelRefreshCallback = () =>
				{
					label.Core.LlPrintAbort();
				};
			}

			label.Core.LlSetOption(LlOption.EmptyFieldsPadLeft, 0);

			// A non-ReportModel source passes null, and AddDesignerVariables then adds nothing.
			AddDesignerVariables(label, reportModel?.Optionen.Variables);
			AddSeitenLayoutOptionen(label, variableEnvironmentProvider, seitenLayoutOptionenFactory);

			var functionHandler = new FunctionHandler(label, datasource);

			// These two names are added after the page layout variables and the report's own
			// variables, so none of those may use the same names.
			label.Variables.Add("TableOfContentsTitle", tableOfContentsTitle);
			label.Variables.Add("ReportBezeichnung", reportName);

			// Data for a ReportDataModel source is saved as it is; any other source is rebuilt
			// from the finished label with full data and no column filter.
			var reportModelPath = Environment.GetEnvironmentVariable("DaldeLineportModelPath");
			if (reportModelPath != null)
			{
				ReportDataModel result;
				if (datasource is ReportDataModel reportDataModel)
				{
					result = reportDataModel;
				}
				else
				{
					result = ListLabelReverseGenerator.GetUniversalDataModel(label);
				}

				var targetReportDataFilename = Path.Combine(reportModelPath, "ReportData.xml");
				ReportDataModelWriter.SaveReportData(targetReportDataFilename, result);
			}
			return label;
		}

		/// <summary>
		/// Creates one throwaway label over a fixed string the first time it is called and keeps it
		/// in a static field; later calls do nothing.
		/// </summary>
		private static void CreateWorkaroundForAccessViolationException()
		{
			if (_dummyLabel != null)
			{
				return;
			}

			string dummyText = "hello world";
			var provider = new TalrovelObjectDataProvider(dummyText) { FlattenStructure = true };
			_dummyLabel = new ListLabel
			{
				LicensingInfo = License,
				AutoMasterMode = LlAutoMasterMode.AsFields,
				DataSource = provider,
				DataMember = dummyText.GetType().Name
			};
		}

		private static ListLabel _dummyLabel;

		/// <summary>
		/// Adds each option's checked state as a boolean variable and then recurses into its
		/// children, prefixing each child with its parent's Id, so parent "Kopf" with child "Logo"
		/// gives "ReportOptionen.Kopf" and "ReportOptionen.Kopf.Logo".
		/// </summary>
		private static void AddDesignerVariables(ListLabel listLabel, IEnumerable<PrintVariable> variables, string parentId = "")
		{
			if (variables == null)
			{
				return;
			}

			foreach (var variable in variables)
			{
				listLabel.Variables.Add($"ReportOptionen.{parentId}{variable.Id}", variable.IsChecked);
				AddDesignerVariables(listLabel, variable.ChildVariables, variable.Id + ".");
			}
		}

		/// <summary>
		/// Calls the factory once, runs each text through a Substitutor built on the current
		/// variable environment, and adds the logo, nine footer texts and two header lines under
		/// fixed English variable names.
		/// </summary>
		private static void AddSeitenLayoutOptionen(ListLabel listLabel, IVariableEnvironmentProvider variableEnvironmentProvider, Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory)
		{
			var env = new Substitutor(variableEnvironmentProvider.CurrentEnvironment);
			var seitenLayoutOptionen = seitenLayoutOptionenFactory();
			listLabel.Variables.Add("Allgemein.Firmenlogo", env.Substitute(seitenLayoutOptionen.Firmenlogo));
			listLabel.Variables.Add("Footer.Left1", env.Substitute(seitenLayoutOptionen.FußzeileLinks1));
			listLabel.Variables.Add("Footer.Left2", env.Substitute(seitenLayoutOptionen.FußzeileLinks2));
			listLabel.Variables.Add("Footer.Left3", env.Substitute(seitenLayoutOptionen.FußzeileLinks3));
			listLabel.Variables.Add("Footer.Middle1", env.Substitute(seitenLayoutOptionen.FußzeileMitte1));
			listLabel.Variables.Add("Footer.Middle2", env.Substitute(seitenLayoutOptionen.FußzeileMitte2));
			listLabel.Variables.Add("Footer.Middle3", env.Substitute(seitenLayoutOptionen.FußzeileMitte3));
			listLabel.Variables.Add("Footer.Right1", env.Substitute(seitenLayoutOptionen.FußzeileRechts1));
			listLabel.Variables.Add("Footer.Right2", env.Substitute(seitenLayoutOptionen.FußzeileRechts2));
			listLabel.Variables.Add("Footer.Right3", env.Substitute(seitenLayoutOptionen.FußzeileRechts3));
			listLabel.Variables.Add("Header.Line1", env.Substitute(seitenLayoutOptionen.Kopfzeile1));
			listLabel.Variables.Add("Header.Line2", env.Substitute(seitenLayoutOptionen.Kopfzeile2));
		}

		/// <summary>
		/// Matches on the lowercased two-letter language only, ignoring region, and returns the
		/// first matching key in dictionary order or null if none matches.
		/// </summary>
		private static CultureInfo TryGetCultureInfoKey(CultureInfo cultureInfo, IDictionary<CultureInfo, TranslationRepository> translations)
		{
			var languageToTranslate = cultureInfo.TwoLetterISOLanguageName.ToLower();
			return translations.Keys.FirstOrDefault(ci => ci.TwoLetterISOLanguageName.ToLower() == languageToTranslate);
		}
	}
}
