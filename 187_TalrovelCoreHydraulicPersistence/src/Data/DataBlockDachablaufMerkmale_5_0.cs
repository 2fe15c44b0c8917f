/*
 * Declares a data block whose fourteen values live in the DataBlock base class, not in fields of
 * this class. The constructor registers each key with its value type, and each property reads and
 * writes that key through GetValue and SetValue. For every value, the getter key, the setter key
 * and the registration use the same literal string, so a key changed in one place must be changed
 * in all three. The String in the registrations is System.String, which this using brings in; it
 * is the same type as the string keyword the properties use.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute carries the numbers 5 and 0, which the class name's suffix repeats, and the
    /// block name without that suffix.
    /// </summary>
    [DataBlockDefinition(5, 0, "DachablaufMerkmale")]
    public class DataBlockDachablaufMerkmale_5_0 : DataBlock
    {
        #region Properties

        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// The key contains ä; a spelling with ae would be a different string and therefore a
        /// different key.
        /// </summary>
        public string Dachflächenbezeichnung
        {
            get { return GetValue<string>("Dachflächenbezeichnung"); }
            set { SetValue("Dachflächenbezeichnung", value); }
        }

        /// <summary>
        /// Nullable, so null can stand for a missing value; the three bool properties below are not
        /// nullable and always read as true or false.
        /// </summary>
        public double? FestgelegteZuEntwässerndeFläche
        {
            get { return GetValue<double?>("FestgelegteZuEntwässerndeFläche"); }
            set { SetValue("FestgelegteZuEntwässerndeFläche", value); }
        }

        public double? FestgelegterSollAbfluss
        {
            get { return GetValue<double?>("FestgelegterSollAbfluss"); }
            set { SetValue("FestgelegterSollAbfluss", value); }
        }

        /// <summary>
        /// IstGedämmt, IstBeheizt and HatTrapezblechAnschluss are plain bool, so these accessors
        /// cannot express an unset state for them.
        /// </summary>
        public bool IstGedämmt
        {
            get { return GetValue<bool>("IstGedämmt"); }
            set { SetValue("IstGedämmt", value); }
        }

        public bool IstBeheizt
        {
            get { return GetValue<bool>("IstBeheizt"); }
            set { SetValue("IstBeheizt", value); }
        }

        public bool HatTrapezblechAnschluss
        {
            get { return GetValue<bool>("HatTrapezblechAnschluss"); }
            set { SetValue("HatTrapezblechAnschluss", value); }
        }

        /// <summary>
        /// FlanschDichtung1 to FlanschDichtung4 are four separate string keys rather than one
        /// collection; a fifth would need its own property and its own registration.
        /// </summary>
        public string FlanschDichtung1
        {
            get { return GetValue<string>("FlanschDichtung1"); }
            set { SetValue("FlanschDichtung1", value); }
        }

        public string FlanschDichtung2
        {
            get { return GetValue<string>("FlanschDichtung2"); }
            set { SetValue("FlanschDichtung2", value); }
        }

        public string FlanschDichtung3
        {
            get { return GetValue<string>("FlanschDichtung3"); }
            set { SetValue("FlanschDichtung3", value); }
        }

        public string FlanschDichtung4
        {
            get { return GetValue<string>("FlanschDichtung4"); }
            set { SetValue("FlanschDichtung4", value); }
        }

        public double? FestgelegteHöheDachablauf
        {
            get { return GetValue<double?>("FestgelegteHöheDachablauf"); }
            set { SetValue("FestgelegteHöheDachablauf", value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Every new instance runs these registrations, so each key is defined before any property
        /// is used. The type given for a key matches the getter's type argument, for example
        /// double? for FestgelegteHöheDachablauf; keep the two in step when a type changes.
        /// </summary>
        public DataBlockDachablaufMerkmale_5_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            AddPropertyDefinition("Dachflächenbezeichnung", typeof(String));
            AddPropertyDefinition("FestgelegteZuEntwässerndeFläche", typeof(double?));
            AddPropertyDefinition("FestgelegterSollAbfluss", typeof(double?));
            AddPropertyDefinition("IstGedämmt", typeof(bool));
            AddPropertyDefinition("IstBeheizt", typeof(bool));
            AddPropertyDefinition("HatTrapezblechAnschluss", typeof(bool));
            AddPropertyDefinition("FlanschDichtung1", typeof(String));
            AddPropertyDefinition("FlanschDichtung2", typeof(String));
            AddPropertyDefinition("FlanschDichtung3", typeof(String));
            AddPropertyDefinition("FlanschDichtung4", typeof(String));
            AddPropertyDefinition("FestgelegteHöheDachablauf", typeof(double?));
        }

        #endregion Constructors
    }
}
