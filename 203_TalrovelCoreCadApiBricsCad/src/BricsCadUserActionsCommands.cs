/*
 * The user actions that the CAD API asks for and the BricsCAD implementation had not written yet:
 * point and length picks on the editor, the host's own commands for lines, multiline texts and
 * external references, and blocks taken from or saved to DWG files chosen in a file dialog. Points
 * are given and returned in drawing units, as by the other user actions (world coordinates divided
 * by the drawing scale).
 */
using System.Windows.Forms;

using Bricscad.EditorInput;

using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.Geometry;

namespace Talrovel.Core.CadApi.BricsCad
{
	public partial class BricsCadUserActions
	{
		private const string DwgFileFilter = "DWG (*.dwg)|*.dwg";

		public override Point3d[] StartTwoPointSelection(string prompt1, string prompt2)
		{
			var firstPoint = StartOnePointSelection(prompt1);
			if (!firstPoint.HasValue)
				return null;

			var secondPoint = StartOnePointRubberBandSelection(prompt2, firstPoint.Value);
			if (!secondPoint.HasValue)
				return null;

			return new[] { firstPoint.Value, secondPoint.Value };
		}

		public override Point3d? StartOnePointRubberBandSelection(string prompt, Point3d startPoint)
		{
			var ed = _bricscadDocument.Editor;
			var pPtOpts = new PromptPointOptions(prompt)
			{
				BasePoint = startPoint.MultiplyBy(Drawing.DrawingInfo.DrawingScale),
				UseBasePoint = true,
				UseDashedLine = true
			};
			var result = ed.GetPoint(pPtOpts);

			if (result.Status != PromptStatus.OK)
				return null;

			var pt = result.Value.TransformBy(ed.CurrentUserCoordinateSystem);
			return pt.DivideBy(Drawing.DrawingInfo.DrawingScale);
		}

		public override double? MeasureLength(string prompt, bool UseDocumentScaleFactor = true)
		{
			var points = StartTwoPointSelection(prompt, prompt);
			if (points == null)
				return null;

			var length = points[0].DistanceTo(points[1]);
			return UseDocumentScaleFactor ? length : length * Drawing.DrawingInfo.DrawingScale;
		}

		public override void InsertXRef()
		{
			_bricscadDocument.SendStringToExecute("_xattach ", true, false, false);
		}

		public override void DrawLine()
		{
			_bricscadDocument.SendStringToExecute("_line ", true, false, false);
		}

		public override void InsertMultitext()
		{
			_bricscadDocument.SendStringToExecute("_mtext ", true, false, false);
		}

		public override void EditMultitext()
		{
			_bricscadDocument.SendStringToExecute("_mtedit ", true, false, false);
		}

		/// <summary>
		/// Loads the file as a block of the drawing and lets the user place one reference of it;
		/// returns the new reference's handle, or null when the file can't be read or the user cancels.
		/// </summary>
		public override string InsertBlockFromFile(string fileName, bool insertMirrored = false)
		{
			var block = Drawing.Blocks.CreateFromFile(fileName);
			if (block == null)
				return null;

			var blockReference = new CadBlockReference(block, Point3d.Origin);
			return TryInsertBlockReference(string.Empty, blockReference, out _, isMirrored: insertMirrored);
		}

		public override bool CreateAndSaveUserBlock()
		{
			using (var dialog = new SaveFileDialog { Filter = DwgFileFilter, DefaultExt = "dwg" })
			{
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;

				return CreateExternalBlock(dialog.FileName);
			}
		}

		public override string GetDwgFileNameFromUser(string title, string initialDirectory)
		{
			using (var dialog = new OpenFileDialog { Title = title, InitialDirectory = initialDirectory, Filter = DwgFileFilter, CheckFileExists = true })
			{
				return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			}
		}
	}
}
