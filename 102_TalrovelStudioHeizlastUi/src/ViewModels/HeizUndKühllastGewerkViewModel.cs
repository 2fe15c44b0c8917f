/*
 * Builds the step buttons for the heating and cooling load trade from the drawing type. Three
 * panels are created once in the constructor. Each time the drawing info reports an
 * IsValidChanged, UpdatePanels rebuilds the Panels list. The drawing-only panel appears only for
 * drawings with symbols. Dispose detaches the handler and marks the drawing info invalid.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Heizlast.Ui.Perspectives;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.Heizlast.Ui.ViewModels
{
	internal class HeizUndKühllastGewerkViewModel : GewerkViewModel, IDisposable

	{
		private readonly IDrawingInfo _drawingInfo;

		private readonly GewerkPanelViewModel _heizlastPanel;
		private readonly GewerkPanelViewModel _heizflächenPanel;
		private readonly GewerkPanelViewModel _dokumentierenPanel;

		/// <summary>
		/// Stays null until the first UpdatePanels call, so the first call always builds the list.
		/// </summary>
		private DrawingType? _oldDrawingType = null;

		public HeizUndKühllastGewerkViewModel(IPerspectiveController perspectiveController, IDrawingInfo drawingInfo) : base(Gewerk.HeizUndKühlLast, perspectiveController)
		{
			_drawingInfo = drawingInfo;
			// This handler is removed again in Dispose. Without that, the drawing info would keep
			// this view model alive.
			drawingInfo.IsValidChanged += OnDrawingInfosIsValidChanged;

			_heizlastPanel = new GewerkPanelViewModel
			{
				Id = "HeizlastPanel",
				Name = "Heizlast",
				PerspektiveId = HeizlastZeichnenPerspective.Id,
				Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/zeichnen_24.png"),
				InactiveImage = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/zeichnen_inaktiv_24.png")
			};



			// Shares the HeizlastZeichnenPerspective id with the Heizlast panel, so both buttons
			// show the same perspective.
			_heizflächenPanel = new GewerkPanelViewModel
			{
				Id = "HeizflächenPanel",
				Name = "Heizflächen",
				PerspektiveId = HeizlastZeichnenPerspective.Id,
				Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/berechnen_24.png"),
				InactiveImage = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/berechnen_inaktiv_24.png")
			};


			_dokumentierenPanel = new GewerkPanelViewModel
			{
				Id = "DokumentierenHfPanel",
				Name = "Dokumentieren",
				PerspektiveId = DokumentierenPerspective.Id,
				Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/dokumentieren_24.png"),
				InactiveImage = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/dokumentieren_inaktiv_24.png")
			};


			UpdatePanels();
		}

		private void OnDrawingInfosIsValidChanged(object sender, EventArgs e)
		{
			UpdatePanels();
		}

		private void UpdatePanels()
		{
			// When the drawing type is the same as at the last build, the list is left as it is,
			// so the active panel is not reset on every validity change.
			if (_oldDrawingType != null && _drawingInfo.DrawingType == _oldDrawingType)
			{
				return;
			}

			_oldDrawingType = _drawingInfo.DrawingType;
			var panels = new List<GewerkPanelViewModel>();
			// Example: DrawingWithSymbols gives Heizlast, Heizflächen and Dokumentieren. Any other
			// type gives Heizflächen and Dokumentieren, and Heizflächen becomes the active panel.
			if (_drawingInfo.DrawingType == DrawingType.plan)
			{
				panels.Add(_heizlastPanel);
			}
			panels.Add(_heizflächenPanel);
			panels.Add(_dokumentierenPanel);

			// The Panels setter makes the first panel active without switching the perspective.
			Panels = panels;
		}

		public void Dispose()
		{
			_drawingInfo.IsValidChanged -= OnDrawingInfosIsValidChanged;
			// After the handler is detached, IsValid is set to false, which marks the shared
			// drawing info invalid for its other users.
			_drawingInfo.IsValid = false;
		}
	}


	/// <summary>
	/// A drawing step button whose perspective id is written as a literal string rather than taken
	/// from a constant.
	/// </summary>
	public class HeizUndKühllastZeichnenPanelViewModel : GewerkPanelViewModel
	{
		public HeizUndKühllastZeichnenPanelViewModel()
		{
			Id = "ZeichnungsPanel";
			Name = "Zeichnen";
			PerspektiveId = "HeizlastZeichnenPerspective";
			Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/zeichnen_24.png");
			InactiveImage = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/zeichnen_inaktiv_24.png");
		}
	}
}
