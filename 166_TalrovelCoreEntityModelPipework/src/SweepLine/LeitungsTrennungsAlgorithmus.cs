/*
 * Splits pipe lines at points that lie on them and writes the pieces into a drawing. Execute runs
 * the base scan and then lets each item turn its collected cutter points into pieces.
 * WriteToDrawing adds those pieces as pipe segments, carries over the buried flag and optionally
 * the extended data, and returns the new handles. It erases an original line once at least one of
 * its pieces was added.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public class LeitungsTrennungsAlgorithmus : SweepLineAlgorithm<LeitungsTrennungsItem>
	{
		public override void Execute()
		{
			// CutLine reads the cutter points gathered by ProcessItem, so it runs only after
			// base.Execute.
			base.Execute();
			foreach (var item in _items)
			{
				item.CutLine();
			}
		}

		public IEnumerable<string> WriteToDrawing(IDrawing drawing, bool takeXData)
		{
			List<string> handles = new List<string>();
			foreach (var item in GetLeitungsTrennungsItems())
			{
				RohrsegmentEntity rohrsegmentEntity = new RohrsegmentEntity { Drawing = drawing };
				// This is null when the original is not a RohrsegmentEntity, and its pieces then
				// stay unmarked as buried.
				var cutterLine = drawing.GetEntityRepository().GetEntity(item.Line.Handle) as RohrsegmentEntity;
				bool pieceAdded = false;
				foreach (var cuttedLine in item.CuttedLines)
				{
					if (takeXData)
					{
						cuttedLine.YData.Assign(item.Line.YData);
						cuttedLine.EntityData.Assign(item.Line.EntityData);
					}
					rohrsegmentEntity.Save(cuttedLine);
					try
					{
						drawing.CadObjects.Add(cuttedLine, true);
						rohrsegmentEntity.Handle = cuttedLine.Handle;
						if (cutterLine != null && cutterLine.IstErdVerlegt)
						{
							rohrsegmentEntity.Handle = cuttedLine.Handle;
							rohrsegmentEntity.IstErdVerlegt = true;
						}
						handles.Add(cuttedLine.Handle);
						pieceAdded = true;
					}
					catch (Talrovel.Common.Exceptions.InvalidUserOperationException)
					{
						// Ignore: a piece shorter than 1 mm is dropped; when no piece can be added, the
						// original line is kept.
					}
				}
				if (pieceAdded)
				{
					drawing.CadObjects.Erase(item.Line);
				}
			}

			return handles;
		}

		public IEnumerable<LeitungsTrennungsItem> GetLeitungsTrennungsItems()
		{
			// Items without cutter points produce no pieces and are left out.
			return _items.Cast<LeitungsTrennungsItem>().Where(item => item.CuttedLines.Any());
		}
	}
}
