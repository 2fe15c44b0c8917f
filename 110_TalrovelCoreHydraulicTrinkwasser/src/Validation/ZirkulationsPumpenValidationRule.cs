/*
 * Validates the pumps of circulation circuits and returns the findings as a list instead of adding
 * them to a message collection. For each circuit, the return line must contain exactly one pump
 * and the supply line none. Then each distinct pump found in the circuits' installed parts is
 * passed once to the base class check.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Validation
{
    public class ZirkulationsPumpenValidationRule : PumpenValidationRule
    {
        public IEnumerable<TalrovelException> Validate(IEnumerable<IZirkulationsKreis> zirkulationsKreise)
        {
            var messages = new List<TalrovelException>();
            // The input is turned into an array once, so it can be walked twice without
            // enumerating the source again.
            var zks = zirkulationsKreise as IZirkulationsKreis[] ?? zirkulationsKreise.ToArray();
            foreach (var zk in zks)
            {
                messages.AddRange(ValidiereZirkulationsKreis(zk));
            }
            // Distinct makes sure a pump shared by several circuits is checked only once.
            var distinct = zks.SelectMany(b => b.Einbauteile.OfType<Pumpe>()).Distinct().ToArray();
            foreach (var pumpe in distinct)
            {
                var invalidPumpe = ValidierePumpe(pumpe);
                // A null result means the pump passed the base check.
                if (invalidPumpe != null)
                {
                    messages.Add(invalidPumpe);
                }
            }
            return messages;
        }

        /// <summary>
        /// Only pumps on the return line count toward the limit of exactly one.
        /// </summary>
        public virtual IEnumerable<TalrovelException> ValidiereZirkulationsKreis(IZirkulationsKreis zirkulationsKreis)
        {
            var messages = new List<TalrovelException>();
            var pumpen = zirkulationsKreis.Rücklauf.SelectMany(ts => ts.Einbauteile.OfType<Pumpe>()).ToArray();
            if (pumpen.Length > 1)
            {
                // If any of the pumps belongs to a ThermoStation, the ThermoStation text is used;
                // the pump count is passed as text, for example "2".
                messages.Add(new InvalidZirkulationsKreisException(zirkulationsKreis, pumpen.Any(p => p.HauptBauteil is ThermoStation) ? DitaTextFactory.EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(pumpen.Length.ToString()) : DitaTextFactory.EinZirkulationskreisDarfNurEinePumpeEnthalten(pumpen.Length.ToString())));
            }
            else if (!pumpen.Any())
            {
                messages.Add(new InvalidZirkulationsKreisException(zirkulationsKreis, DitaTextFactory.InDemZirkulationskreisWurdeKeinePumpeGefunden()));
            }
            // This check is independent of the return line result, so one circuit can get several
            // messages.
            foreach (var pumpe in zirkulationsKreis.Vorlauf.SelectMany(ts => ts.Einbauteile.OfType<Pumpe>()).ToArray())
            {
                messages.Add(new InvalidBauteilException(pumpe, DitaTextFactory.EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()));
            }
            return messages;
        }
    }
}
