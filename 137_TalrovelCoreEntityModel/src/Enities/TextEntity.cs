/*
 * Free-text entity with text, height and layer. Draw creates a text object at a given point,
 * stores this entity's XML in it and adds it to the document.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Enities
{
	/// <summary>
	/// Repräsentiert ein Freitext-Objekt in Talrovel.
	/// </summary>
	[CadEntityRegistration("TextEntity", "TextEntity")]
	public class TextEntity : CadEntity
	{
		#region Properties

		public string Text { get; set; }

		public double TextHeight { get; set; } 

		#endregion

		#region Constructors

		/// <summary>
		/// The drawn string comes from the argument, not the Text property, and this method does
		/// not assign the entity's Handle.
		/// </summary>
		public void Draw(IDrawing document, Point3d einfügepunkt, string text)
		{
			var textObj = new CadText(text, einfügepunkt, TextHeight)
			{
				LayerID = LayerId
			};

			this.Save(textObj);
			document.CadObjects.Add(textObj);
		}

		public string LayerId { get; set; }

		#endregion
	}
}
