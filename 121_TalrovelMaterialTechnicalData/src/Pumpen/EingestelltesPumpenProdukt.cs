/*
 * Holds the settings for one selected pump and derives the point it actually runs at. Setting
 * PhysicalPump runs CheckSettings, which makes the operating mode, level ID and DeltaP fit the new
 * pump, so the pump should be assigned before the other settings are finalized.
 * CurrentOperationPoint combines the flow, the effective mode and level, and the stored DeltaP,
 * then turns the pressure in hPa into a head in cm. The thermal-disinfection flag overrides the
 * mode and level getters without changing their stored values.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Material.TechnicalData.Pumpen
{
    [Serializable]
    public class EingestelltesPumpenProdukt : INotifyPropertyChanged
    {
        #region MVVM

        /// <summary>
        /// The pump reference is not serialized, so it is null after deserialization and
        /// PhysicalPump must be assigned again, which reruns CheckSettings.
        /// </summary>
        [field: NonSerialized()]
        private IPumpBase _physicalPump;

        private bool _readOnly = false;
        private PumpOperationPoint _targetOperationPoint = new PumpOperationPoint(0, 0);
        private bool _userCanChangeProduct = true;
        private PumpOperationMode _pumpOperationMode = PumpOperationMode.DeltaPConstant;
        private string _pumpLevelId = null;
        private double _deltaP = 0;
        private bool _maxPowerForThermalDisinfection;

        /// <summary>
        /// When set, the mode and level getters report characteristic-line operation on the pump's
        /// maximum level, while the stored mode and level ID stay as they were.
        /// </summary>
        public bool MaxPowerForThermalDisinfection
        {
            get { return _maxPowerForThermalDisinfection; }
            set
            {
                _maxPowerForThermalDisinfection = value;
                OnPropertyChanged(nameof(MaxPowerForThermalDisinfection));
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion MVVM

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                OnPropertyChanged();
            }
        }

        public bool UserCanChangeProduct
        {
            get { return _userCanChangeProduct; }
            set
            {
                _userCanChangeProduct = value;
                OnPropertyChanged();
            }
        }

        private double _volumenstromInLiterProH;

        public double VolumenstromInLiterProH
        {
            get { return _volumenstromInLiterProH; }
            set
            {
                _volumenstromInLiterProH = value;
                // CurrentOperationPoint depends on the flow, so its change is announced too.
                OnPropertyChanged(nameof(CurrentOperationPoint));
                OnPropertyChanged(nameof(VolumenstromInLiterProH));
            }
        }

        public PumpOperationPoint TargetOperationPoint
        {
            get { return _targetOperationPoint; }
            set { _targetOperationPoint = value; }
        }

        public PumpOperationPoint CurrentOperationPoint
        {
            get
            {
                // Without a pump, or in a mode not handled below, the stored DeltaP is used
                // unchanged.
                double currentDeltaP = DeltaP;
                if (PhysicalPump is IPumpBase pump)
                {
                    switch (PumpOperationMode)
                    {
                        case PumpOperationMode.CharacteristicLine:
                            {
                                // Head comes from the current level's curve at this flow; with no
                                // matching level it is 0.
                                currentDeltaP = CurrentLevel?.GetFörderhöhe(VolumenstromInLiterProH) ?? 0;
                            }
                            break;

                        case PumpOperationMode.DeltaPConstant:
                            {
                                // The set DeltaP is clamped between the minimum and maximum level
                                // curves at this flow, e.g. max 400, min 150 and DeltaP 500 give
                                // 400. The lower bound is 0 when there is no separate minimum
                                // level.
                                double deltaPMin = pump.MinLevel != null && pump.MinLevel != pump.MaxLevel ? pump.MinLevel.GetFörderhöhe(VolumenstromInLiterProH) : 0;
                                double deltaPmax = pump.MaxLevel.GetFörderhöhe(VolumenstromInLiterProH);
                                currentDeltaP = Math.Max(Math.Min(deltaPmax, DeltaP), deltaPMin);
                            }
                            break;

                        default: break;
                    }
                }

                // The pressure in hPa is converted to a head in cm for the returned point.
                return new PumpOperationPoint(VolumenstromInLiterProH, Druck.FromHPa(currentDeltaP).AsHeight().InCm);
            }
        }

        public IPumpLevel CurrentLevel
        {
            get
            {
                if (!MaxPowerForThermalDisinfection)
                {
                    // Returns null when no pump is set or no level has this ID.
                    return PhysicalPump?.Levels.FirstOrDefault(l => l.ID == PumpLevelId);
                }
                else
                {
                    return PhysicalPump?.MaxLevel;
                }
            }
        }

        public PumpOperationMode PumpOperationMode
        {
            get
            {
                if (!MaxPowerForThermalDisinfection)
                {
                    return _pumpOperationMode;
                }
                else
                {
                    return PumpOperationMode.CharacteristicLine;
                }
            }
            set
            {
                _pumpOperationMode = value;
                OnPropertyChanged();
            }
        }

        public string PumpLevelId
        {
            get
            {
                if (!MaxPowerForThermalDisinfection)
                {
                    return _pumpLevelId;
                }
                else
                {
                    return PhysicalPump?.MaxLevel.ID;
                }
            }
            set
            {
                _pumpLevelId = value;
                OnPropertyChanged();
            }
        }

        public double DeltaP
        {
            get
            {
                return _deltaP;
            }
            set
            {
                // Clamping applies only to an IPhysicalPump: with MinP 100 and MaxP 500, 50
                // becomes 100 and 700 becomes 500. Any other pump, or no pump, keeps the value.
                double deltaP = value;
                if (PhysicalPump is IPhysicalPump pump)
                {
                    if (value < pump.MinP)
                    { deltaP = pump.MinP; }
                    if (deltaP > pump.MaxP)
                    { deltaP = pump.MaxP; }
                }
                _deltaP = deltaP;
                OnPropertyChanged(nameof(CurrentOperationPoint));
                OnPropertyChanged();
            }
        }

        public void Assign(EingestelltesPumpenProdukt targetPump)
        {
            if (targetPump == null)
            { return; }

            // Writes the field directly so CheckSettings does not run and overwrite the copied
            // settings; DeltaP is set afterwards so its clamping uses the copied pump. The source
            // getters apply its thermal-disinfection override, and the flag itself is not copied.
            _physicalPump = targetPump._physicalPump;
            ReadOnly = targetPump.ReadOnly;
            UserCanChangeProduct = targetPump.UserCanChangeProduct;
            TargetOperationPoint = targetPump.TargetOperationPoint;
            VolumenstromInLiterProH = targetPump.VolumenstromInLiterProH;
            PumpOperationMode = targetPump.PumpOperationMode;
            PumpLevelId = targetPump.PumpLevelId;
            DeltaP = targetPump.DeltaP;
            OnPropertyChanged(string.Empty);
        }

        public IPumpBase PhysicalPump
        {
            get
            {
                return _physicalPump;
            }
            set
            {
                _physicalPump = value;
                CheckSettings();
                OnPropertyChanged();
            }
        }

        private void CheckSettings()
        {
            // With no pump the mode becomes delta-p-constant and DeltaP takes the target head; a
            // zero target head leaves DeltaP unchanged.
            if (PhysicalPump is null)
            {
                PumpOperationMode = PumpOperationMode.DeltaPConstant;
                if (TargetOperationPoint.FörderHöheInCm != 0)
                {
                    DeltaP = DruckVerlust.FromHeight(Länge.FromCm(TargetOperationPoint.FörderHöheInCm)).InHPa;
                }
                return;
            }

            // Delta-p-constant is chosen whenever the pump supports it, and characteristic line is
            // forced when it is the pump's only mode. The mode getter honors the
            // thermal-disinfection flag, so with the flag set this can still store
            // delta-p-constant.
            if (PumpOperationMode == PumpOperationMode.CharacteristicLine)
            {
                if ((PhysicalPump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.DeltaPConstant || PhysicalPump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.Both))
                {
                    PumpOperationMode = PumpOperationMode.DeltaPConstant;
                }
            }
            if ((PumpOperationMode == PumpOperationMode.DeltaPConstant)
                && PhysicalPump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.CharacteristicLine)
            {
                PumpOperationMode = PumpOperationMode.CharacteristicLine;
            }

            // An unknown or null level ID falls back to the first level; Levels must hold at least
            // one entry, since First throws on an empty sequence.
            if (PhysicalPump.Levels.All(l => l.ID != PumpLevelId))
            {
                PumpLevelId = PhysicalPump.Levels.First().ID;
            }

            // DeltaP is reset from the target head, capped at MaxP for an IPhysicalPump; the
            // DeltaP setter also raises it to at least MinP.
            if (PhysicalPump is IPhysicalPump pump)
            {
                DeltaP = Math.Min(DruckVerlust.FromHeight(Länge.FromCm(TargetOperationPoint.FörderHöheInCm)).InHPa, pump.MaxP);
            }
            else
            { DeltaP = DruckVerlust.FromHeight(Länge.FromCm(TargetOperationPoint.FörderHöheInCm)).InHPa; }
        }

        /// <summary>
        /// Flow and the thermal-disinfection flag are not compared. DeltaP is compared through
        /// Druck values, so Druck's own equality applies instead of raw double equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is EingestelltesPumpenProdukt other))
            { return false; }

            if (PhysicalPump != other.PhysicalPump)
            { return false; }

            if (ReadOnly != other.ReadOnly)
            { return false; }

            if (UserCanChangeProduct != other.UserCanChangeProduct)
            { return false; }

            if (!object.Equals(TargetOperationPoint, other.TargetOperationPoint))
            { return false; }

            if (PumpOperationMode != other.PumpOperationMode)
            { return false; }

            if (PumpLevelId != other.PumpLevelId)
            { return false; }

            if (Druck.FromHPa(DeltaP) != Druck.FromHPa(other.DeltaP))
            { return false; }

            return true;
        }

        public static bool operator ==(EingestelltesPumpenProdukt obj1, EingestelltesPumpenProdukt obj2)
        {
            // object.Equals keeps the null check from calling this operator again.
            if (object.Equals(obj1, null))
            {
                return object.Equals(obj2, null);
            }

            return obj1.Equals(obj2);
        }

        public static bool operator !=(EingestelltesPumpenProdukt obj1, EingestelltesPumpenProdukt obj2)
        {
            return !(obj1 == obj2);
        }

        public override int GetHashCode()
        {
            // Equal instances share the same pump, so hashing only the pump stays consistent with
            // Equals.
            return PhysicalPump?.GetHashCode() ?? 0;
        }

        public void Reset()
        {
            // Clearing the pump already runs CheckSettings; DeltaP is set again so a zero target
            // head also resets it.
            PhysicalPump = null;
            DeltaP = DruckVerlust.FromHeight(Länge.FromCm(TargetOperationPoint.FörderHöheInCm)).InHPa;
            PumpOperationMode = PumpOperationMode.DeltaPConstant;
        }

        public override string ToString()
        {
            return PhysicalPump?.ToString() ?? string.Empty;
        }
    }
}
