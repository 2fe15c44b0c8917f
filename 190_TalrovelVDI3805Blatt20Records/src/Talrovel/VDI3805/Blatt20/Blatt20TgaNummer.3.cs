/*
 * Extends the shared TgaNummer record for Blatt 20 with one read-only property per Blatt 20 record
 * type. All of them are marked Browsable(false), so property grids and other ComponentModel-driven
 * views do not show them.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt20.Records;

namespace Talrovel.VDI3805.Blatt20
{
    [VdiRecord(20, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt20TgaNummer : TgaNummer
    {


        #region Browsable false Record Properties

        /// <summary>
        /// Every getter here returns null and keeps no backing field, so these members name the
        /// record classes as typed properties but reading any of them yields null rather than a
        /// record instance.
        /// </summary>
        [Browsable(false)]
        public Trinkwasserspeicher Trinkwasserspeicher { get { return null; } }
        
        [Browsable(false)]
        public SpeicherNachEnv SpeicherNachEnv { get { return null; } }

        [Browsable(false)]
        public Speicher Speicher { get { return null; } }

        [Browsable(false)]
        public ElektrischeZusatzwärmequelle ElektrischeZusatzwärmequelle{ get { return null; } }

        [Browsable(false)]
        public InterneWärmeübertragerDoppelmantel InterneWärmeübertragerDoppelmantel{ get { return null; } }

        [Browsable(false)]
        public ExterneWärmeübertrager ExterneWärmeübertrager{ get { return null; } }

        [Browsable(false)]
        public Leistungskennzahlen Leistungskennzahlen { get { return null; } }

        [Browsable(false)]
        public Trinkwassererwärmung Trinkwassererwärmung { get { return null; } }

        [Browsable(false)]
        public Durchlauferhitzer Durchlauferhitzer { get { return null; } }

        [Browsable(false)]
        public ElektroWarmwasserspeicher ElektroWarmwasserspeicher { get { return null; } }

        [Browsable(false)]
        public Frischwasserstation Frischwasserstation { get { return null; } }

        [Browsable(false)]
        public Ladestation Ladestation { get { return null; } }

        #endregion Browsable false Record Properties

    }
}
