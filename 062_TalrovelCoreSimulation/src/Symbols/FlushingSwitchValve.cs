/*
 * Models a flow switch symbol in a section whose pressure loss follows from the section's flow and
 * an optional Kv value. The constructor keeps the model's kv only when positive, and Save writes
 * it back.
 */
using System;
using Talrovel.Core.Simulation.Tools;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Symbols
{
    /// <summary>
    /// Durchflussschalter
    /// </summary>
    public class FlushingSwitchValve : Symbol, IDruckverlust
    {
        public double? KvWert { get; }

        public DruckVerlust Druckverlust
        {
            get
            {
                if (KvWert.HasValue)
                {
                    // The loss grows with the square of the flow: 2000 l/h with Kv 4 gives
                    // 2000/1000 = 2, 2/4 = 0.5, squared 0.25, times 1000 = 250 hPa.
                    return DruckVerlust.FromHPa(Math.Pow(Section.Vs.InLtrProH / 1000 / KvWert.Value, 2.0) * 1000);
                }

                return DruckVerlust.Zero;
            }
        }

        #region Constructors

        public FlushingSwitchValve(Section section, flushingswitchvalve model)
            : base(section, model)
        {
            // A kv of zero or below leaves KvWert null, so Druckverlust reports zero.
            if (model.kv > 0)
                KvWert = model.kv;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gibt einen darstellenden Text zurück
        /// </summary>
        public override string ToString()
        {
            return Tools.ResourceStringConverter.Convert(Resources.FlushingSwitchValve_ToString);
        }

        /// <summary>
        /// Bringt das aktuelle Symbol in die Datenstruktur
        /// </summary>
        public flushingswitchvalve Save()
        {
            var result = Save<flushingswitchvalve>();
            // A missing Kv is saved as 0, which the constructor reads back as missing.
            result.kv = KvWert ?? 0;
            return result;
        }

        #endregion
    }
}
