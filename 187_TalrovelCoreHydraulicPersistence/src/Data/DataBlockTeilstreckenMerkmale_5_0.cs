/*
 * Declares the data block tagged TeilstreckenMerkmale with the numbers 5 and 0, holding twenty-two
 * named values. These are the nineteen of DataBlockTeilstreckenMerkmale_4_0 plus the int?
 * properties W15, W30 and W70, which are declared and registered right after W90. Every accessor
 * forwards to GetValue or base.SetValue with nameof of the property as the key. The constructor
 * registers each name with its type through AddPropertyDefinition, keeping the declaration order.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Same name string as the other TeilstreckenMerkmale blocks, with the first number 5, which
    /// matches the class name suffix _5_0.
    /// </summary>
    [DataBlockDefinition(5, 0, "TeilstreckenMerkmale")]
    public class DataBlockTeilstreckenMerkmale_5_0
        : DataBlock
    {
        public int? NR
        {
            get { return GetValue<int?>(nameof(NR)); }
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

        /// <summary>
        /// W15 is the first of three int? properties placed between W90 and MATERIAL; like W45 and
        /// W90, they are read with GetValue&lt;int?&gt; and registered as typeof(int?).
        /// </summary>
        public int? W15
        {
            get { return GetValue<int?>(nameof(W15)); }
            set { base.SetValue(nameof(W15), value); }
        }

        public int? W30
        {
            get { return GetValue<int?>(nameof(W30)); }
            set { base.SetValue(nameof(W30), value); }
        }

        /// <summary>
        /// W70 is the last of the three; its key string "W70" comes from nameof, as for every other
        /// property here.
        /// </summary>
        public int? W70
        {
            get { return GetValue<int?>(nameof(W70)); }
            set { base.SetValue(nameof(W70), value); }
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
        /// Read as plain double, not double?; the constructor also registers INS_SD with
        /// typeof(double), and the same holds for INS_PROZENT, INS_ENEV, INS_LAMBDA, SFG and GEF.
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
        /// Registers all twenty-two names; the W15, W30 and W70 calls come right after W90, so the
        /// registration order follows the declaration order throughout.
        /// </summary>
        public DataBlockTeilstreckenMerkmale_5_0()
        {
            this.AddPropertyDefinition(nameof(NR), typeof(int?));
            this.AddPropertyDefinition(nameof(BA), typeof(string));
            this.AddPropertyDefinition(nameof(TYP), typeof(string));
            this.AddPropertyDefinition(nameof(MUFF), typeof(int?));
            this.AddPropertyDefinition(nameof(W45), typeof(int?));
            this.AddPropertyDefinition(nameof(W90), typeof(int?));
            // These three calls use typeof(int?), the same type their getters pass to GetValue.
            this.AddPropertyDefinition(nameof(W15), typeof(int?));
            this.AddPropertyDefinition(nameof(W30), typeof(int?));
            this.AddPropertyDefinition(nameof(W70), typeof(int?));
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
            // GEF is registered last, just as it is declared last.
            this.AddPropertyDefinition(nameof(GEF), typeof(double));
        }
    }
}
