/*
 * Wraps a layer id string with implicit conversions in both directions. It has no equality
 * override, so two instances are compared by reference.
 */
namespace Talrovel.Core.CadApi {
    public class CadLayerId {
        
        public CadLayerId(string layerId) {
            this._layerId = layerId;
        }

        public CadLayerId() {
        }

        private string _layerId;
        public string LayerId {
            get { return this._layerId; }
            set { this._layerId = value; }
        }
        
        public static implicit operator CadLayerId(string layerId) {
            return new CadLayerId(layerId);
        }

        public static implicit operator string(CadLayerId cadlayer) {
            // Converting a null CadLayerId to string throws a NullReferenceException.
            return cadlayer._layerId;
        }

        public override string ToString() {
            return this._layerId;
        }

    }

}
