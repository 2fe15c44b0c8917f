/*
 * Defines two immutable value holders. VrrrWert pairs a duration in minutes with a Regenspende and
 * a Volumen, and RegenspendeVonRegendauer pairs the duration with the Regenspende only. Both
 * format themselves through the global globalizers.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using System;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume
{
    [Serializable]
    public class VrrrWert
    {
        public int DauerInMinuten { get; }

        public Regenspende RegenSpende { get; }

        public Volumen Vrrr { get; }

        public VrrrWert(int dauerInMinuten, Regenspende regenSpende, Volumen vrrr)
        {
            DauerInMinuten = dauerInMinuten;
            RegenSpende = regenSpende;
            Vrrr = vrrr;
        }

        public override string ToString()
        {
            // Joins the minutes, the globalizer-formatted Regenspende, and "Vrrr=" with the
            // formatted volume, separated by commas.
            return $"{DauerInMinuten} min, {RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(RegenSpende)}, " + "Vrrr=" + VolumenM3Globalizer.Global.GetDisplayString(Vrrr);
        }
    }

    /// <summary>
    /// Unlike VrrrWert, this class carries no Serializable attribute.
    /// </summary>
    public class RegenspendeVonRegendauer
    {
        public int DauerInMinuten { get; }

        public Regenspende RegenSpende { get; }

        public RegenspendeVonRegendauer(int dauerInMinuten, Regenspende regenSpende)
        {
            DauerInMinuten = dauerInMinuten;
            RegenSpende = regenSpende;
        }

        public override string ToString()
        {
            return $"{DauerInMinuten} min, {RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(RegenSpende)}";
        }
    }
}
