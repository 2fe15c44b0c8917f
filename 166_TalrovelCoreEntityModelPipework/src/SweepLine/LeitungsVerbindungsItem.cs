using Talrovel.Core.CadApi.Extensions;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	/// <summary>
	/// Diese Klasse prüft ob es Linien gibt die Kollinear sind, und stellt eine Collection zur Verfügung anhand der es eine Information
	/// gibt welche kollinearen Linien aneinander schließen, um eine neue Linie erzeugen zu können
	/// </summary>
	public class LeitungsVerbindungsItem : SweepLineItem
	{
		/// <summary>
		/// Start and end items of one line share this flag through AssociatedItem.
		/// </summary>
		private bool _isFirstLine;
		private int _connectedLineCount;

		public LeitungsVerbindungsItem ContiguousCollinearTo { get; private set; }

		public bool IsFirstLine
		{
			get { return _isFirstLine; }
			// The equality check stops the flag from bouncing endlessly between the two partners.
			set
			{
				if (_isFirstLine == value)
				{
					return;
				}
				_isFirstLine = value;
				// status auf den Partner der Leitung Vererben
				var partner = this.AssociatedItem as LeitungsVerbindungsItem;
				if (partner != null)
				{
					partner.IsFirstLine = value;
				}
			}
		}

		public LeitungsVerbindungsItem()
		{
			this.IsFirstLine = true;
		}

		public override void ProcessItem(SweepLineItem item)
		{
			// Counts every meeting at this point on both sides; more than one means a branch, so
			// no merge happens there.
			_connectedLineCount++;
			var linesVerbindungsItem = item as LeitungsVerbindungsItem;
			linesVerbindungsItem._connectedLineCount++;
			if (item.Line != null && this.Line != null && item.Line.LineSegment3d.IsCollinearTo_(this.Line.LineSegment3d, new Tolerance(0.001, 0.001)))
			{
				// A line that shares this one's start or end overlaps rather than continues it, so
				// it is not chained.
				if (!item.LineEndPoint.IsEqualTo(this.LineEndPoint))
				{
					if (!item.LineStartPoint.IsEqualTo(this.LineStartPoint))
					{
						this.ContiguousCollinearTo = linesVerbindungsItem;
						this.ContiguousCollinearTo.IsFirstLine = false;
					}
				}
			}
			// At a junction of three or more lines any chained successor is released and becomes a
			// head again.
			if (_connectedLineCount > 1)
			{
				if (this.ContiguousCollinearTo != null)
				{
					this.ContiguousCollinearTo.IsFirstLine = true;
					this.ContiguousCollinearTo = null;
				}
			}
		}
	}
}
