/*
 * Draws a position marker as a reference to an arrow-shaped block carrying a "Text" attribute. The
 * block is built once per drawing under a fixed name and reused afterwards. Each reference stores
 * this entity's data before it is added, and its text attribute then takes the current Text value.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Enities.MarkerEntities
{
	[CadEntityRegistration("ArrowMarker", EntityTypeName)]
	public class ArrowMarkerEntity : PositionMarkerEntity
	{
		#region Constants

		internal const string EntityTypeName = "<ArrowMarker>";

		private const string BlockName = "ArrowMarkerBlock";

		#endregion

		#region Properties/Indexers
		[CadTextAttributeBinding]
		public string Text { get; set; }
		#endregion

		#region Constructors

		public ArrowMarkerEntity()
		{
			Text = "?";
		}

		#endregion

		#region Methods

		protected override void DrawMarker(CadEntity relatedEntity)
		{
			// Reusing an existing block means its shape and attribute definition come from its
			// first creation.
			var block = Drawing.Blocks[BlockName];
			if (block == null)
			{
				block = new CadBlock(BlockName);
				var poly = new CadPolyLine(new[] { new Point3d(0, 0, 0),
									 new Point3d(.1, .3, 0), 
									 new Point3d(.1, .15, 0), 
									 new Point3d(.5, .6, 0), 
									 new Point3d(.6, .5, 0), 
									 new Point3d(.15, .1, 0), 
									 new Point3d(.3, .1, 0) });
				block.Add(poly);
				// The default attribute value is the Text at the moment the block is created.
				// Later references get their own value through UpdateTextAttributes.
				block.Add(new CadAttribute("Text", Text, new Point3d(.6, .6, 0), 0.175));
				Drawing.Blocks.Add(block);
			}

			// Falls back to the related object's center when no marker position is set.
			var position = MarkerPosition ?? relatedEntity.GetCadObject().CenterPoint;
			var blockRef = new CadBlockReference(block, position, 1) { Layer = GetLayer() };
			Save(blockRef);
			Drawing.CadObjects.Add(blockRef);

			UpdateTextAttributes();
		}

		#endregion
	}
}
