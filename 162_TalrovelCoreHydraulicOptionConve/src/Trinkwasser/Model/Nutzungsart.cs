/*
 * Base for usage types that turn a summed flow into a peak flow. Subclasses supply the formula
 * parameters, FormelString and Clone. The base keys identity on NutzungsartId, falls back from
 * Description to Name to NutzungsartId for display, and computes the peak flow by converting
 * itself into an immutable option object.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Repräsentiert eine Nutzungsart, welche bestimmte Volumenstrombedingungen für DIn 1988 erfüllt.
    ///     Bsp1: 1-4 FH Nach DIN 1988-300 Tabelle 1 Spalte 5
    ///     Bsp2: Büros Nach DIN 1988-300 Tabelle 2 Spalte 2
    /// </summary>
    [Serializable]
    public abstract class Nutzungsart
    {
        private string _name;
        private string _description;

        protected Nutzungsart()
        {
            // Starting with an empty id keeps Equals and GetHashCode from dereferencing null on a
            // new instance.
            NutzungsartId = string.Empty;
        }

        public abstract Nutzungsart Clone();

        public string NutzungsartId { get; set; }

        public bool IsStandardNutzungsart { get; set; }

        public string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(_name))
                {
                    return _name;
                }

                return NutzungsartId;
            }
            set => _name = value;
        }

        public string Description
        {
            get
            {
                // The chain ends at the id: if neither a name nor a description is set, both
                // properties return NutzungsartId.
                if (!string.IsNullOrEmpty(_description))
                {
                    return _description;
                }

                return Name;
            }
            set => _description = value;
        }

        public Volumenstrom BerechneSpitzenVolumenstrom(Volumenstrom summenVolumenstrom)
        {
            // The conversion runs on every call, so changed parameters take effect on the next
            // calculation.
            return TrinkwasserOptionenToImmutableOptionenConverter.Convert(this).BerechneSpitzenVolumenstrom(summenVolumenstrom);
        }

        public override string ToString() => Name;

        public override bool Equals(object obj)
        {
            if (!(obj is Nutzungsart other))
            {
                return false;
            }

            // Only the id counts, so instances of different subclasses with the same id compare
            // equal.
            return NutzungsartId.Equals(other.NutzungsartId);
        }

        public override int GetHashCode()
        {
            return NutzungsartId.GetHashCode();
        }

        public abstract string FormelString { get; }
    }
}
