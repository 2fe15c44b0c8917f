/*
 * Quick fix for the exception about too many PWH consumers behind a thermostat station.
 * SetTargetFromObject stores the consumer infos that the exception carries, and Execute reads
 * them, so it must be called first. Execute leaves the two consumers with the largest
 * BerechnungsVolumenstrom unchanged and sets every other consumer to manual flow input, then hands
 * over to the base quick fix.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(ZuVielePwhVerbraucherHinterThermostationException), false)]
    class PwhVerbraucherIgnorierenQuickFix : BauteileQuickfix
    {
        private IEnumerable<EinzelVerbraucherPwhInfo> _einzelVerbraucherPwhInfos;
        public PwhVerbraucherIgnorierenQuickFix()
            : base("Beheben", "Alle Misch bzw. PWH-Verbraucher, bis auf die 2 größten auf ignorieren setzen")
        {
            DeletesMessage = true;
        }

        public override void SetTargetFromObject(object exception)
        {
            // A null exception or one of another type gives an empty sequence, so Execute then
            // changes no consumer.
            _einzelVerbraucherPwhInfos = (exception as ZuVielePwhVerbraucherHinterThermostationException)?.EinzelVerbraucherPwhInfos ?? Enumerable.Empty<EinzelVerbraucherPwhInfo>();
        }

        public override void Execute(object parameter)
        {
            // Sorting is largest first, and ties keep their input order. For example, volumes 0.3,
            // 0.1, 0.2, 0.05 sort to 0.3, 0.2, 0.1, 0.05, so the loop changes 0.1 and 0.05.
            var verbraucher = _einzelVerbraucherPwhInfos.OrderByDescending(e => e.BerechnungsVolumenstrom).ToArray();

            // Starting at index 2 skips the two largest, and with two or fewer consumers the loop
            // does not run.
            for (int i = 2; i < verbraucher.Length; i++)
            {
                ((VerbraucherMerkmale)verbraucher[i].EinzelVerbraucherPwh.Merkmale).DurchflussBerechnungsTyp = DurchflussBerechnungsTyp.ManuelleAngabe;
            }

            base.Execute(parameter);
        }
    }
}
