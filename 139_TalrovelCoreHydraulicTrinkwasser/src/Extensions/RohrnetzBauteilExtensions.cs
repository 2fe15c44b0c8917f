/*
 * Reports whether a network component's main part supports sampling points and has one enabled; a
 * main part of any other type yields false.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions
{
    public static class RohrnetzBauteilExtensions
    {
        public static bool HatProbenahmestelle(this IRohrnetzBauteil rohrnetzBauteil)
        {
            return rohrnetzBauteil.HauptBauteil is IBauteilMitProbenahmeProperty probenahme && probenahme.HatProbenahmestelle;
        }
    }
}
