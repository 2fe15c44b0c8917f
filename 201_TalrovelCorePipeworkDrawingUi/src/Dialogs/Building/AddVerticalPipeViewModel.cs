/*
 * Holds the choices for the vertical pipe dialog: the floors, sorted from highest to lowest
 * finished floor level, the list of height offsets in centimetres, and a selected floor index and
 * offset index for each pipe end. Callers fill it through SetFloors and SetLevels, and only the
 * first call of each sets default selections. SelectNearestIndices can then replace the selection
 * from an existing interval by snapping each end to the nearest floor and offset. OK is enabled
 * only when the two ends lie on different floors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Talrovel.Common.UiServices;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Ui.Wpf.ViewModels;
using Math = System.Math;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building
{
    public class AddVerticalPipeViewModel       : TalrovelDialogViewModel
    {
        /// <summary>
        /// Shows the floor number when the description is blank, otherwise the description followed
        /// by the level in metres, so "Roof" at 6 becomes "Roof[6m]".
        /// </summary>
        public string[] FloorDescriptions => Floors.Select(f => 
            String.IsNullOrWhiteSpace(f.Description)
            ? $"{f.Number}"
            : f.Description + $"[{f.FinishedFloorLevel}m]" ).ToArray();

        public Floor[] Floors { get; private set; }
        public double[] ZValuesInCm { get; private set; }
        public int SelectedFloorIndex1 { get; set; }
        public int SelectedZIndex1 { get; set; }

        public int SelectedFloorIndex2 { get; set; }
        public int SelectedZIndex2 { get; set; }

        private bool _isAutomaticLayer;
        public bool IsAutomaticLayer
        {
            get => _isAutomaticLayer;
            set{
                if (value == _isAutomaticLayer)
                {
                    return;
                }

                _isAutomaticLayer = value;
                OnPropertyChanged(nameof(IsAutomaticLayer));
            }
        }
        public bool IsAutomaticLayerOptionVisible { get; set; }

        /// <summary>
        /// Compares the floor indices only, so equal offsets on different floors are accepted.
        /// </summary>
        protected override bool CanOk()
        {
            return !(SelectedFloorIndex1 == SelectedFloorIndex2);
        }

        private bool _firstTimeFloorsAreSet = true;
        private bool _firstTimeLevelsAreSet = true;
        public AddVerticalPipeViewModel()
        {
            this.Floors = new Floor[0];
            this.ZValuesInCm = new double[0];
            // Set through the field so that construction raises no property change.
            _isAutomaticLayer = true;
        }

        public void SetFloors(IEnumerable<Floor> floors)
        {
            // Index 0 is the highest floor. On the first call the first end defaults to the lowest
            // floor and the second end to the highest; later calls keep the current indices. With
            // no floors, SelectedFloorIndex1 becomes -1.
            this.Floors = floors.OrderByDescending(f => f.FinishedFloorLevel).ToArray();
            if (_firstTimeFloorsAreSet)
            {
                _firstTimeFloorsAreSet = false;
                SelectedFloorIndex1 = Floors.Length - 1;
                SelectedFloorIndex2 = 0;
            }
        }

        public void SetLevels(IEnumerable<Level> levels)
        {
            var levelss = levels as Level[] ?? levels.ToArray();
            this.ZValuesInCm = levelss.Select(l => l.HeightInCm).ToArray();
            if (_firstTimeLevelsAreSet)
            {
                _firstTimeLevelsAreSet = false;
                var doublesInCm = levelss.ToArray();
                // The default offset for both ends is the one nearest zero, and ties keep the
                // first, so for -50, 20, -20 index 1 is chosen. An empty list leaves index 0.
                double smallestAbsoluteValue = double.MaxValue;
                int smallestAbsoluteIndex = 0;
                for (int i = 0; i < doublesInCm.Length; i++)
                {
                    var absoluteValue = Math.Abs(doublesInCm[i].HeightInCm);
                    if (absoluteValue < smallestAbsoluteValue)
                    {
                        smallestAbsoluteValue = absoluteValue;
                        smallestAbsoluteIndex = i;
                    }
                }

                SelectedZIndex1 = SelectedZIndex2 = smallestAbsoluteIndex;
            }
        }

        public void SelectNearestIndices(SignedInterval signedInterval)
        {
            int floor1, level1;
            (floor1, level1) = GetNearestIndices(signedInterval.Z1);
            SelectedFloorIndex1 = floor1;
            SelectedZIndex1 = level1;

            int floor2, level2;
            (floor2, level2) = GetNearestIndices(signedInterval.Z2);
            SelectedFloorIndex2 = floor2;
            SelectedZIndex2 = level2;
        }

        /// <summary>
        /// Snaps to the nearest floor first, then to the offset nearest z measured from that floor.
        /// With floors at 6, 3 and 0 and z = 3.9, floor 3 is picked (distance 0.9); offsets of 0
        /// and 100 cm then become 3.0 and 4.0, so index 1 is chosen.
        /// </summary>
        private Tuple<int, int > GetNearestIndices(double z)
        {
            var floorZs = Floors.Select(f => f.FinishedFloorLevel).ToArray();
            var indexFloor = GetNearestIndex(floorZs, z);
            var floorZ = floorZs[indexFloor];

            var levelZs = ZValuesInCm.Select(h => 0.01 * h + floorZ).ToArray();
            var indexLevel = GetNearestIndex(levelZs, z);

            return Tuple.Create(indexFloor, indexLevel);
        }

        /// <summary>
        /// A linear scan that keeps the first minimum and returns -1 for an empty array.
        /// </summary>
        private static int GetNearestIndex(double[] zs, double z)
        {
            double minValue = double.MaxValue;
            int indexMin = -1;
            for (int i = 0; i < zs.Length; i++)
            {
                var diff = Math.Abs(z - zs[i]);
                if (diff < minValue)
                {
                    minValue = diff;
                    indexMin = i;
                }
            }
            return indexMin;
        }
    }
}
