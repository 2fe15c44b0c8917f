/*
 * Wraps a VectorDraw layer as an ICadLayer, reading and writing its name, format and
 * on/lock/frozen flags directly on the wrapped layer. IsHidden is the inverse of IsVisible, and
 * both are backed by the same On flag.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;


using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.GraphicPrimitives
{
	public class VectorDrawLayer : ICadLayer
	{
		private vdLayer _vdLayer;

		public VectorDrawLayer(vdLayer vdLayer)
		{
			_vdLayer = vdLayer;
		}

		#region Implementation of ICadLayer

		public string LayerId
		{
			get { return _vdLayer.Name; }
		}

		public CadFormat Format
		{
			get
			{
				var format = new CadFormat();
				var color = _vdLayer.PenColor.AsCadColor();
				var lineType = _vdLayer.LineType.AsCadLineType();
				var lineWeight = _vdLayer.LineWeight.AsCadLineWeight();
				return new CadFormat(color, lineType, lineWeight);
			}
			set
			{
				// Looks the layer up again by name in the document's layer table and replaces the
				// held reference, so the format writes go to the instance the document currently
				// holds under that name.
				_vdLayer = _vdLayer.Document.Layers.FindName(_vdLayer.Name);
				value.Color.AsVDrawColor(_vdLayer.PenColor);
				_vdLayer.LineType = value.LineType.AsVDrawLineType(_vdLayer.Document);
				_vdLayer.LineWeight = value.LineWeight.AsVdrawLineWeight();
			}
		}

		public bool IsVisible
		{
			get { return _vdLayer.On; }
			set { _vdLayer.On = value; }
		}

		public bool IsLocked
		{
			get { return _vdLayer.Lock; }
			set { _vdLayer.Lock = value; }
		}

		public bool IsFrozen
		{
			get { return _vdLayer.Frozen; }
			set { _vdLayer.Frozen = value; }
		}

		public bool IsHidden
		{
			get { return !_vdLayer.On; }
			set { _vdLayer.On = !value; }
		}

		#endregion

		/// <summary>
		/// The hash comes from the layer name, so two wrappers of same-named layers hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return LayerId.GetHashCode();
		}
	}
}
