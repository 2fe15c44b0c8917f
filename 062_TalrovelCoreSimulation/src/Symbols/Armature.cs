/*
 * Derives an armature's pressure loss from a characteristic curve built from the model's data
 * points. The curve's generating function is evaluated at the section's current flow in L/h, and
 * its result is read as hPa. Save turns the curve's value pairs back into data points.
 */
using System.Linq;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Tools;

namespace Talrovel.Core.Simulation.Symbols
{
    public class Armature : Symbol , IApparat
    {
        private readonly DatenReihe _kennlinie;

        public Armature(Section section, Contracts.Model.armature model) : base(section, model)
        {
            _kennlinie = new DatenReihe();
            // Each model data point becomes one value pair, in the model's order.
            _kennlinie.WertePaare.AddRange(model.characteristicCurve.Select(dp => new WertePaar(dp.X, dp.Y)));
        }
        public Common.Domaintypes.Thermodynamik.DruckVerlust Druckverlust
        {
            get
            {
                return Common.Domaintypes.Thermodynamik.DruckVerlust.FromHPa(_kennlinie.ErzeugendeFunktion(Section.Vs.InLtrProH));
            }
        }

        public override string ToString()
        {
            return ResourceStringConverter.Convert("");
        }

        internal Contracts.Model.armature Save()
        {
            var model = this.Save<Contracts.Model.armature>();

            // A new array is built from the curve's current pairs on each save.
            model.characteristicCurve = _kennlinie.WertePaare.Select(wp => new dataPoint
            {
                X = wp.X,
                Y = wp.Y
            }).ToArray();

            return model;
        }
    }
}
