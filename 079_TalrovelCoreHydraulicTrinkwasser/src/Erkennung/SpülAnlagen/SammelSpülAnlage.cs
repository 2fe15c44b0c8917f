/*
 * Holds one flushing system: its collective flushing valve and its flushing flow paths, which are
 * copied into an array at construction.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.SpülAnlagen
{
    [Serializable]
    public class SammelSpülAnlage : ISammelSpülAnlage
    {
        private readonly ISpülAnlagenFließweg[] _spülAnlagenFließwege;

        public IEnumerable<ISpülAnlagenFließweg> SpülFließwege => _spülAnlagenFließwege;

        public EntnahmeSpülventilB EntnahmeSpülventilB { get; }

        public SammelSpülAnlage(IEnumerable<ISpülAnlagenFließweg> spülFließwege, EntnahmeSpülventilB entnahmeSpülventilB)
        {
            // ToArray takes a snapshot, so later changes to the passed sequence do not show in
            // SpülFließwege.
            _spülAnlagenFließwege = spülFließwege.ToArray();
            EntnahmeSpülventilB = entnahmeSpülventilB;
        }
    }
}
