/*
 * Models a valve's pressure loss as a curve of flow and loss points, which the constructor sorts
 * and adjusts once. The interpolation table and its largest flow live in non-serialized fields and
 * are rebuilt on first use, so a deserialized instance works like a new one. Within the curve the
 * loss is interpolated linearly, and above the largest flow it is extended along the last
 * segment's slope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class CharacteristicLine : PressureLossBase
    {
        [NonSerialized]
        private DatenReihe<Volumenstrom, DruckVerlust> _datenreihe;

        [NonSerialized]
        private Common.Physics.Kennlinien.WertePaar<Volumenstrom, DruckVerlust>[] _datenreiheArray;

        [NonSerialized]
        private Volumenstrom _max;

        public CharacteristicLine(ValveCurvePoint[] value)
        {
            // At least two points are required, because the extrapolation reads the last two
            // entries and DatenReihe rejects fewer than two.
            if (value == null || !(value.Length > 1)) throw new ArgumentException("value");

            Value = Sanitize(value).ToArray();
        }

        public ValveCurvePoint[] Value { get; }

        private DatenReihe<Volumenstrom, DruckVerlust> Datenreihe => _datenreihe ?? CreateDatenReihe();

        protected override DruckVerlust CalculatePressureLoss(Volumenstrom volumeflow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            // This has to run before _max is read below, otherwise _max would still hold its
            // default.
            if (_datenreihe == null) CreateDatenReihe();

            if (volumeflow > _max)
            {
                var pnt1 = _datenreiheArray[_datenreiheArray.Length - 2];
                var pnt2 = _datenreiheArray[_datenreiheArray.Length - 1];
                // This is the slope of the last segment in hPa per l/h. For example, points at 100
                // l/h/50 hPa and 200 l/h/150 hPa give 1 hPa per l/h, so 250 l/h yields 50 + 150 =
                // 200 hPa.
                var delta = (pnt2.Y - pnt1.Y).InHPa / (pnt2.X - pnt1.X).InLtrProH;
                return DruckVerlust.FromHPa((volumeflow - pnt2.X).InLtrProH * delta + pnt2.Y.InHPa);
            }

            if (volumeflow.InLtrProSek <= _max.InLtrProSek) return Datenreihe.ErzeugendeFunktion(volumeflow);
            {
                var delta = (_max - volumeflow).InLtrProSek;
                return Datenreihe.ErzeugendeFunktion(_max) + DruckVerlust.FromHPa(100) * delta * delta;
            }
        }

        private DatenReihe<Volumenstrom, DruckVerlust> CreateDatenReihe()
        {
            _datenreiheArray = Value.Select(p => new Common.Physics.Kennlinien.WertePaar<Volumenstrom, DruckVerlust>(p.VolumeFlow, p.PressureLoss)).ToArray();
            _datenreihe = new DatenReihe<Volumenstrom, DruckVerlust>(_datenreiheArray);
            _max = _datenreihe.XMax;
            return _datenreihe;
        }

        private IEnumerable<ValveCurvePoint> Sanitize(ValveCurvePoint[] value)
        {
            var values = value.OrderBy(p => p.VolumeFlow).ToArray();
            // A curve that starts at zero flow with a positive loss gets a ramp instead. For
            // example, (0, 20 hPa), (1 l/s, 80 hPa) becomes (0, 0), (0.5 l/s, 20 hPa), (1 l/s, 80
            // hPa), so the list grows by one.
            if (values[0].VolumeFlow.InLtrProSek < 0.001 && values[0].PressureLoss.InHPa > 0)
            {
                yield return new ValveCurvePoint(Volumenstrom.Zero, DruckVerlust.Zero);
                yield return new ValveCurvePoint(Volumenstrom.FromLtrProSek(0.5 * values[1].VolumeFlow.InLtrProSek), values[0].PressureLoss);
            }
            else
            {
                yield return values[0];
            }

            for (var i = 1; i < values.Length; i++) yield return values[i];
        }
    }
}
