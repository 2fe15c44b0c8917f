/*
 * Flags thermal consumers whose known rated power is below a fixed minimum of 100 W and reports
 * each one with an information-level message. The consumers are collected from the end components
 * of every section of the design result, with duplicates removed, so a consumer reached through
 * several sections is reported once.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    public class ThermischerVerbraucherValidierungsRegel : HeizungErgebnisValidierungsRegel
    {
        /// <summary>
        /// The minimum rated power. A consumer at exactly 100 W passes, because only a strictly
        /// smaller value is reported.
        /// </summary>
        private readonly Leistung _minThermischerVerbraucherLeistung = Leistung.FromWatt(100);

        public ThermischerVerbraucherValidierungsRegel()
            :base("Verbraucher-Validierung", "Thermischer Verbraucher-Validierung")
        {

        }

        
        /// <summary>
        /// The method is an iterator, so nothing is read from the result until the caller
        /// enumerates the messages. Consumers without a stated power are skipped.
        /// </summary>
        public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // ToArray takes a snapshot of the distinct consumers when enumeration begins, so later
            // changes to the sections do not alter this pass.
            var thermischeVerbraucher = heizungsAuslegungsErgebnis.AlleTeilstrecken.SelectMany(ts => ts.GetEndbauteile<IThermischerVerbraucher>()).Distinct().ToArray();
            foreach (var thermischerVerbraucher in thermischeVerbraucher)
            {
                if (thermischerVerbraucher.Merkmale.Leistung.HasValue && thermischerVerbraucher.Merkmale.Leistung.Value < _minThermischerVerbraucherLeistung)
                {
                    // Both the consumer's power and the minimum are shown in watts, for example 80
                    // W against 100 W.
                    yield return MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(thermischerVerbraucher, DitaTextFactory.HZ_Mindest_Leistung_Hinweis(
                            thermischerVerbraucher.Merkmale.Leistung.Value.GetGlobalDisplayStringInW(), 
                            _minThermischerVerbraucherLeistung.GetGlobalDisplayStringInW()
                            )),
                        MessageLevel.Information);
                }
            }
        }
    }
}
