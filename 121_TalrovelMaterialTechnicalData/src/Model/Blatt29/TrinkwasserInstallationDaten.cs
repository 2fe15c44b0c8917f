/*
 * Models the pipe-system data set: Blatt29Daten holds an array of RohrSystemDaten, and each system
 * groups one pipe series (RohrReihenDaten with its RohrDaten sizes) with lists of fittings,
 * T-pieces, flow splitters, vent valves, transport bags and double branches. Branch pieces derive
 * from VerzweigungsStückBasisDaten, which requires GetZetaWert to map an
 * EinzelwiderstandsKurzzeichen to one of the piece's own ZetaWert properties. TStückDaten maps six
 * codes one-to-one, StromTrennerDaten maps three codes each onto TA or TD, and DoppelAbzweigDaten
 * rejects every code. An unsupported code always ends in an InvalidOperationException rather than
 * a default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Talrovel.Material.TechnicalData.Model.Blatt29
{
    /// <summary>
    /// Both bounds of the nominal-size range are nullable, so either end may be absent.
    /// </summary>
    public class BelüftungsVentilDaten : FormstückDaten
    {
        public int? VonNennweite { get; set; }
        public int? BisNennweite { get; set; }
    }

    public class Blatt29Daten : BlattDaten
    {
        /// <summary>
        /// Eigenschaften
        /// </summary>
        public RohrSystemDaten[] RohrSysteme { get; set; }

        /// <summary>
        /// RohrSysteme has no initializer, so reading this before it is set makes Select throw
        /// ArgumentNullException. The names come back in array order, and a null entry throws
        /// NullReferenceException.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => RohrSysteme.Select(s => s.Bezeichnung).ToList();
    }

    /// <summary>
    /// Derives from the basis class rather than VerzweigungsStückDaten, so it has no
    /// AnschlussAbzweig and models its two inputs as Eingang1 and Eingang2.
    /// </summary>
    public class DoppelAbzweigDaten : VerzweigungsStückBasisDaten
    {
        public AbzweigDaten Eingang1 { get; set; }

        public AbzweigDaten Eingang2 { get; set; }
        /// <summary>
        /// Throws for every code, so callers must check the piece type before asking a double
        /// branch for a zeta value.
        /// </summary>
        public override ZetaWert GetZetaWert(EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen)
        {
            throw new InvalidOperationException("Doppelabzweige unterstützen keine Zetawerte.");
        }
    }

    /// <summary>
    /// One pipe size within a series; DämmschichtDicke and BiegeRadius are nullable, so values may
    /// be absent for a given size.
    /// </summary>
    public class RohrDaten
    {
        public Länge Nennweite { get; set; }

        public Durchmesser RohrAussendurchmesser { get; set; }

        public Länge RohrWandstärke { get; set; }

        public Länge? DämmschichtDicke { get; set; }

        public Lieferform LieferForm { get; set; }

        public Länge LieferLänge { get; set; }

        public Länge? BiegeRadius { get; set; }

        public string ArtikelNummer { get; set; }

        public AnschlussDaten Anschluss1 { get; set; }

        public AnschlussDaten Anschluss2 { get; set; }
        public Medium[] Media { get; set; }
    }
    
    [Serializable]
    public class RohrReihenDaten
    {
        /// <summary>
        /// Starts as an empty list, so sizes can be added without a null check.
        /// </summary>
        public List<RohrDaten> RohrDaten { get; set; } = new List<RohrDaten>();

        public Länge Rohrrauhigkeit { get; set; }
        public Druck NennDruck { get; set; }
        public AnschlussDaten AnschlussDaten { get; set; }

        public Wärmeleitfähigkeit MittlereWärmeleitfähigkeitRohr { get; set; }

        public Wärmeleitfähigkeit? MittlereWärmeleitfähigkeitDämmung { get; set; }
    }

    /// <summary>
    /// Unlike the other lists, DoppelAbzweige has no initializer and stays null until assigned, so
    /// any code that enumerates it must guard against null.
    /// </summary>
    public class RohrSystemDaten : SystemDaten
    {
        /// <summary>
        /// Die Warengruppe
        /// </summary>
        public string Warengruppe { get; set; }

        /// <summary>
        /// Der Anwendungsbereich
        /// </summary>
        public string Anwendungsbereich { get; set; }

        /// <summary>
        /// Der Einsatzbereich
        /// </summary>
        public string Einsatzbereich { get; set; }

        /// <summary>
        /// Die Rohrreihen des Systems
        /// </summary>
        public RohrReihenDaten RohrReihe { get; set; }

        /// <summary>
        /// Die Doppelabzweige des Rohrssystems
        /// </summary>
        public List<DoppelAbzweigDaten> DoppelAbzweige { get; set; }

        /// <summary>
        /// Die Formstücke des Systems
        /// </summary>
        public List<FormstückDaten> Formstücke { get; set; } = new List<FormstückDaten>();

        /// <summary>
        /// DIe T-Stücke des Systems
        /// </summary>
        public List<TStückDaten> TStücke { get; set; } = new List<TStückDaten>();

        /// <summary>
        /// Die Doppeldosen des Systems
        /// </summary>
        public List<StromTrennerDaten> DoppelDosen { get; set; } = new List<StromTrennerDaten>();

        /// <summary>
        /// Die Thermotrenner Pwc des Systems
        /// </summary>
        public List<StromTrennerDaten> ThermoTrennerPwc { get; set; } = new List<StromTrennerDaten>();

        /// <summary>
        /// Die Thermotrenner Pwh des Systems
        /// </summary>
        public List<StromTrennerDaten> ThermoTrennerPwh { get; set; } = new List<StromTrennerDaten>();

        /// <summary>
        /// Die Belüftungsventile des Systems
        /// </summary>
        public List<BelüftungsVentilDaten> BelüftungsVentile { get; set; } = new List<BelüftungsVentilDaten>();

        /// <summary>
        /// Die Transporttaschen des Systems
        /// </summary>
        public List<TransportTaschenDaten> TransportTaschen { get; set; } = new List<TransportTaschenDaten>();

        /// <summary>
        /// Die Zertifizierungen dieses Systems
        /// </summary>
        public List<string> Zertifizierungen { get; set; } = new List<string>();
    }

    /// <summary>
    /// Has only two zeta values, and several codes share each one.
    /// </summary>
    public class StromTrennerDaten : VerzweigungsStückDaten
    {
        public ZetaWert TA { get; set; }

        public ZetaWert TD { get; set; }
        /// <summary>
        /// WSA, DEN_CTTA and DEN_HTTA return TA, and WSD, DEN_CTTD and DEN_HTTD return TD. For
        /// example, DEN_HTTD yields TD, while the plain TA code is not among the cases and throws.
        /// </summary>
        public override ZetaWert GetZetaWert(EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen)
        {
            switch (einzelwiderstandsKurzzeichen)
            {
                case EinzelwiderstandsKurzzeichen.WSA:
                case EinzelwiderstandsKurzzeichen.DEN_CTTA:
                case EinzelwiderstandsKurzzeichen.DEN_HTTA:
                    return TA;
                case EinzelwiderstandsKurzzeichen.WSD:
                case EinzelwiderstandsKurzzeichen.DEN_CTTD:
                case EinzelwiderstandsKurzzeichen.DEN_HTTD:
                    return TD;
                default:
                    // Any code outside the six listed cases ends up here, with the offending code
                    // included in the message.
                    throw new InvalidOperationException(string.Format("Stromtrenner unterstützen das Einzelwiderstandskurzzeichenn '{0}' nicht.", einzelwiderstandsKurzzeichen));
            }
        }
    }

    public class TransportTaschenDaten : FormstückDaten
    {
        public Länge Höhe { get; set; }
    }

    /// <summary>
    /// Derives from VerzweigungsStückDaten, not FormstückDaten, so it carries its own copies of the
    /// extra fitting data.
    /// </summary>
    public class TStückDaten : VerzweigungsStückDaten
    {
        public ZetaWert TA { get; set; }

        public ZetaWert TD { get; set; }

        public ZetaWert TG { get; set; }

        public ZetaWert TVA { get; set; }

        public ZetaWert TVD { get; set; }

        public ZetaWert TVG { get; set; }

        public Winkel? AbzweigWinkel { get; set; }

        public bool? MitInnenRadius { get; set; }
        
        /// <summary>
        /// This is a separate property from FormstückDaten.FormstückZusatz, because T-pieces do not
        /// inherit from FormstückDaten.
        /// </summary>
        public FormstückZusatz? FormstückZusatz { get; set; }

        /// <summary>
        /// Maps each of the six codes to the property with the same name; for example, TVG returns
        /// TVG, while a flow-splitter code such as WSA throws.
        /// </summary>
        public override ZetaWert GetZetaWert(EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen)
        {
            switch (einzelwiderstandsKurzzeichen)
            {
                case EinzelwiderstandsKurzzeichen.TA:
                    return TA;
                case EinzelwiderstandsKurzzeichen.TD:
                    return TD;
                case EinzelwiderstandsKurzzeichen.TG:
                    return TG;
                case EinzelwiderstandsKurzzeichen.TVA:
                    return TVA;
                case EinzelwiderstandsKurzzeichen.TVD:
                    return TVD;
                case EinzelwiderstandsKurzzeichen.TVG:
                    return TVG;
                default:
                    throw new InvalidOperationException(string.Format("T-Stücke unterstützen das Einzelwiderstandskurzzeichenn '{0}' nicht.", einzelwiderstandsKurzzeichen));
            }
        }
    }

    /// <summary>
    /// Common base for branch pieces: two connections plus the abstract zeta lookup that each
    /// subclass must answer or reject.
    /// </summary>
    public abstract class VerzweigungsStückBasisDaten : ProduktDaten
    {
        public AnschlussDaten Anschluss1 { get; set; }

        public AnschlussDaten Anschluss2 { get; set; }
        public abstract ZetaWert GetZetaWert(EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen);
    }

    /// <summary>
    /// Adds the branch-side connection shared by T-pieces and flow splitters; double branches sit
    /// beside this class and do not get it.
    /// </summary>
    public abstract class VerzweigungsStückDaten : VerzweigungsStückBasisDaten
    {
        public AnschlussDaten AnschlussAbzweig { get; set; }
    }
}
