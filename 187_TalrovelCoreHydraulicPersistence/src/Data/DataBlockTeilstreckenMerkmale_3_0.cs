/*
 * Declares a data block tagged with DataBlockDefinition under the name TeilstreckenMerkmale and
 * the numbers 3 and 0, carrying nineteen named values. No property keeps a field of its own: each
 * getter calls GetValue and each setter calls base.SetValue with the property's name as the key.
 * The constructor registers the same nineteen names with their types through
 * AddPropertyDefinition. Since every key is produced by nameof, renaming a property changes the
 * key string in its getter, its setter and its registration together.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute carries the name TeilstreckenMerkmale and the pair 3, 0, which the class name
    /// suffix repeats; the other TeilstreckenMerkmale classes carry the same name with a different
    /// first number.
    /// </summary>
    [DataBlockDefinition(3, 0, "TeilstreckenMerkmale")]
    public class DataBlockTeilstreckenMerkmale_3_0
        : DataBlock
    {
        /// <summary>
        /// Read as int? and registered as typeof(int?) in the constructor; the getter's type
        /// argument and the registered type are the same for each of the nineteen properties, so a
        /// type change belongs in both places.
        /// </summary>
        public int? NR
        {
            get { return GetValue<int?>(nameof(NR)); }
            // base.SetValue binds to DataBlock's SetValue at compile time, so if SetValue is
            // virtual, an override in a class derived from this one is skipped by these setters;
            // GetValue is called without base and dispatches normally.
            set { base.SetValue(nameof(NR), value); }
        }

        public string BA
        {
            get { return GetValue<string>(nameof(BA)); }
            set { base.SetValue(nameof(BA), value); }
        }

        public string TYP
        {
            get { return GetValue<string>(nameof(TYP)); }
            set { base.SetValue(nameof(TYP), value); }
        }

        public int? MUFF
        {
            get { return GetValue<int?>(nameof(MUFF)); }
            set { base.SetValue(nameof(MUFF), value); }
        }

        public int? W45
        {
            get { return GetValue<int?>(nameof(W45)); }
            set { base.SetValue(nameof(W45), value); }
        }

        public int? W90
        {
            get { return GetValue<int?>(nameof(W90)); }
            set { base.SetValue(nameof(W90), value); }
        }

        public string MATERIAL
        {
            get { return GetValue<string>(nameof(MATERIAL)); }
            set { base.SetValue(nameof(MATERIAL), value); }
        }

        public int? DN
        {
            get { return GetValue<int?>(nameof(DN)); }
            set { base.SetValue(nameof(DN), value); }
        }

        public double? L
        {
            get { return GetValue<double?>(nameof(L)); }
            set { base.SetValue(nameof(L), value); }
        }

        public double? TEMP_UMGEBUNG
        {
            get { return GetValue<double?>(nameof(TEMP_UMGEBUNG)); }
            set { base.SetValue(nameof(TEMP_UMGEBUNG), value); }
        }

        /// <summary>
        /// INS_SD is the first of six properties read as plain double rather than double?;
        /// INS_PROZENT, INS_ENEV, INS_LAMBDA, SFG and GEF are the others, each matched by
        /// typeof(double) in the constructor.
        /// </summary>
        public double INS_SD
        {
            get { return GetValue<double>(nameof(INS_SD)); }
            set { base.SetValue(nameof(INS_SD), value); }
        }

        public double INS_PROZENT
        {
            get { return GetValue<double>(nameof(INS_PROZENT)); }
            set { base.SetValue(nameof(INS_PROZENT), value); }
        }

        public double INS_ENEV
        {
            get { return GetValue<double>(nameof(INS_ENEV)); }
            set { base.SetValue(nameof(INS_ENEV), value); }
        }

        /// <summary>
        /// INS_METHODE and INS_MATERIAL are the only string values among the INS_ properties; the
        /// other four INS_ properties are plain double.
        /// </summary>
        public string INS_METHODE
        {
            get { return GetValue<string>(nameof(INS_METHODE)); }
            set { base.SetValue(nameof(INS_METHODE), value); }
        }

        public string INS_MATERIAL
        {
            get { return GetValue<string>(nameof(INS_MATERIAL)); }
            set { base.SetValue(nameof(INS_MATERIAL), value); }
        }

        public double INS_LAMBDA
        {
            get { return GetValue<double>(nameof(INS_LAMBDA)); }
            set { base.SetValue(nameof(INS_LAMBDA), value); }
        }

        /// <summary>
        /// ERD is the only bool? property here, so unlike its plain double neighbours it can be
        /// assigned null.
        /// </summary>
        public bool? ERD
        {
            get { return GetValue<bool?>(nameof(ERD)); }
            set { base.SetValue(nameof(ERD), value); }
        }

        public double SFG
        {
            get { return GetValue<double>(nameof(SFG)); }
            set { base.SetValue(nameof(SFG), value); }
        }

        public double GEF
        {
            get { return GetValue<double>(nameof(GEF)); }
            set { base.SetValue(nameof(GEF), value); }
        }

        /// <summary>
        /// Registers all nineteen names with their CLR types, in the same order as the property
        /// declarations; each call pairs nameof of a property with the type its getter asks
        /// GetValue for.
        /// </summary>
        public DataBlockTeilstreckenMerkmale_3_0()
        {
            this.AddPropertyDefinition(nameof(NR), typeof(int?));
            this.AddPropertyDefinition(nameof(BA), typeof(string));
            this.AddPropertyDefinition(nameof(TYP), typeof(string));
            this.AddPropertyDefinition(nameof(MUFF), typeof(int?));
            this.AddPropertyDefinition(nameof(W45), typeof(int?));
            this.AddPropertyDefinition(nameof(W90), typeof(int?));
            this.AddPropertyDefinition(nameof(MATERIAL), typeof(string));
            this.AddPropertyDefinition(nameof(DN), typeof(int?));
            this.AddPropertyDefinition(nameof(L), typeof(double?));
            this.AddPropertyDefinition(nameof(TEMP_UMGEBUNG), typeof(double?));
            this.AddPropertyDefinition(nameof(INS_SD), typeof(double));
            this.AddPropertyDefinition(nameof(INS_PROZENT), typeof(double));
            this.AddPropertyDefinition(nameof(INS_ENEV), typeof(double));
            this.AddPropertyDefinition(nameof(INS_METHODE), typeof(string));
            this.AddPropertyDefinition(nameof(INS_MATERIAL), typeof(string));
            this.AddPropertyDefinition(nameof(INS_LAMBDA), typeof(double));
            this.AddPropertyDefinition(nameof(ERD), typeof(bool?));
            this.AddPropertyDefinition(nameof(SFG), typeof(double));
            // GEF closes the registrations; a property added to this class follows the same
            // pattern, with one more AddPropertyDefinition call using the same name and type as
            // its accessors.
            this.AddPropertyDefinition(nameof(GEF), typeof(double));
        }
    }
}
