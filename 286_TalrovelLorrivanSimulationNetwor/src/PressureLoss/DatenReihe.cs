/*
 * Holds x/y value pairs and exposes a function that maps x to y by linear interpolation in SI base
 * units, returning the first or last y outside the range. The pairs must be sorted ascending by x:
 * XMin and XMax read the ends, and the binary search relies on that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    public class DatenReihe<TxType, TyType> where TxType : IInSiBasisEinheitenConvertible where TyType : IInSiBasisEinheitenConvertible
    {
        private readonly List<WertePaar<TxType, TyType>> _wertePaare;
        private readonly double[] _xValues;

        public List<WertePaar<TxType, TyType>> WertePaare => _wertePaare;

        public TxType XMin => _wertePaare[0].X;

        public TxType XMax => _wertePaare[_wertePaare.Count - 1].X;

        public DatenReihe(IEnumerable<WertePaar<TxType, TyType>> wertePaare)
        {
            _wertePaare = new List<WertePaar<TxType, TyType>>(wertePaare);
            if (_wertePaare.Count < 2) throw new ArgumentException("Mindestens zwei Wertepaare werden benötigt.", nameof(wertePaare));
            // The x values are converted once here, so each lookup can binary-search a plain
            // double array.
            _xValues = _wertePaare.Select(w => w.X.InSiBasisEinheiten).ToArray();
            ErzeugendeFunktion = x =>
            {
                var xValue = x.InSiBasisEinheiten;
                if (xValue <= _xValues[0]) return _wertePaare[0].Y;
                if (xValue >= _xValues[_xValues.Length - 1]) return _wertePaare[_wertePaare.Count - 1].Y;

                var index = Array.BinarySearch(_xValues, xValue);

                if (index >= 0) return _wertePaare[index].Y;
                // A negative result is the complement of the index of the first larger x. Both
                // ends were handled above, so prevIndex and nextIndex both lie inside the array.
                var nextIndex = ~index;
                var prevIndex = nextIndex - 1;
                var p1 = _wertePaare[prevIndex];
                var p2 = _wertePaare[nextIndex];

                var x1V = _xValues[prevIndex];
                var x2V = _xValues[nextIndex];
                var y1V = p1.Y.InSiBasisEinheiten;
                var y2V = p2.Y.InSiBasisEinheiten;

                // For example, x = 1.5 between (1, 10) and (2, 30) gives t = 0.5 and r = 20. The
                // result is converted back through the first y's unit type.
                var t = (xValue - x1V) / (x2V - x1V);
                var r = y1V + (y2V - y1V) * t;

                return (TyType)p1.Y.FromSiBasisEinheiten(r);
            };
        }

        [Browsable(false)]
        public Func<TxType, TyType> ErzeugendeFunktion { get; set; }
    }
}
