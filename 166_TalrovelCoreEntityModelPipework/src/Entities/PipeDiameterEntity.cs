/*
 * Entity carrying a pipe diameter that raises a property-change notification only when the value
 * really changes, and that supplies a new PipeDiameterSymbol each time one is requested.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    using System;

    using Talrovel.Core.CadApi.CadFormat;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.EntityModel.Enities;

    using Teigha.Geometry;

    [CadEntityRegistration("Pipediametersymbol", "Pipediametersymbol")]
    public class PipeDiameterEntity : CadEntity
    {
        private double _diameter;

        public double Diameter
        {
            get
            {
                return this._diameter;
            }

            set
            {
                // Differences below 0.0001 count as equal: setting 0.25 to 0.25005 keeps 0.25 and
                // raises no notification.
                if (Math.Abs(this._diameter - value) < 0.0001)
                {
                    return;
                }

                this._diameter = value;
                this.OnPropertyChanged(nameof(this.Diameter));
            }
        }

        public override ICadSymbol CreateSymbol()
        {
            return new PipeDiameterSymbol();
        }
    }
}
