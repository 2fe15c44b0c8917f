namespace Talrovel.Material.TechnicalData.PumpProviders
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class pump : pumpBase
    {

        private controltype controltypeField;

        private pumpenAnwendungsBereich hauptAnwendungsBereichField;

        private pumpenBauart bauartField;

        private int nennweiteField;

        private string pnField;

        private decimal pminField;

        private decimal pmaxField;

        private geometrieAnschlussDaten anschlussField;

        public pump()
        {
            this.pminField = ((decimal)(0));
            this.pmaxField = ((decimal)(0));
        }

        /// <remarks/>
        public controltype controltype
        {
            get
            {
                return this.controltypeField;
            }
            set
            {
                this.controltypeField = value;
            }
        }

        /// <remarks/>
        public pumpenAnwendungsBereich hauptAnwendungsBereich
        {
            get
            {
                return this.hauptAnwendungsBereichField;
            }
            set
            {
                this.hauptAnwendungsBereichField = value;
            }
        }

        /// <remarks/>
        public pumpenBauart bauart
        {
            get
            {
                return this.bauartField;
            }
            set
            {
                this.bauartField = value;
            }
        }

        /// <remarks/>
        public int nennweite
        {
            get
            {
                return this.nennweiteField;
            }
            set
            {
                this.nennweiteField = value;
            }
        }

        /// <remarks/>
        public string pn
        {
            get
            {
                return this.pnField;
            }
            set
            {
                this.pnField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal pmin
        {
            get
            {
                return this.pminField;
            }
            set
            {
                this.pminField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal pmax
        {
            get
            {
                return this.pmaxField;
            }
            set
            {
                this.pmaxField = value;
            }
        }

        /// <remarks/>
        public geometrieAnschlussDaten anschluss
        {
            get
            {
                return this.anschlussField;
            }
            set
            {
                this.anschlussField = value;
            }
        }
    }
}
