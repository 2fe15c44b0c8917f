/*
 * A thermal separator mounting block is one PWC and one PWH thermal separator. When the network
 * holds more separators of one kind than of the other, the blocks lack their second half: the
 * separators of the more numerous kind are reported in one warning.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.ThermoTrenner;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.BauteilValidierung.Regeln
{
    internal class ThermotrennerValidationRule : ObjectValidationRule
    {
        public ThermotrennerValidationRule()
            : base("Thermotrenner prüfen",
                "Findet Thermotrennermontageblöcke, denen die zweite Hälfte fehlt")
        {
        }

        public override IEnumerable<IMessage> ValidateObjects(IEnumerable<RohrnetzBauteil> objectsToValidate)
        {
            var thermotrenner = objectsToValidate.Select(b => b.HauptBauteil).OfType<Thermotrenner>().Distinct().ToArray();
            var pwc = thermotrenner.OfType<PwcThermotrenner>().ToArray();
            var pwh = thermotrenner.OfType<PwhThermotrenner>().ToArray();
            if (pwc.Length == pwh.Length) yield break;

            var ohneZweiteHälfte = pwc.Length > pwh.Length ? pwc.Cast<Thermotrenner>() : pwh;
            yield return MessageFactory.CreateMessage(
                new InvalidBauteilException(ohneZweiteHälfte.ToArray(), DitaTextFactory.ThermotrennerBlockNichtVollstaendig()),
                MessageLevel.Warning);
        }
    }
}
