/*
 * Holds an insulation-norm requirement as a thickness function plus a reference thermal
 * conductivity, and forwards each request for a required insulation thickness to that function. A
 * static check decides whether a tube insulation fits a pipe: its bore must be no smaller than the
 * pipe and the radial gap must stay below a fixed share. An extension method tells whether a
 * medium belongs to a fixed set of media that need insulation. Derived classes must implement
 * WithGetDicke, which takes a replacement thickness function and returns a requirement.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation
{
    public abstract class DämmNormAnforderung
    {
        /// <summary>
        /// Both values are stored as given, with no null check; the function does the real work of
        /// GetDicke.
        /// </summary>
        protected DämmNormAnforderung(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc,
                                      Wärmeleitfähigkeit referenzWärmeleitfähigkeit)
        {
            GetDickeFunc = getDickeFunc;
            ReferenzWärmeleitfähigkeit = referenzWärmeleitfähigkeit;
        }

        /// <summary>
        /// The arguments are, in order: outer diameter, inner diameter, nominal width in
        /// millimetres and the insulation's thermal conductivity. The result is the required
        /// thickness.
        /// </summary>
        internal Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> GetDickeFunc { get; }
        public Wärmeleitfähigkeit ReferenzWärmeleitfähigkeit { get; }

        /// <summary>
        /// Defaults to true; derived requirements may override it.
        /// </summary>
        public virtual bool OnlyValidForReferenzWärmeleitfähigkeit => true;

        /// <summary>
        /// Wird GetDicke auf das Base Dämm-Norm Anforderungs Objekt angewendet, so ist die wärmeleitfähigkeitDämmung erforderlich
        /// </summary>
        public virtual Länge GetDicke(Durchmesser außenDurchmesser, Durchmesser innenDurchmesser,
                                      double nennweiteInMillimeter,
                                      Wärmeleitfähigkeit? wärmeleitfähigkeitDämmung)
        {
            // A missing conductivity is passed on as Wärmeleitfähigkeit.Zero, so the function
            // never receives null and must handle a zero conductivity itself.
            return
                    GetDickeFunc(außenDurchmesser, innenDurchmesser, nennweiteInMillimeter,
                                 wärmeleitfähigkeitDämmung ?? Wärmeleitfähigkeit.Zero);
        }

        /// <summary>
        /// The fit check uses a strict less-than, so a gap of exactly 30 percent is rejected.
        /// </summary>
        private static readonly Verhältnis MaximalerRelativerSpaltFürSchlauchdämmung =
                Verhältnis.FromProzent(30);

        /// <summary>
        /// Example: a pipe of 20 mm outer diameter and an insulation bore of 26 mm give radii 10
        /// and 13, a gap of 3 and 3/13 ≈ 23 %, so it fits. A bore of 30 mm gives 5/15 ≈ 33 %, so it
        /// does not. Because &amp;&amp; short-circuits, the gap is only computed once the bore is
        /// large enough.
        /// </summary>
        public static bool IstPassendeRohrdämmung(Durchmesser rohrAußenDurchmesser,
                                                  Durchmesser dämmungsInnenDurchmesser)
        {
            bool istPassendeSchlauchdämmung =
                    dämmungsInnenDurchmesser >= rohrAußenDurchmesser && // Dämmung muss größer sein
                    GetRelativeSpaltBreite(dämmungsInnenDurchmesser, rohrAußenDurchmesser) <
                    MaximalerRelativerSpaltFürSchlauchdämmung;
            return istPassendeSchlauchdämmung;
        }

        private static Verhältnis GetRelativeSpaltBreite(Durchmesser dämmungsInnenDurchmesser,
                                                         Durchmesser rohrAussendurchmesser)
        {
            // The gap is measured on radii and divided by the insulation radius, not the pipe
            // radius. When the bore is no smaller than the pipe, the ratio lies between 0 and just
            // under 1.
            Länge spalt = dämmungsInnenDurchmesser.Radius - rohrAussendurchmesser.Radius;
            var relativeSpalt = new Verhältnis(spalt / dämmungsInnenDurchmesser.Radius);
            return relativeSpalt;
        }

        internal abstract DämmNormAnforderung WithGetDicke(
                Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke);
    }

    internal static class MediumExtensions
    {
        /// <summary>
        /// Media missing from this set, including any added to the Medium type later, count as
        /// needing no insulation.
        /// </summary>
        private static readonly HashSet<Medium> MedienMitAnforderung = new HashSet<Medium>
                                                                       {
                                                                           Medium.Wasser, Medium.Solar,
                                                                           Medium.Heizung, Medium.Wärmeversorgung,
                                                                           Medium.Kälte, Medium.KühlungHeizung,
                                                                           Medium.DampfOberdruck,
                                                                           Medium.DampfAtmosphärisch,
                                                                           Medium.DampfVakuum, Medium.Pellets,
                                                                           Medium.Kohle
                                                                       };

        public static bool HatDämmungsAnforderung(this Medium medium)
        {
            return MedienMitAnforderung.Contains(medium);
        }
    }
}
