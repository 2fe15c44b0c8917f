/*
 * Describes the coupling points where one heating circuit feeds another: each MischSystem holds
 * the incoming and outgoing supply and return sections, and the concrete kinds, a three-way mixer
 * circuit or a hydraulic separator, state the flow type on each side and whether the coupling
 * separates circuits. Equality of both kinds rests solely on the shared component, so two
 * instances built around the same mixer or separator count as one in sets and dictionaries. A
 * small holder pairs a list of heating sections with a transfer-circuit pressure loss.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    [Serializable]
    public abstract class MischSystem
    {
        /// <summary>
        /// No argument is checked; any of the four sections may be null, which IsValid and
        /// Teilstrecken tolerate.
        /// </summary>
        protected MischSystem(FluidTeilstrecke eingehendeVorlaufTeilstrecke,
            FluidTeilstrecke eingehendeRücklaufTeilstrecke, FluidTeilstrecke ausgehendeVorlaufTeilstrecke,
            FluidTeilstrecke ausgehendeRücklaufTeilstrecke)
        {
            EingehendeVorlaufTeilstrecke = eingehendeVorlaufTeilstrecke;
            EingehendeRücklaufTeilstrecke = eingehendeRücklaufTeilstrecke;
            AusgehendeVorlaufTeilstrecke = ausgehendeVorlaufTeilstrecke;
            AusgehendeRücklaufTeilstrecke = ausgehendeRücklaufTeilstrecke;
        }

        public FluidTeilstrecke EingehendeVorlaufTeilstrecke { get; }
        public FluidTeilstrecke EingehendeRücklaufTeilstrecke { get; }

        public FluidTeilstrecke AusgehendeVorlaufTeilstrecke { get; }
        public FluidTeilstrecke AusgehendeRücklaufTeilstrecke { get; }

        /// <summary>
        /// True only when all four connecting sections are present; a partially connected system
        /// can still be built.
        /// </summary>
        public bool IsValid => EingehendeVorlaufTeilstrecke != null && EingehendeRücklaufTeilstrecke != null &&
                               AusgehendeVorlaufTeilstrecke != null && AusgehendeRücklaufTeilstrecke != null;

        public abstract KreisstromTyp? AusgangsKreisstromTyp { get; }
        public abstract KreisstromTyp? EingangsKreisstromTyp { get; }
        public abstract bool IsKreisTrennend { get; }

        /// <summary>
        /// Returns a new list each call in the order supply in, supply out, return in, return out,
        /// skipping missing sections.
        /// </summary>
        public virtual IEnumerable<FluidTeilstrecke> Teilstrecken
        {
            get
            {
                var result = new List<FluidTeilstrecke>();
                if (EingehendeVorlaufTeilstrecke != null) result.Add(EingehendeVorlaufTeilstrecke);
                if (AusgehendeVorlaufTeilstrecke != null) result.Add(AusgehendeVorlaufTeilstrecke);
                if (EingehendeRücklaufTeilstrecke != null) result.Add(EingehendeRücklaufTeilstrecke);
                if (AusgehendeRücklaufTeilstrecke != null) result.Add(AusgehendeRücklaufTeilstrecke);
                return result;
            }
        }
    }

    [Serializable]
    public class MischerSchaltung : MischSystem, IEquatable<MischerSchaltung>
    {
        /// <summary>
        /// Two circuits are equal whenever they share a Mischer, whatever their sections or
        /// SchaltungsArt; the Mischer's own Equals decides.
        /// </summary>
        public bool Equals(MischerSchaltung other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(Mischer, other.Mischer);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type match, so an instance of a derived class never equals a plain
            // MischerSchaltung.
            if (obj.GetType() != GetType()) return false;
            return Equals((MischerSchaltung)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the same member Equals compares, keeping equal circuits consistent; a null
            // Mischer hashes to 0.
            return Mischer == null ? 0 : Mischer.GetHashCode();
        }

        public static bool operator ==(MischerSchaltung left, MischerSchaltung right)
        {
            // The static object.Equals returns true for two nulls and false for one null before
            // calling the virtual Equals.
            return Equals(left, right);
        }

        public static bool operator !=(MischerSchaltung left, MischerSchaltung right)
        {
            return !Equals(left, right);
        }

        public MischerSchaltung(DreiWegeMischer mischer, SchaltungsArt schaltungsArt, FluidTeilstrecke[] bypass, FluidTeilstrecke[] einspritzleitung, FluidTeilstrecke[] einspritzVerbindungVorlauf, FluidTeilstrecke[] einspritzVerbindungRücklauf, FluidTeilstrecke eingehendeVorlaufTeilstrecke, FluidTeilstrecke eingehendeRücklaufTeilstrecke, FluidTeilstrecke ausgehendeVorlaufTeilstrecke, FluidTeilstrecke ausgehendeRücklaufTeilstrecke) : base(eingehendeVorlaufTeilstrecke, eingehendeRücklaufTeilstrecke, ausgehendeVorlaufTeilstrecke, ausgehendeRücklaufTeilstrecke)
        {
            Mischer = mischer;
            SchaltungsArt = schaltungsArt;
            Bypass = bypass;
            Einspritzleitung = einspritzleitung;
            EinspritzVerbindungVorlauf = einspritzVerbindungVorlauf;
            EinspritzVerbindungRücklauf = einspritzVerbindungRücklauf;
        }

        public DreiWegeMischer Mischer { get; }
        public SchaltungsArt SchaltungsArt { get; }
        public FluidTeilstrecke[] Bypass { get; }
        public FluidTeilstrecke[] Einspritzleitung { get; }
        public FluidTeilstrecke[] EinspritzVerbindungVorlauf { get; }
        public FluidTeilstrecke[] EinspritzVerbindungRücklauf { get; }

        /// <summary>
        /// Lists only the mixer's internal piping, that is the injection connections, bypass and
        /// injection line, and leaves out the four connecting sections the base version returns;
        /// null or empty arrays are skipped.
        /// </summary>
        public override IEnumerable<FluidTeilstrecke> Teilstrecken
        {
            get
            {
                var result = new List<FluidTeilstrecke>();
                if (EinspritzVerbindungVorlauf?.Any() == true) result.AddRange(EinspritzVerbindungVorlauf);
                if (EinspritzVerbindungRücklauf?.Any() == true) result.AddRange(EinspritzVerbindungRücklauf);
                if (Bypass?.Any() == true) result.AddRange(Bypass);
                if (Einspritzleitung?.Any() == true) result.AddRange(Einspritzleitung);
                return result;
            }
        }

        public override string ToString()
        {
            return SchaltungsArt.ToString();
        }

        /// <summary>
        /// Output side is Geschlossen only for Mitlaufschaltung and Offen for every other
        /// SchaltungsArt; never null here.
        /// </summary>
        public override KreisstromTyp? AusgangsKreisstromTyp =>
            SchaltungsArt == SchaltungsArt.Mitlaufschaltung ? KreisstromTyp.Geschlossen : KreisstromTyp.Offen;

        /// <summary>
        /// Input side is Geschlossen for Einspritzschaltung and Beistellschaltung, otherwise Offen.
        /// </summary>
        public override KreisstromTyp? EingangsKreisstromTyp =>
            SchaltungsArt == SchaltungsArt.EinspritzSchaltung || SchaltungsArt == SchaltungsArt.Beistellschaltung ? KreisstromTyp.Geschlossen : KreisstromTyp.Offen;

        /// <summary>
        /// Only TrenndruckschaltungMitPumpe counts as separating circuits; the separator class
        /// always does.
        /// </summary>
        public override bool IsKreisTrennend => SchaltungsArt == SchaltungsArt.TrenndruckschaltungMitPumpe;
    }

    [Serializable]
    public class HydraulischeWeicheMischSystem : MischSystem, IEquatable<HydraulischeWeicheMischSystem>
    {
        public bool Equals(HydraulischeWeicheMischSystem other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality rests on the HydraulischeWeiche alone, with the same null and exact-type
            // rules as MischerSchaltung.
            return Equals(HydraulischeWeiche, other.HydraulischeWeiche);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((HydraulischeWeicheMischSystem)obj);
        }

        public override int GetHashCode()
        {
            return HydraulischeWeiche == null ? 0 : HydraulischeWeiche.GetHashCode();
        }

        public static bool operator ==(HydraulischeWeicheMischSystem left, HydraulischeWeicheMischSystem right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(HydraulischeWeicheMischSystem left, HydraulischeWeicheMischSystem right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Only the separator is stored; Teilstrecken is inherited, so this system lists just its
        /// four connecting sections.
        /// </summary>
        public HydraulischeWeicheMischSystem(HydraulischeWeiche hydraulischeWeiche, FluidTeilstrecke eingehendeVorlaufTeilstrecke, FluidTeilstrecke eingehendeRücklaufTeilstrecke, FluidTeilstrecke ausgehendeVorlaufTeilstrecke, FluidTeilstrecke ausgehendeRücklaufTeilstrecke) : base(eingehendeVorlaufTeilstrecke, eingehendeRücklaufTeilstrecke, ausgehendeVorlaufTeilstrecke, ausgehendeRücklaufTeilstrecke)
        {
            HydraulischeWeiche = hydraulischeWeiche;
        }

        public HydraulischeWeiche HydraulischeWeiche { get; }

        public override string ToString()
        {
            return "HydraulischeWeicheSchaltung";
        }

        /// <summary>
        /// No flow type is defined on either side of a separator, so callers must handle null here.
        /// </summary>
        public override KreisstromTyp? AusgangsKreisstromTyp => null;
        public override KreisstromTyp? EingangsKreisstromTyp => null;

        public override bool IsKreisTrennend => true;
    }

    [Serializable]
    public class TeilstreckenMitÜbergabeKreisDruckVerlust
    {
        public TeilstreckenMitÜbergabeKreisDruckVerlust()
        {
            // The list is created once and the property has no setter, so callers fill this
            // instance rather than replace it.
            Teilstrecken = new List<HeizungsTeilstrecke>();
        }

        public List<HeizungsTeilstrecke> Teilstrecken { get; }
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust ÜbergabekreisDruckverlust { get; set; }
    }
}
