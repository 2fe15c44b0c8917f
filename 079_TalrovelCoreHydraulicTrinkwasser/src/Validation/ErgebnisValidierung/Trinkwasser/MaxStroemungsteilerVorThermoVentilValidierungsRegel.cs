/*
 * Checks a circulation circuit and reports an error when it holds too many flow dividers while an
 * automatic regulating valve sits on a section whose medium is not PWH. The validation framework
 * calls Validate once per circuit. The divider count covers all components of the circuit, not
 * only those ahead of a particular valve. At most one message comes back, and it names only the
 * first offending valve found. When nothing is wrong, the result is an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;


namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class MaxStrömungsteilerVorThermoVentilValidierungsRegel : ZirkulationsKreisValidierungsRegel
    {
        /// <summary>
        /// The limit is exclusive: five dividers pass, and six trigger the valve search.
        /// </summary>
        public const int MaxStrömungsteilerVorThermoVentil = 5;

        public MaxStrömungsteilerVorThermoVentilValidierungsRegel() : base("Maximale Anzahl Strömungsteiler vor thermischem Ventil",
                                                                           "Prüft, ob die maximale Anzahl von Strömungsteilern vor einem thermischen Ventil überschritten wird.")
        { }

        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
        {

            if (zirkulationskreis.Bauteile.OfType<Strömungsteiler>().Count() > MaxStrömungsteilerVorThermoVentil)
            {
                // Sections carrying PWH are skipped, and FirstOrDefault stops at the first
                // matching valve in section order, yielding null if there is none.
                var unpassendeVentile = zirkulationskreis.Teilstrecken.Where(t => t.Medium != global::Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH)
                                                                     .SelectMany(t => t.Bauteile.OfType<AutomatischesRegulierVentilBase>()).FirstOrDefault();
                if (unpassendeVentile != null)
                {
                    // The exception is wrapped as an Error-level message rather than thrown, so
                    // other rules keep running.
                    return new[] { MessageFactory.CreateMessage(new ErsetzeThermischeVentileDurchStatischeVentileException(
                                                                       new[] { unpassendeVentile },
                                                                       DitaTextFactory.ZuvieleStroemungsteilerVorThermischemVentil()),
                                                                       MessageLevel.Error) };

                }
            }
            // Reached either when the count is within the limit or when no matching valve exists.
            return Enumerable.Empty<IMessage>();
        }
    }
}
