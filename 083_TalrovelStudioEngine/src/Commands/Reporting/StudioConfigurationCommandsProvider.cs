/*
 * Wraps two editor factories into the handler delegates that the print preview uses. Each handler
 * call gets an editor from its factory at call time. The project-data handler opens the
 * cover-sheet editor with the postal code editable, while EditProjektDeckblattOhnePostleitzahl
 * opens it with that field not editable.
 */
using System;
using Talrovel.Core.Printing.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;

namespace Talrovel.Studio.Engine.Commands.Reporting
{
	public class StudioConfigurationCommandsProvider
	{
		private readonly Func<IProjektDeckblattEditor> _projektDeckblattEditor;
		private readonly Func<IConfigurationEditor> _configurationEditor;

		public EditProjectDataHandler EditProjectDataHandler
		{
			// A new handler object is built on every read of this property.
			get { return new EditProjectDataHandler(() => EditProjektDeckblatt(true)); }
		}

		public EditApplicationDataHandler EditApplicationDataHandler
		{
			get { return new EditApplicationDataHandler(EditConfiguration); }
		}

		public StudioConfigurationCommandsProvider(Func<IProjektDeckblattEditor> projektDeckblattEditor, Func<IConfigurationEditor> configurationEditor)
		{
			_projektDeckblattEditor = projektDeckblattEditor;
			_configurationEditor = configurationEditor;
		}

		public bool EditProjektDeckblattOhnePostleitzahl()
		{
			return EditProjektDeckblatt(false);
		}

		private bool EditProjektDeckblatt(bool canEditPostleitzahl)
		{
			return _projektDeckblattEditor().Show(canEditPostleitzahl);
		}

		/// <summary>
		/// The sectionToSelect argument is not passed on. The editor always opens at
		/// "Seitenlayout", and the method returns true whatever Show does.
		/// </summary>
		private bool EditConfiguration(string sectionToSelect)
		{
			_configurationEditor().Show("Seitenlayout");
			return true;
		}
	}
}
