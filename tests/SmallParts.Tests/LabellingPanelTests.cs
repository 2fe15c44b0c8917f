/*
 * Tests which drawing entities the editor's GetEntitySelection picks for a labelling trade.
 * OpenDrawing adds a new drawing in plan view and creates three layers: the TW pipe layer, its
 * labelling layer and a heating pipe layer. It then draws one pipe-segment line on each layer and
 * returns the editor with the three handles. Each test opens its own drawing and compares handle
 * strings.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.Beschriftung.Panel.ExtensionMethods;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using Xunit;

namespace SmallParts.Tests
{
	/// <summary>The labelling panel's choice of drawing entities, in a drawing of the BricsCAD stand-in.</summary>
	public class LabellingPanelTests
	{
		/// <summary>
		/// Fixed drawing info: a valid plan at scale 100; its change events drop every subscriber,
		/// since nothing ever changes.
		/// </summary>
		private sealed class Grundriss : IDrawingInfo
		{
			public bool IsValid { get; set; } = true;
			public DrawingType DrawingType { get; set; } = DrawingType.plan;
			public double DrawingScale { get; set; } = 100;
			public event EventHandler IsValidChanged { add { } remove { } }
			public event EventHandler DrawingTypeChanged { add { } remove { } }
		}

		/// <summary>
		/// The first heating layer marked as a pipe layer, looked up once for the class.
		/// </summary>
		private static readonly string HeizungsLayer = GewerkLayerManager.Instance.GetLayers(GewerkId.HZ)
			.First(l => l.GewerkId == GewerkId.HZ && l.IsPipeLayer).CadLayerID;

		private static (ICadEditor Editor, string TwRohr, string TwBeschriftung, string HzRohr) OpenDrawing()
		{
			var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Beschriftung.dwg"), new Grundriss());
			// The labelling layer that belongs to DEND_TW.
			var beschriftungsLayer = BeschriftungsSymbol.GetBeschriftungsLayerId("DEND_TW");
			// Each layer is created before a line is placed on it.
			foreach (var layer in new[] { "DEND_TW", beschriftungsLayer, HeizungsLayer })
				drawing.Layers.CreateLayer(layer);
			// The editor gets a callback that does nothing; the lines sit at y = 0, 1 and 2 so
			// they do not overlap.
			return (new BricsCadEditor(drawing, _ => { }),
				DrawPipe(drawing, "DEND_TW", 0), DrawPipe(drawing, beschriftungsLayer, 1), DrawPipe(drawing, HeizungsLayer, 2));
		}

		private static string DrawPipe(IDrawing drawing, string layer, double y)
		{
			var line = new CadLine(new Point3d(0, y, 0), new Point3d(3, y, 0)) { LayerID = layer };
			// Stores the pipe-segment entity data on the line before the line is added to the
			// drawing.
			new RohrsegmentEntity { Drawing = drawing }.Save(line);
			drawing.CadObjects.Add(line, true);
			return line.Handle;
		}

		[Fact]
		public void WithNothingSelected_EveryEntityOnTheTradeAndItsLabellingLayersIsTaken()
		{
			var (editor, twRohr, twBeschriftung, _) = OpenDrawing();

			// With useSelectedHandles set but no selection, every entity on the TW layers counts,
			// the labelling layer included because beschriften is true.
			var entities = editor.GetEntitySelection(LabelingTradeId.TW, beschriften: true, useSelectedHandles: true);

			// Compared in sorted order, so selection order does not matter; the heating pipe must
			// be absent.
			Assert.Equal(new[] { twRohr, twBeschriftung }.OrderBy(h => h), entities.Select(e => e.GetCadObject().Handle.ToString()).OrderBy(h => h));
		}

		[Fact]
		public void TheLabellingTradeChoosesTheLayersOfTheSameTrade()
		{
			var (editor, twRohr, _, hzRohr) = OpenDrawing();

			// Heating trade without labelling layers and without using a selection.
			var heizung = editor.GetEntitySelection(LabelingTradeId.HZ, beschriften: false, useSelectedHandles: false);

			var handles = heizung.Select(e => e.GetCadObject().Handle.ToString()).ToArray();
			Assert.Contains(hzRohr, handles);
			Assert.DoesNotContain(twRohr, handles);
		}
	}
}
