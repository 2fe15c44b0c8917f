/*
 * Builds thermal hydraulic connections: the constructors fix the Anschlusstyp, which is undefined
 * when none is given, and the two factories add medium and name through object initializers.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

[Serializable]
public class ThermischerAnschluss : HydraulikAnschluss
{
    public ThermischerAnschluss() : this(Anschlusstyp.Undefinierter) { }

    public ThermischerAnschluss(Anschlusstyp anschlusstyp)
    {
        Anschlusstyp = anschlusstyp;
    }

    /// <summary>
    /// The name defaults to "Vorlauf" whatever anschlusstyp is passed, so a return connection needs
    /// an explicit name.
    /// </summary>
    public static ThermischerAnschluss CreateAnschluss(Medium medium, Anschlusstyp anschlusstyp, string anschlussName = @"Vorlauf")
    {
        return new ThermischerAnschluss(anschlusstyp)
        {
            Medium = medium,
            Name = anschlussName,
        };
    }

    public static ThermischerAnschluss CreateNeutralenAnschluss(string anschlussName)
    {
        return new ThermischerAnschluss(Anschlusstyp.Undefinierter)
        {
            Medium = Medium.Undefiniert,
            Name = anschlussName,
        };
    }
}
