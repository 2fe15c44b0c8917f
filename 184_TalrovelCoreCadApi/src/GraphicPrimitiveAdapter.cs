/*
 * Base for adapters that carry a GraphicPrimitive into a drawing for one CAD engine. Submit,
 * update and transfer do nothing unless overridden, and the object type is None by default. The
 * scale factor starts at 1000.
 */
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi {
    public abstract class GraphicPrimitiveAdapter {
        protected GraphicPrimitiveAdapter() {
        }

        public GraphicPrimitive GraphicPrimitive { get; set; }

        /// <summary>
        /// Scalierungsfaktor für Text- und Längenausgaben
        /// </summary>
        /// <remarks>
        /// <para>
        /// Beispiele: eine Linie hat bei Scalierungsfaktor 1000 (z.B. DWG-Dateien) die Länge m * 1000 = mm, 
        /// bei Scalierungsfaktor 100 (DGN-Dateien) die Längeneinheit m * 100 = cm.
        /// Bei MicroStation sind Textstile z.B. im Millimeter angegeben, man muss die Werte dann im DGN-Element
        /// mit dem Scalierungsfaktor 1000 multiplizieren.
        /// </para>
        /// </remarks>
        public double ScaleFactor {
            get {
                return this._scaleFactor;
            }
            set {
                // A value within 0.01 of the current one is ignored. For example, after setting 100,
                // setting 1000 gives 1000 again.
                if (Math.Abs(value - this._scaleFactor) > 0.01) {
                    this._scaleFactor = value;
                }
            }
        }

        public virtual CadObjectType GetCadObjectType() {
            return CadObjectType.None;
        }

        public virtual void SubmitTo(IDrawing document) {
        }

        public virtual void UpdateTo(IDrawing document) {
        }

        public virtual void TransferTo(IDrawing document) {
        }

        private double _scaleFactor = 1000;
    }
}
