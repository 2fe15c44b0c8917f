using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// A drainage system: the flow paths that end in one common section, with the systems that
    /// discharge into it (Vorgänger) and the one it discharges into (Nachfolger). Built by the
    /// detection's AbwassersystemErzeugungsRegel.
    /// </summary>
    [Serializable]
    public class Abwassersystem : IAbwassersystem
    {
        private AbwassersystemFließweg[] _fließwege;

        public Abwassersystem(IEnumerable<AbwassersystemFließweg> fließwege)
        {
            _fließwege = fließwege.ToArray();
            foreach (var fließweg in _fließwege)
            {
                fließweg.Abwassersystem = this;
            }
        }

        public int Nummer { get; set; }

        // A system is a pressure or vacuum system when its flow paths are.
        public AbwassersystemTyp AbwassersystemTyp =>
            _fließwege.Any(fw => fw is IDruckentwässerungsFließweg) ? AbwassersystemTyp.Druckentwässerung
            : _fließwege.Any(fw => fw is IVakuumFließweg) ? AbwassersystemTyp.Vakuum
            : AbwassersystemTyp.Freispiegel;

        public IEnumerable<IAbwassersystemFließweg> Fließwege => _fließwege;

        public IEnumerable<AbwasserTeilstrecke> Teilstrecken =>
            _fließwege.SelectMany(fw => fw.TeilstreckenInFließrichtung).Cast<AbwasserTeilstrecke>().Distinct();

        // An array (as the detection sets it): the persistence map takes no IEnumerable fields.
        public IAbwassersystem[] Vorgänger { get; set; } = Array.Empty<IAbwassersystem>();

        IEnumerable<IAbwassersystem> IAbwassersystem.Vorgänger => Vorgänger;

        public IAbwassersystem Nachfolger { get; set; }

        // The flow paths of a system are grouped by their last section, so the first path's last
        // section is the common one.
        public AbwasserTeilstrecke GemeinsameEndTeilstrecke =>
            (AbwasserTeilstrecke)_fließwege.First().TeilstreckenInFließrichtung.Last();

        /// <summary>
        /// Puts the pressure flow paths with the least available pressure per metre first.
        /// </summary>
        public void SortiereFließwegeNachDruckGefälle()
        {
            _fließwege = _fließwege
                .OrderBy(fw => fw is IDruckentwässerungsFließweg d && d.VerfügbarerDruck.HasValue && fw.Länge.InMeter > 0
                    ? d.VerfügbarerDruck.Value.InPa / fw.Länge.InMeter
                    : double.MaxValue)
                .ToArray();
        }
    }
}
