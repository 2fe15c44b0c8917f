/*
 * Connects the VectorDraw CAD view to the engine's CadApplication base and reports the WPF main
 * window's handle as the CAD window. OpenFile resolves the view, wraps its VectorDraw document in
 * a VectorDrawDocument built with the file dialog factory, and links that to the engine document.
 * Close and Focus then work through the stored view, and SetCommandLineText works through the
 * active document. RegisterAdapters fills the base class's adapter table, which pairs engine
 * graphic primitive types with VectorDraw adapter types.
 */
using System;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw.Adapters;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Views;
using System.Windows;
using System.Windows.Interop;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
	public class VectorDrawApplication : CadApplication
	{
		public const string DefaultPrompt = "Befehl:";
		public const string DxfVersion = "DXF2007";
		
		private readonly Func<ITalrovelFileDialog> _fileDialogFactory;
		/// <summary>
		/// Set by OpenFile and cleared by Close; Close and Focus dereference it, so they need
		/// OpenFile to have run first.
		/// </summary>
		private IPelneFenView _pelneFenView;

		public VectorDrawApplication(CadVersion version) : base(version)
		{
			_fileDialogFactory = ServiceLocator.Resolve<Func<ITalrovelFileDialog>>();
		}

		public new VectorDrawDocument ActiveDocument
		{
			// Yields null when no document is active or when the active one is not a
			// VectorDrawDocument.
			get => base.ActiveDocument as VectorDrawDocument;
			set => base.ActiveDocument = value;
		}

		public override void Close()
		{
			_pelneFenView.Close();
			_pelneFenView = null;
			ActiveDocument = null;
		}

		public override void Focus()
		{
			MainWindow.Instance.Focus();
			_pelneFenView.FocusDrawing();
		}

		public override IntPtr GetCadWindowHandle()
		{
			// PresentationSource.FromVisual gives null while the main window has no Win32 window
			// behind it, and then IntPtr.Zero is returned.
			var source = (HwndSource)PresentationSource.FromVisual(MainWindow.Instance);

			if (source != null)
			{
				return source.Handle;
			}

			return IntPtr.Zero;
		}

		/// <summary>
		/// Shows the drawing in a new CAD view; the document works on the view's VectorDraw document and is
		/// handed to the engine document before the view edits it.
		/// </summary>
		public override CadDocument OpenFile(IDwgDocument engineDocument)
		{
			// Each call replaces the view held for Close and Focus with the one resolved now.
			_pelneFenView = ServiceLocator.Resolve<IPelneFenView>();
			var document = new VectorDrawDocument(this, engineDocument, _pelneFenView.vdDocument, _fileDialogFactory);
			engineDocument.CadDocument = document;
			_pelneFenView.EditDocument(engineDocument as DocumentBase);
			return document;
		}

		/// <summary>
		/// Pairs each engine primitive type with the VectorDraw adapter type that wraps it; fifteen
		/// pairs are registered.
		/// </summary>
		public override void RegisterAdapters()
		{
			_Adapters.Add(typeof(CadArc), typeof(VectorDrawArc));
			_Adapters.Add(typeof(CadLine), typeof(VectorDrawLine));
			_Adapters.Add(typeof(CadCircle), typeof(VectorDrawCircle));
			_Adapters.Add(typeof(CadEllipse), typeof(VectorDrawEllipse));
			_Adapters.Add(typeof(CadPolyLine), typeof(VectorDrawPolyLine));
			_Adapters.Add(typeof(CadBlockReference), typeof(VectorDrawBlockReference));
			_Adapters.Add(typeof(CadText), typeof(VectorDrawText));
			_Adapters.Add(typeof(CadMultiText), typeof(VectorDrawMultiText));
			_Adapters.Add(typeof(CadAttribute), typeof(VectorDrawAttribute));
			_Adapters.Add(typeof(CadPoint), typeof(VectorDrawPoint));
			_Adapters.Add(typeof(CadHatch), typeof(VectorDrawHatch));
			_Adapters.Add(typeof(CadLeader), typeof(VectorDrawLeader));
			_Adapters.Add(typeof(CadRect), typeof(VectorDrawRect));
			_Adapters.Add(typeof(CadInfiniteLine), typeof(VectorInfiniteDrawLine));
			_Adapters.Add(typeof(CadGraphicObjectCollection), typeof(VectorDrawGraphicObjectCollection));
		}

		public override void SetCommandLineText(string prompt)
		{
			// Throws when no VectorDrawDocument is active, as after Close has set ActiveDocument
			// to null.
			ActiveDocument.Prompt(prompt);
		}

	}
}
