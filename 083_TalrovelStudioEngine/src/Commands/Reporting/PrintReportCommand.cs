/*
 * Hidden print command, registered with a document-is-open adapter, that finds report models
 * registered for the open document's file extension and previews the chosen one. GetUserInput
 * picks the type. With no match it cancels, one match is taken directly, and several matches are
 * offered in a selection dialog. The chosen type is resolved from the Unity container and kept in
 * a field. CreateReportModel hands that model to the base class, which builds the preview from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Common.ProjectData.Report.Reporting;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Commands.Reporting
{
	[CommandRegistration("Print", Hidden = true, CommandAdapterType = typeof(DocumentIsOpenAdapter))]
	internal class PrintReportCommand : StudioPrintReportBaseCommand
	{
		private readonly ISelectionDialog _comboBoxSelectionDialog;
		private readonly IDocument _document;
		private readonly IUnityContainer _unityContainer;
		private ReportModel _reportModel;

		public PrintReportCommand(IUnityContainer unityContainer, IDocument document, ISelectionDialog comboBoxSelectionDialog)
		{
			_unityContainer = unityContainer;
			_document = document;
			_comboBoxSelectionDialog = comboBoxSelectionDialog;
		}

		private Type ChooseReportModelType()

		{
			var reportRegistrations =
				GetReportModelRegistrations(Path.GetExtension(_document.FileName))
					.ToArray();

			if (reportRegistrations.Length == 0)
				return null;

			if (reportRegistrations.Length == 1)
				return reportRegistrations.First().ReportModelType;

			// With several matches the dialog preselects the first one. If the dialog returns
			// null, the null-conditional yields a null type, which GetUserInput treats like no
			// match.
			return _comboBoxSelectionDialog.SelectSingle(reportRegistrations, "Bitte wählen Sie einen Report:", reportRegistrations.First())?.ReportModelType;
		}

		private IEnumerable<ReportModelRegistrationAttribute> GetReportModelRegistrations(string documentExtension)
		{
			// Only assemblies whose full name contains "Talrovel" are scanned. GetTypes throws if a
			// type in one of them cannot be loaded.
			var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(assembly => assembly.FullName.Contains("Talrovel"));

			// Pairs every type with its ReportModelRegistrationAttribute and keeps those whose
			// DocumentExtension matches ignoring case. For example, a document "Plan.DPJ" gives
			// ".DPJ", which matches a registration for ".dpj".
			var reportRegistrations = assemblies
				.SelectMany(assembly => assembly.GetTypes(), (assembly, type) => new {assembly, type})
				.Select(a => new {a, reportRegistration = a.type.GetCustomAttribute<ReportModelRegistrationAttribute>()})
				.Where(a => a.reportRegistration != null && string.Equals(a.reportRegistration.DocumentExtension, documentExtension, StringComparison.CurrentCultureIgnoreCase))
				.Select(a => new {reportRegistration = a.reportRegistration, type=a.a.type});

			foreach (var item in reportRegistrations)
			{
				// Each attribute is stamped with the type it decorates so the caller can resolve
				// it later. The query is lazy and would run again on each enumeration, which is
				// why ChooseReportModelType materialises it with ToArray.
				item.reportRegistration.ReportModelType = item.type;
				yield return item.reportRegistration;
			}
		}

		public override bool GetUserInput()
		{
			var reportModelType = ChooseReportModelType();

			if (reportModelType == null)
				return false;

			// The resolved model must derive from ReportModel, or this cast throws.
			_reportModel = (ReportModel)_unityContainer.Resolve(reportModelType);
			return true;
		}

		/// <summary>
		/// Returns the model resolved in GetUserInput, so GetUserInput must run first. Otherwise
		/// the field is null and no preview is created.
		/// </summary>
		protected override ReportModel CreateReportModel()
		{
			return _reportModel;
		}
	}
}
