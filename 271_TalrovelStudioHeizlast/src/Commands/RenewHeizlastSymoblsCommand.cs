/*
 * Rebuilds every heating-load building data symbol in the drawing. It first records the handle,
 * position, rotation and symbol id of each GebäudeDatenEntity on the HH layers. It then erases
 * those entities and removes the block definitions they used. Finally it inserts fresh block
 * references from the component library at the recorded placements. Each old handle is passed to
 * the plan's TauscheSymbolId together with its new handle. Before any of this, the user must
 * confirm with OK a hint to make a backup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Commands
{
	[CommandRegistration("RenewHeatingloadSymbols", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter), Hidden = true)]
	public class RenewHeizlastSymoblsCommand : HeizlastCommand
	{
		private readonly IMessageBox _messageBox;

		public RenewHeizlastSymoblsCommand(IMessageBox messageBox)
		{
			_messageBox = messageBox;
		}

		public override void ExecuteNonInteractive()
		{
			var layerIds = LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId.HH).Select(layer => layer.CadLayerID).ToArray();
			var entities =
				CadDocument.Drawing.GetEntityRepository()
					.GetEntities(null, layerIds)
					.OfType<GebäudeDatenEntity>()
					.ToArray();
			// The snapshot must be taken before erasing. ToDictionary throws ArgumentException on
			// duplicate handles, and the cast throws InvalidCastException if a CAD object is not a
			// block reference.
			var infos = entities.Select(e =>
			{
				var rotation = ((CadBlockReference)e.GetCadObject()).RotationZ;
				return new SymbolInfo
				{
					Handle = e.Handle,
					Position = e.GetPosition(),
					Rotation = rotation,
					SymbolId = e.SymbolId
				};
			}).ToDictionary(e => e.Handle, e => e);
			// Names are gathered in a set so each block definition is removed once, even when many
			// symbols share it.
			var referenceNames = new HashSet<string>();
			foreach (var entity in entities)
			{
				var name = ((CadBlockReference)entity.GetCadObject()).ReferencedBlockName;
				if (!referenceNames.Contains(name))
				{
					referenceNames.Add(name);
				}
				entity.Erase();
			}
			// Definitions are removed only after every entity that referenced them has been
			// erased.
			foreach (var name in referenceNames)
			{
				var block = CadDocument.Drawing.Blocks[name];
				CadDocument.Drawing.Blocks.Remove(block);
			}
			// For each recorded old handle, a new entity and block reference are built from the
			// same symbol id, on that entity's default layer.
			foreach (var handle in infos.Keys)
			{
				IComponent symbol = BauteilLibrary.Instance.GetSymbol(new ComponentId(infos[handle].SymbolId));
				var entity = BauteilLibrary.Instance.CreateEntity(symbol, CadDocument.Drawing, CadDocument.EngineDocument.DrawingInfo.DrawingType);
				var default_layer = entity.GetDefaultLayer();

				var blockReference = BauteilLibrary.Instance.GetCadBlockReference(symbol, default_layer, CadDocument.Drawing);
				// Entity data is saved into the reference before it is placed and added to the
				// drawing.
				entity.Save(blockReference);
				blockReference.Position = infos[handle].Position;
				blockReference.RotationZ = infos[handle].Rotation;

				CadDocument.Drawing.CadObjects.Add(blockReference);
				// Runs after the reference is added to the drawing, pairing the old handle with
				// the new reference's handle.
				HeizlastGewerkViewModelAlt.HeizlastProvider.Plan.TauscheSymbolId(handle, (blockReference.Handle));
			}
		}

		public override bool GetUserInput()
		{
			// Only OK proceeds; Cancel or closing the dialog returns false and nothing is rebuilt.
			return _messageBox.Show("Bitte machen Sie vor der Ausführung dieses Commands eine Sicherung.", "Hinweis", TalrovelMessageBoxButton.OKCancel,
				TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.OK) ==
				TalrovelMessageBoxResult.OK;
		}
	}

	/// <summary>
	/// Snapshot of one symbol, keyed by its old handle. SymbolId is wrapped in a ComponentId for
	/// the library lookup, and Position and Rotation are written back onto the new reference.
	/// </summary>
	[Serializable]
	public class SymbolInfo
	{
		public Point3d Position { get; set; }
		public double Rotation { get; set; }
		public string Handle { get; set; }
		public string SymbolId { get; set; }
	}
}
