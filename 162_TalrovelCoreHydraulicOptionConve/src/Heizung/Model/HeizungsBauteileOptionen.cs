/*
 * Stores two component limits for heating: the maximum pressure loss of heat meters and the
 * maximum flow speed in heating manifolds. Both fields start at HeizungsOptionenDefaults, and
 * OnDeserialize replaces zero values after loading. ConvertToDimensioningOptions copies both into
 * the immutable HeizungsBauteileOptionen.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.PinkPersistence.Behaviors;
using Talrovel.Core.PinkPersistence.Schema;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung.Model;

[Serializable]
public class HeizungsBauteileOptionen : Shared.ServiceRuleOptions
{
    private DruckVerlust _maxDruckverlustWärmemengenzähler = HeizungsOptionenDefaults.MaxDruckverlustWärmemengenzähler;
    private StrömungsGeschwindigkeit _maxFließgeschwindigkeitHeizungsVerteiler = HeizungsOptionenDefaults.MaxFließgeschwindigkeitHeizungsVerteiler;

    public DruckVerlust MaxDruckverlustWärmemengenzähler
    {
        get
        {
            return _maxDruckverlustWärmemengenzähler;
        }
        set
        {
            // Assigning an equal value returns early and leaves the field untouched.
            if (_maxDruckverlustWärmemengenzähler == value)
            {
                return;
            }
            _maxDruckverlustWärmemengenzähler = value;
        }
    }

    public StrömungsGeschwindigkeit MaxFließgeschwindigkeitHeizungsVerteiler
    {
        get
        {
            return _maxFließgeschwindigkeitHeizungsVerteiler;
        }
        set
        {
            if (_maxFließgeschwindigkeitHeizungsVerteiler == value)
            {
                return;
            }
            _maxFließgeschwindigkeitHeizungsVerteiler = value;
        }
    }

    /// <summary>
    /// A stored zero is treated as unset and replaced by the default, so a real limit of zero does
    /// not survive a load. For example, a file holding DruckVerlust.Zero comes back with the
    /// default pressure loss.
    /// </summary>
    public void OnDeserialize()
    {
        if (_maxDruckverlustWärmemengenzähler == DruckVerlust.Zero)
        {
            _maxDruckverlustWärmemengenzähler = HeizungsOptionenDefaults.MaxDruckverlustWärmemengenzähler;
        }
        
        if (_maxFließgeschwindigkeitHeizungsVerteiler == StrömungsGeschwindigkeit.Zero) 
        {
            _maxFließgeschwindigkeitHeizungsVerteiler = HeizungsOptionenDefaults.MaxFließgeschwindigkeitHeizungsVerteiler;
        }
    }

    /// <summary>
    /// Empty: no values are adjusted when manufacturer options change.
    /// </summary>
    public void OnSettingManufacturerOptions(object oldOptions)
    {
    }
}
