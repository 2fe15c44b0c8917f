/*
 * Defines a serializable text document, the plugin that pairs its provider with its view, and the
 * provider that registers the document for the ".txt" extension with matching import and export
 * filters. Changing Text marks the document modified. Each new document resolves an edit command
 * from the interpreter, binds that command to itself and makes it the default command.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Graphics;
using Talrovel.Common.Utilities;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.UI.WPF.Views;
using System.Windows.Markup;

namespace Talrovel.Studio.TextEditor
{
	[Serializable]
	public class TextDocument : Document
	{
		#region public Properties

		private string _text;
		public string Text
		{
			get { return _text; }
			set
			{
				// Assigning an equal string leaves Modified untouched, so rebinding the current
				// text does not mark the document as changed.
				if (_text != value)
				{
					_text = value;
					Modified = true;
				}
			}
		}
		#endregion

		public TextDocument(string fileName, ICommandInterpreter commandInterpreter)
			: base(fileName)
		{
			// The text starts empty rather than null, so it can be read before any import fills
			// it.
			_text = string.Empty;

			// The interpreter is used straight away, so the caller must pass a non-null one.
			EditDocumentCommand editDocumentCommand = commandInterpreter.ResolveCommand<EditDocumentCommand>();
			editDocumentCommand.DocumentToEdit = this;
			editDocumentCommand.ID = "00";
			
			_commands.Add(editDocumentCommand);
			DefaultCommand = editDocumentCommand;
		}
	}

	internal class TextDocumentPlugin : DocumentPlugin<TextDocumentProvider, TextDocumentView>
	{
		public TextDocumentPlugin()
			: base("Text Editor Plugin", "Text Editor für Talrovel STUDIO")
		{
			ToolTip = "Ermöglicht das Bearbeiten von unformatierten Textdocumenten";
		}
	}

	public class TextDocumentProvider : DocumentTypeProvider
	{
		/// <summary>
		/// The type key is the class name, "TextDocument".
		/// </summary>
		public TextDocumentProvider() : base(typeof (TextDocument).Name, "Text Dokument", ".txt", typeof (TextDocument))
		{
			ImportFilters.Add(new TxtImportFilter());
			ExportFilters.Add(new TxtExportFilter());
			
			LazyLoadedImage = new LazyLoadedImage(this, "Images/text_16.png");
		}
	}
}
