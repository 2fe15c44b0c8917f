/*
 * Wraps a VectorDraw layer behind the ICadLayer interface and passes each property through to it.
 * Format converts between the layer's pen color, line type and line weight and the CadFormat
 * triple. The layer name serves as LayerId and as the basis for hashing.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using vdLayer = VectorDraw.Professional.vdPrimaries.vdLayer;

namespace Talrovel.Core.CadApi.VectorDraw.GraphicPrimitives
{
    /// <summary>
    /// Implementiert die Layerstruktur für VectorDraw.
    /// </summary>
    public class VectorDrawLayer : ICadLayer
    {
        /// <summary>
        /// The Format setter swaps this for the document's current layer of the same name, so it
        /// can change after construction.
        /// </summary>
        private vdLayer _vdLayer;

        /// <summary>
        /// Crreate a new <see cref="VectorDrawLayer"/> from <see cref="vdLayer"/>.
        /// </summary>
        /// <param name="vdLayer">A  <see cref="vdLayer"/> instance.</param>
        public VectorDrawLayer(vdLayer vdLayer)
        {
            _vdLayer = vdLayer;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashing follows the layer name, so two wrappers around the same named layer hash
            // equally.
            return LayerId.GetHashCode();
        }

        /// <inheritdoc />
        public Talrovel.Core.CadApi.GraphicPrimitives.CadFormat Format
        {
            get
            {
                var color = _vdLayer.PenColor.AsCadColor();
                var lineType = _vdLayer.LineType.AsCadLineType();
                var lineweight = _vdLayer.LineWeight.AsCadLineWeight();
                return new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(color, lineType, lineweight);
            }

            set
            {
                // Looks the layer up again by name in the owning document before writing, so the
                // changes go to the layer the document currently holds under that name.
                _vdLayer = _vdLayer.Document.Layers.FindName(_vdLayer.Name);
                // The converted color is written into the layer's existing pen color object, which
                // is passed as the argument; the return value is not used.
                value.Color.AsVDrawColor(_vdLayer.PenColor);
                _vdLayer.LineType = value.LineType.AsVDrawLineType(_vdLayer.Document);
                _vdLayer.LineWeight = value.LineWeight.AsVdrawLineWeight();
            }
        }

        /// <inheritdoc />
        public bool IsFrozen
        {
            get { return _vdLayer.Frozen; }
            set
            {
                // A request to freeze the document's active layer is ignored without error;
                // unfreezing, or freezing any other layer, goes through.
                if (_vdLayer.Document.ActiveLayer.Id == _vdLayer.Id
                    & value == true)
                {
                    return;
                }

                _vdLayer.Frozen = value;
            }
        }

        /// <inheritdoc />
        public bool IsHidden
        {
            // IsHidden and IsVisible both map onto the same On flag, as inverses of each other.
            get { return !_vdLayer.On; }
            set { _vdLayer.On = !value; }
        }

        /// <inheritdoc />
        public bool IsLocked
        {
            get { return _vdLayer.Lock; }
            set { _vdLayer.Lock = value; }
        }

        /// <inheritdoc />
        public bool IsVisible
        {
            get { return _vdLayer.On; }
            set { _vdLayer.On = value; }
        }

        /// <inheritdoc />
        public string LayerId
        {
            get { return _vdLayer.Name; }
        }
    }
}
