/*
 * Pump part of a separation station. It keeps a back reference to its station and sets up two
 * connections that both carry the given medium: an inlet named EingangPumpe and an outlet named by
 * the station.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen
{
    [Serializable]
    public class TrennstationPumpe : Pumpe
    {
        public Trennstation Trennstation { get; }

        public TrennstationPumpe(Trennstation trennstation, Medium medium, string anschlussName)
        {
            Trennstation = trennstation;
            Anschluss1.Name = "EingangPumpe";
            // The outlet name comes from the concrete station through the Trennstation
            // constructor.
            Anschluss2.Name = anschlussName;
            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Ausgang;
            Anschluss1.Medium = medium;
            Anschluss2.Medium = medium;
        }
    }
}
