/*
 * Stores one flag, whether the material list uses over-measured lengths, with its default set from
 * HeizungsOptionenDefaults in the constructor; the converter copies it unchanged.
 */
using System;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung.Model;

[Serializable]
public class HeizungsBauteilEigenschaftenOptionen : Shared.ServiceRuleOptions
{
    public HeizungsBauteilEigenschaftenOptionen()
    {
        MaterialauszugMitÜbermessenerLänge = HeizungsOptionenDefaults.HeizungsBauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen;
    }
    
    public bool MaterialauszugMitÜbermessenerLänge { get; set; }
}
