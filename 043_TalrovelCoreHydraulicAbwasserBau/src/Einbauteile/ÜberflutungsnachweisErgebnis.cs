/*
 * Provides serializable, read-only containers for the result of a flooding verification. The
 * top-level record holds areas, flows, volumes and heights, plus arrays of rain events, shafts,
 * storage spaces, floodable areas and single verifications. Each item type is a small record whose
 * get-only properties can only be set through its constructor. The parameterless constructors
 * leave every property at its type's default. Arrays are stored as the references passed in, so
 * later changes to those arrays by the caller show through.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public class ÜberflutungsnachweisErgebnis
    {
        /// <summary>
        /// Leaves every property at its default value: null for the arrays, and the type default
        /// for the quantities.
        /// </summary>
        public ÜberflutungsnachweisErgebnis()
        {
        }

        /// <summary>
        /// Assigns each argument to its property one-to-one, without validation or null checks.
        /// </summary>
        public ÜberflutungsnachweisErgebnis(Fläche ages, Volumenstrom qvoll, RegenereignisItem[] regenereignisse,
            Volumen vrück, Volumen vrrr, SchachtItem[] schächte, Volumen vSchacht, StauraumItem[] stauräume,
            Volumen vStau, Volumen vrückOberfläche, ÜberflutbareFlächeItem[] überflutbareFlächen, Fläche afg,
            Länge hüEbene, EinzelnachweisItem[] einzelnachweise)
        {
            Ages = ages;
            Qvoll = qvoll;
            Regenereignisse = regenereignisse;
            Vrück = vrück;
            Vrrr = vrrr;
            Schächte = schächte;
            Vschacht = vSchacht;
            Stauräume = stauräume;
            VStau = vStau;
            VrückOberfläche = vrückOberfläche;
            ÜberflutbareFlächen = überflutbareFlächen;
            Afg = afg;
            HüEbene = hüEbene;
            Einzelnachweise = einzelnachweise;
        }

        public Fläche Ages { get; }

        public Volumenstrom Qvoll { get; }

        public RegenereignisItem[] Regenereignisse { get; }

        public Volumen Vrück { get; }

        public Volumen Vrrr { get; }

        public SchachtItem[] Schächte { get; }

        public Volumen Vschacht { get; }

        public StauraumItem[] Stauräume { get; }

        public Volumen VStau { get; }

        public Volumen VrückOberfläche { get; }

        public ÜberflutbareFlächeItem[] ÜberflutbareFlächen { get; }

        public Fläche Afg { get; }

        public Länge HüEbene { get; }

        public EinzelnachweisItem[] Einzelnachweise { get; }
    }

    [Serializable]
    public class RegenereignisItem
    {
        /// <summary>
        /// Bezeichnung is derived here, and every other property comes directly from an argument.
        /// </summary>
        public RegenereignisItem(int regendauerInMinuten, int wiederkehrzeitInJahren, Regenspende regenspende,
            Volumenstrom regenabfluss, Volumen regenwassermenge)
        {
            RegendauerInMinuten = regendauerInMinuten;
            WiederkehrzeitInJahren = wiederkehrzeitInJahren;
            Regenspende = regenspende;
            Regenabfluss = regenabfluss;
            Regenwassermenge = regenwassermenge;
            // For example, a duration of 15 minutes and a return period of 5 years give "R 15,5".
            Bezeichnung = $"R {RegendauerInMinuten},{WiederkehrzeitInJahren}";
        }

        public string Bezeichnung { get; }

        public int RegendauerInMinuten { get; }

        public int WiederkehrzeitInJahren { get; }

        public Regenspende Regenspende { get; }

        public Volumenstrom Regenabfluss { get; }

        public Volumen Regenwassermenge { get; }
    }

    [Serializable]
    public class SchachtItem
    {
        /// <summary>
        /// This overload leaves Bezeichnung null and Volumen at its default. Nothing here derives
        /// the volume from the diameter and height.
        /// </summary>
        public SchachtItem(Durchmesser durchmesser, Länge höhe)
        {
            Durchmesser = durchmesser;
            Höhe = höhe;
        }

        /// <summary>
        /// This overload takes the volume as given, without checking it against the diameter and
        /// height.
        /// </summary>
        public SchachtItem(string bezeichnung, Durchmesser durchmesser, Länge höhe, Volumen volumen)
        {
            Bezeichnung = bezeichnung;
            Durchmesser = durchmesser;
            Höhe = höhe;
            Volumen = volumen;
        }

        public string Bezeichnung { get; }

        public Durchmesser Durchmesser { get; }

        public Länge Höhe { get; }

        public Volumen Volumen { get; }
    }

    [Serializable]
    public class StauraumItem
    {
        /// <summary>
        /// Leaves Bezeichnung null and every other property at its default.
        /// </summary>
        public StauraumItem()
        {
        }

        /// <summary>
        /// Only the filling volume, storage space and effective filling ratio may be null. The
        /// name, nominal size, length, volume and filling ratio are passed in as required values.
        /// </summary>
        public StauraumItem(string bezeichnung, int nennweite, Länge länge, Volumen volumen, Verhältnis füllungsgrad,
            Volumen? füllungsVolumen, Volumen? stauraum, Verhältnis? effektiverFüllungsGrad)
        {
            Bezeichnung = bezeichnung;
            Nennweite = nennweite;
            Länge = länge;
            Volumen = volumen;
            Füllungsgrad = füllungsgrad;
            FüllungsVolumen = füllungsVolumen;
            Stauraum = stauraum;
            EffektiverFüllungsGrad = effektiverFüllungsGrad;
        }

        public string Bezeichnung { get; }

        public int Nennweite { get; }

        public Länge Länge { get; }

        public Volumen Volumen { get; }

        public Verhältnis Füllungsgrad { get; }

        public Volumen? FüllungsVolumen { get; }

        public Volumen? Stauraum { get; }

        public Verhältnis? EffektiverFüllungsGrad { get; }
    }

    [Serializable]
    public class ÜberflutbareFlächeItem
    {
        /// <summary>
        /// Leaves Bezeichnung null and the area at its default value.
        /// </summary>
        public ÜberflutbareFlächeItem()
        {
        }

        public ÜberflutbareFlächeItem(string bezeichnung, Fläche fläche)
        {
            Bezeichnung = bezeichnung;
            Fläche = fläche;
        }

        public string Bezeichnung { get; }

        public Fläche Fläche { get; }
    }

    [Serializable]
    public class EinzelnachweisItem
    {
        /// <summary>
        /// Leaves Bezeichnung null and every other property at its default.
        /// </summary>
        public EinzelnachweisItem()
        {
        }

        /// <summary>
        /// Stores the name, area, slope, the two back-up values and the height exactly as passed,
        /// without checks or derived values.
        /// </summary>
        public EinzelnachweisItem(string bezeichnung, Fläche fläche, Verhältnis gefälle, Länge lrück, Volumen vrück,
            Länge hü)
        {
            Bezeichnung = bezeichnung;
            Fläche = fläche;
            Gefälle = gefälle;
            Lrück = lrück;
            Vrück = vrück;
            Hü = hü;
        }

        public string Bezeichnung { get; }

        public Fläche Fläche { get; }

        public Verhältnis Gefälle { get; }

        public Länge Lrück { get; }

        public Volumen Vrück { get; }

        public Länge Hü { get; }
    }
}
