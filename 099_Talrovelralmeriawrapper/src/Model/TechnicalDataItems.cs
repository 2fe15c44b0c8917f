/*
 * Holds one TechnicalDatum per technical attribute, 141 of them, each as a settable property
 * tagged with the name it carries on the wire. The constructor copies every optional argument into
 * its property. The text dump, the JSON output, equality and hashing then all walk those same
 * properties in declaration order. JSON comes from Newtonsoft's JsonConvert, which honours the
 * DataContract and DataMember attributes, so keys follow the DataMember names and properties still
 * at their default are left out. Equality and hashing compare property by property through
 * TechnicalDatum's own Equals and GetHashCode. Instances share no state, no call order is
 * required, and the validation hook adds no checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace Talrovel.ralmeria.wrapper.Model
{ 
    /// <summary>
    /// The contract name TechnicalData_items is what DataContractSerializer would use for this
    /// type. Newtonsoft's JsonConvert, used by ToJson, treats the DataContract attribute as opt-in:
    /// only members carrying DataMember are written, each under its DataMember name, and no type
    /// name is emitted. IEquatable lets generic collections and
    /// EqualityComparer&lt;TechnicalDataItems&gt;.Default call the typed Equals without a cast.
    /// IValidatableObject hooks the type into DataAnnotations validation through the explicit
    /// Validate at the end.
    /// </summary>
    [DataContract(Name = "TechnicalData_items")]
    public class TechnicalDataItems : IEquatable<TechnicalDataItems>, IValidatableObject
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TechnicalDataItems" /> class.
        /// </summary>
        /// <param name="invalidKey">invalidKey.</param>
        /// <param name="thermoTankVolumen">thermoTankVolumen.</param>
        /// <param name="maxBetriebsdruck">maxBetriebsdruck.</param>
        /// <param name="hoehe">hoehe.</param>
        /// <param name="breite">breite.</param>
        /// <param name="tiefe">tiefe.</param>
        /// <param name="tiltingDimension">tiltingDimension.</param>
        /// <param name="mindestVolumenstrom">mindestVolumenstrom.</param>
        /// <param name="maximalerEntnahmeVolumenstrom">maximalerEntnahmeVolumenstrom.</param>
        /// <param name="anzahlGeraete">anzahlGeraete.</param>
        /// <param name="waermetauscherAusfuehrung">waermetauscherAusfuehrung.</param>
        /// <param name="fettabscheiderNominalSize">fettabscheiderNominalSize.</param>
        /// <param name="fettabscheiderSchlammfangInhalt">fettabscheiderSchlammfangInhalt.</param>
        /// <param name="fettabscheiderFettspeicherInhalt">fettabscheiderFettspeicherInhalt.</param>
        /// <param name="fettabscheiderGesamtInhalt">fettabscheiderGesamtInhalt.</param>
        /// <param name="aufstellort">aufstellort.</param>
        /// <param name="material">material.</param>
        /// <param name="dachablaufAusfuehrung">dachablaufAusfuehrung.</param>
        /// <param name="dachablaufAbflussstutzenAusfuehrung">dachablaufAbflussstutzenAusfuehrung.</param>
        /// <param name="dachablaufEntwaesserungsart">dachablaufEntwaesserungsart.</param>
        /// <param name="dachablaufTypAblaeufe">dachablaufTypAblaeufe.</param>
        /// <param name="dachablaufWaermedaemmungAblaeufe">dachablaufWaermedaemmungAblaeufe.</param>
        /// <param name="dachablaufBegleitheizungAblaeufe">dachablaufBegleitheizungAblaeufe.</param>
        /// <param name="dachablaufWerkstoffAblaufkoerper">dachablaufWerkstoffAblaufkoerper.</param>
        /// <param name="dachablaufOberflaechenAblaeufe">dachablaufOberflaechenAblaeufe.</param>
        /// <param name="dachablaufGeruchsverschluss">dachablaufGeruchsverschluss.</param>
        /// <param name="dachablaufTemperaturklasse">dachablaufTemperaturklasse.</param>
        /// <param name="dachablaufKomplettartikel">dachablaufKomplettartikel.</param>
        /// <param name="dachablaufPotentialausgleich">dachablaufPotentialausgleich.</param>
        /// <param name="dachablaufElektrischerAnschluss">dachablaufElektrischerAnschluss.</param>
        /// <param name="dachablaufBetriebsspannung">dachablaufBetriebsspannung.</param>
        /// <param name="dachablaufSpannungsart">dachablaufSpannungsart.</param>
        /// <param name="dachablaufMinBetriebsspannung">dachablaufMinBetriebsspannung.</param>
        /// <param name="dachablaufMaxBetriebsspannung">dachablaufMaxBetriebsspannung.</param>
        /// <param name="dachablaufNennfrequenz">dachablaufNennfrequenz.</param>
        /// <param name="dachablaufSchutzartElektrisch">dachablaufSchutzartElektrisch.</param>
        /// <param name="dachablaufAnschlussAnGltGa">dachablaufAnschlussAnGltGa.</param>
        /// <param name="dachablaufFeuerwiderstandsklasseNachruestbar">dachablaufFeuerwiderstandsklasseNachruestbar.</param>
        /// <param name="dachablaufFeuerwiderstandsklasse">dachablaufFeuerwiderstandsklasse.</param>
        /// <param name="dachablaufBelastungsklasseAblaeufe">dachablaufBelastungsklasseAblaeufe.</param>
        /// <param name="dachablaufBelastungsklasseEntwaesserungsrinnen">dachablaufBelastungsklasseEntwaesserungsrinnen.</param>
        /// <param name="dachablaufTyp">dachablaufTyp.</param>
        /// <param name="dachablaufNennweitensystem">dachablaufNennweitensystem.</param>
        /// <param name="nominalSize">nominalSize.</param>
        /// <param name="dachablaufNenndrucksystem">dachablaufNenndrucksystem.</param>
        /// <param name="nenndruck">nenndruck.</param>
        /// <param name="dachablaufEinbaubreite">dachablaufEinbaubreite.</param>
        /// <param name="dachablaufEinbautiefe">dachablaufEinbautiefe.</param>
        /// <param name="dachablaufEinbauhoehe">dachablaufEinbauhoehe.</param>
        /// <param name="dachablaufSperrwasserhoehe">dachablaufSperrwasserhoehe.</param>
        /// <param name="dachablaufMitSchallentkopplung">dachablaufMitSchallentkopplung.</param>
        /// <param name="dachablaufBlaetterKiesfang">dachablaufBlaetterKiesfang.</param>
        /// <param name="zetawert">zetawert.</param>
        /// <param name="einsatzBereiche">einsatzBereiche.</param>
        /// <param name="produktkennung">produktkennung.</param>
        /// <param name="rohrWanddicke">rohrWanddicke.</param>
        /// <param name="innendurchmesser">innendurchmesser.</param>
        /// <param name="rohrAussendurchmesser">rohrAussendurchmesser.</param>
        /// <param name="rohrMinBiegeradius">rohrMinBiegeradius.</param>
        /// <param name="rohrLieferform">rohrLieferform.</param>
        /// <param name="rohrLieferlaenge">rohrLieferlaenge.</param>
        /// <param name="rohrRohrrauhigkeitsbeiwert">rohrRohrrauhigkeitsbeiwert.</param>
        /// <param name="wärmeleitfähigkeit">wärmeleitfähigkeit.</param>
        /// <param name="rohrIstVorgedämmt">rohrIstVorgedämmt.</param>
        /// <param name="rohrWärmeleitfähigkeitDämmung">rohrWärmeleitfähigkeitDämmung.</param>
        /// <param name="rohrDickeDämmung">rohrDickeDämmung.</param>
        /// <param name="dämmschichtdicke">dämmschichtdicke.</param>
        /// <param name="zetawertUnknown">zetawertUnknown.</param>
        /// <param name="zetawertW90">zetawertW90.</param>
        /// <param name="zetawertW45">zetawertW45.</param>
        /// <param name="zetawertK">zetawertK.</param>
        /// <param name="zetawertRED">zetawertRED.</param>
        /// <param name="zetawertTA">zetawertTA.</param>
        /// <param name="zetawertTD">zetawertTD.</param>
        /// <param name="zetawertTG">zetawertTG.</param>
        /// <param name="zetawertTVA">zetawertTVA.</param>
        /// <param name="zetawertTVD">zetawertTVD.</param>
        /// <param name="zetawertTVG">zetawertTVG.</param>
        /// <param name="zetawertSTV">zetawertSTV.</param>
        /// <param name="zetawertWS">zetawertWS.</param>
        /// <param name="zetawertWSA">zetawertWSA.</param>
        /// <param name="zetawertWSD">zetawertWSD.</param>
        /// <param name="zetawertDB">zetawertDB.</param>
        /// <param name="zetawertKO">zetawertKO.</param>
        /// <param name="zetawertSO">zetawertSO.</param>
        /// <param name="zetawertES">zetawertES.</param>
        /// <param name="zetawertFA">zetawertFA.</param>
        /// <param name="zetawertVA">zetawertVA.</param>
        /// <param name="zetawertRS">zetawertRS.</param>
        /// <param name="zetawertAS">zetawertAS.</param>
        /// <param name="zetawertVS">zetawertVS.</param>
        /// <param name="zetawertWSV">zetawertWSV.</param>
        /// <param name="zetawertDENCTTA">zetawertDENCTTA.</param>
        /// <param name="zetawertDENCTTD">zetawertDENCTTD.</param>
        /// <param name="zetawertDENHTTA">zetawertDENHTTA.</param>
        /// <param name="zetawertDENHTTD">zetawertDENHTTD.</param>
        /// <param name="zetawertBEL">zetawertBEL.</param>
        /// <param name="zetawertW70">zetawertW70.</param>
        /// <param name="zetawertW30">zetawertW30.</param>
        /// <param name="zetawertW15">zetawertW15.</param>
        /// <param name="zetawertDENFRST">zetawertDENFRST.</param>
        /// <param name="zetawertDENTT">zetawertDENTT.</param>
        /// <param name="zetawertDENFS">zetawertDENFS.</param>
        /// <param name="armaturentyp">armaturentyp.</param>
        /// <param name="gehaeusebauform">gehaeusebauform.</param>
        /// <param name="formstueckTyp">formstueckTyp.</param>
        /// <param name="formstueckWinkel">formstueckWinkel.</param>
        /// <param name="gehaeusewerkstoff">gehaeusewerkstoff.</param>
        /// <param name="kvsWert">kvsWert.</param>
        /// <param name="masse">masse.</param>
        /// <param name="nennweite">nennweite.</param>
        /// <param name="maxBetriebstemperatur">maxBetriebstemperatur.</param>
        /// <param name="maxDpGeraeuschgrenze">maxDpGeraeuschgrenze.</param>
        /// <param name="schallschutzklasse">schallschutzklasse.</param>
        /// <param name="verbraucherPMin">verbraucherPMin.</param>
        /// <param name="verbraucherVrWert">verbraucherVrWert.</param>
        /// <param name="verbraucherObererDurchfluss">verbraucherObererDurchfluss.</param>
        /// <param name="verbraucherDMB">verbraucherDMB.</param>
        /// <param name="verbraucherVerbruehschutz">verbraucherVerbruehschutz.</param>
        /// <param name="kvMin">kvMin.</param>
        /// <param name="kvMax">kvMax.</param>
        /// <param name="heizungsArmaturentyp">heizungsArmaturentyp.</param>
        /// <param name="heizungEinbausituation">heizungEinbausituation.</param>
        /// <param name="thermostatRegeldifferenz">thermostatRegeldifferenz.</param>
        /// <param name="heatingKvMin">heatingKvMin.</param>
        /// <param name="heatingKvMax">heatingKvMax.</param>
        /// <param name="heatingKvMin1K">heatingKvMin1K.</param>
        /// <param name="heatingKvMax1K">heatingKvMax1K.</param>
        /// <param name="heatingKvMin2K">heatingKvMin2K.</param>
        /// <param name="heatingKvMax2K">heatingKvMax2K.</param>
        /// <param name="minVolumenstrom">minVolumenstrom.</param>
        /// <param name="maxVolumenstrom">maxVolumenstrom.</param>
        /// <param name="minWirkdruck">minWirkdruck.</param>
        /// <param name="maxWirkdruck">maxWirkdruck.</param>
        /// <param name="einsatzbereich">einsatzbereich.</param>
        /// <param name="ansprechdruck">ansprechdruck.</param>
        /// <param name="minAnsprechdruck">minAnsprechdruck.</param>
        /// <param name="maxAnsprechdruck">maxAnsprechdruck.</param>
        /// <param name="heizleistungWaermererzeuger">heizleistungWaermererzeuger.</param>
        /// <param name="minHeizleistungWaermererzeuger">minHeizleistungWaermererzeuger.</param>
        /// <param name="maxHeizleistungWaermererzeuger">maxHeizleistungWaermererzeuger.</param>
        public TechnicalDataItems(TechnicalDatum invalidKey = default(TechnicalDatum), TechnicalDatum thermoTankVolumen = default(TechnicalDatum), TechnicalDatum maxBetriebsdruck = default(TechnicalDatum), TechnicalDatum hoehe = default(TechnicalDatum), TechnicalDatum breite = default(TechnicalDatum), TechnicalDatum tiefe = default(TechnicalDatum), TechnicalDatum tiltingDimension = default(TechnicalDatum), TechnicalDatum mindestVolumenstrom = default(TechnicalDatum), TechnicalDatum maximalerEntnahmeVolumenstrom = default(TechnicalDatum), TechnicalDatum anzahlGeraete = default(TechnicalDatum), TechnicalDatum waermetauscherAusfuehrung = default(TechnicalDatum), TechnicalDatum fettabscheiderNominalSize = default(TechnicalDatum), TechnicalDatum fettabscheiderSchlammfangInhalt = default(TechnicalDatum), TechnicalDatum fettabscheiderFettspeicherInhalt = default(TechnicalDatum), TechnicalDatum fettabscheiderGesamtInhalt = default(TechnicalDatum), TechnicalDatum aufstellort = default(TechnicalDatum), TechnicalDatum material = default(TechnicalDatum), TechnicalDatum dachablaufAusfuehrung = default(TechnicalDatum), TechnicalDatum dachablaufAbflussstutzenAusfuehrung = default(TechnicalDatum), TechnicalDatum dachablaufEntwaesserungsart = default(TechnicalDatum), TechnicalDatum dachablaufTypAblaeufe = default(TechnicalDatum), TechnicalDatum dachablaufWaermedaemmungAblaeufe = default(TechnicalDatum), TechnicalDatum dachablaufBegleitheizungAblaeufe = default(TechnicalDatum), TechnicalDatum dachablaufWerkstoffAblaufkoerper = default(TechnicalDatum), TechnicalDatum dachablaufOberflaechenAblaeufe = default(TechnicalDatum), TechnicalDatum dachablaufGeruchsverschluss = default(TechnicalDatum), TechnicalDatum dachablaufTemperaturklasse = default(TechnicalDatum), TechnicalDatum dachablaufKomplettartikel = default(TechnicalDatum), TechnicalDatum dachablaufPotentialausgleich = default(TechnicalDatum), TechnicalDatum dachablaufElektrischerAnschluss = default(TechnicalDatum), TechnicalDatum dachablaufBetriebsspannung = default(TechnicalDatum), TechnicalDatum dachablaufSpannungsart = default(TechnicalDatum), TechnicalDatum dachablaufMinBetriebsspannung = default(TechnicalDatum), TechnicalDatum dachablaufMaxBetriebsspannung = default(TechnicalDatum), TechnicalDatum dachablaufNennfrequenz = default(TechnicalDatum), TechnicalDatum dachablaufSchutzartElektrisch = default(TechnicalDatum), TechnicalDatum dachablaufAnschlussAnGltGa = default(TechnicalDatum), TechnicalDatum dachablaufFeuerwiderstandsklasseNachruestbar = default(TechnicalDatum), TechnicalDatum dachablaufFeuerwiderstandsklasse = default(TechnicalDatum), TechnicalDatum dachablaufBelastungsklasseAblaeufe = default(TechnicalDatum), TechnicalDatum dachablaufBelastungsklasseEntwaesserungsrinnen = default(TechnicalDatum), TechnicalDatum dachablaufTyp = default(TechnicalDatum), TechnicalDatum dachablaufNennweitensystem = default(TechnicalDatum), TechnicalDatum nominalSize = default(TechnicalDatum), TechnicalDatum dachablaufNenndrucksystem = default(TechnicalDatum), TechnicalDatum nenndruck = default(TechnicalDatum), TechnicalDatum dachablaufEinbaubreite = default(TechnicalDatum), TechnicalDatum dachablaufEinbautiefe = default(TechnicalDatum), TechnicalDatum dachablaufEinbauhoehe = default(TechnicalDatum), TechnicalDatum dachablaufSperrwasserhoehe = default(TechnicalDatum), TechnicalDatum dachablaufMitSchallentkopplung = default(TechnicalDatum), TechnicalDatum dachablaufBlaetterKiesfang = default(TechnicalDatum), TechnicalDatum zetawert = default(TechnicalDatum), TechnicalDatum einsatzBereiche = default(TechnicalDatum), TechnicalDatum produktkennung = default(TechnicalDatum), TechnicalDatum rohrWanddicke = default(TechnicalDatum), TechnicalDatum innendurchmesser = default(TechnicalDatum), TechnicalDatum rohrAussendurchmesser = default(TechnicalDatum), TechnicalDatum rohrMinBiegeradius = default(TechnicalDatum), TechnicalDatum rohrLieferform = default(TechnicalDatum), TechnicalDatum rohrLieferlaenge = default(TechnicalDatum), TechnicalDatum rohrRohrrauhigkeitsbeiwert = default(TechnicalDatum), TechnicalDatum wärmeleitfähigkeit = default(TechnicalDatum), TechnicalDatum rohrIstVorgedämmt = default(TechnicalDatum), TechnicalDatum rohrWärmeleitfähigkeitDämmung = default(TechnicalDatum), TechnicalDatum rohrDickeDämmung = default(TechnicalDatum), TechnicalDatum dämmschichtdicke = default(TechnicalDatum), TechnicalDatum zetawertUnknown = default(TechnicalDatum), TechnicalDatum zetawertW90 = default(TechnicalDatum), TechnicalDatum zetawertW45 = default(TechnicalDatum), TechnicalDatum zetawertK = default(TechnicalDatum), TechnicalDatum zetawertRED = default(TechnicalDatum), TechnicalDatum zetawertTA = default(TechnicalDatum), TechnicalDatum zetawertTD = default(TechnicalDatum), TechnicalDatum zetawertTG = default(TechnicalDatum), TechnicalDatum zetawertTVA = default(TechnicalDatum), TechnicalDatum zetawertTVD = default(TechnicalDatum), TechnicalDatum zetawertTVG = default(TechnicalDatum), TechnicalDatum zetawertSTV = default(TechnicalDatum), TechnicalDatum zetawertWS = default(TechnicalDatum), TechnicalDatum zetawertWSA = default(TechnicalDatum), TechnicalDatum zetawertWSD = default(TechnicalDatum), TechnicalDatum zetawertDB = default(TechnicalDatum), TechnicalDatum zetawertKO = default(TechnicalDatum), TechnicalDatum zetawertSO = default(TechnicalDatum), TechnicalDatum zetawertES = default(TechnicalDatum), TechnicalDatum zetawertFA = default(TechnicalDatum), TechnicalDatum zetawertVA = default(TechnicalDatum), TechnicalDatum zetawertRS = default(TechnicalDatum), TechnicalDatum zetawertAS = default(TechnicalDatum), TechnicalDatum zetawertVS = default(TechnicalDatum), TechnicalDatum zetawertWSV = default(TechnicalDatum), TechnicalDatum zetawertDENCTTA = default(TechnicalDatum), TechnicalDatum zetawertDENCTTD = default(TechnicalDatum), TechnicalDatum zetawertDENHTTA = default(TechnicalDatum), TechnicalDatum zetawertDENHTTD = default(TechnicalDatum), TechnicalDatum zetawertBEL = default(TechnicalDatum), TechnicalDatum zetawertW70 = default(TechnicalDatum), TechnicalDatum zetawertW30 = default(TechnicalDatum), TechnicalDatum zetawertW15 = default(TechnicalDatum), TechnicalDatum zetawertDENFRST = default(TechnicalDatum), TechnicalDatum zetawertDENTT = default(TechnicalDatum), TechnicalDatum zetawertDENFS = default(TechnicalDatum), TechnicalDatum armaturentyp = default(TechnicalDatum), TechnicalDatum gehaeusebauform = default(TechnicalDatum), TechnicalDatum formstueckTyp = default(TechnicalDatum), TechnicalDatum formstueckWinkel = default(TechnicalDatum), TechnicalDatum gehaeusewerkstoff = default(TechnicalDatum), TechnicalDatum kvsWert = default(TechnicalDatum), TechnicalDatum masse = default(TechnicalDatum), TechnicalDatum nennweite = default(TechnicalDatum), TechnicalDatum maxBetriebstemperatur = default(TechnicalDatum), TechnicalDatum maxDpGeraeuschgrenze = default(TechnicalDatum), TechnicalDatum schallschutzklasse = default(TechnicalDatum), TechnicalDatum verbraucherPMin = default(TechnicalDatum), TechnicalDatum verbraucherVrWert = default(TechnicalDatum), TechnicalDatum verbraucherObererDurchfluss = default(TechnicalDatum), TechnicalDatum verbraucherDMB = default(TechnicalDatum), TechnicalDatum verbraucherVerbruehschutz = default(TechnicalDatum), TechnicalDatum kvMin = default(TechnicalDatum), TechnicalDatum kvMax = default(TechnicalDatum), TechnicalDatum heizungsArmaturentyp = default(TechnicalDatum), TechnicalDatum heizungEinbausituation = default(TechnicalDatum), TechnicalDatum thermostatRegeldifferenz = default(TechnicalDatum), TechnicalDatum heatingKvMin = default(TechnicalDatum), TechnicalDatum heatingKvMax = default(TechnicalDatum), TechnicalDatum heatingKvMin1K = default(TechnicalDatum), TechnicalDatum heatingKvMax1K = default(TechnicalDatum), TechnicalDatum heatingKvMin2K = default(TechnicalDatum), TechnicalDatum heatingKvMax2K = default(TechnicalDatum), TechnicalDatum minVolumenstrom = default(TechnicalDatum), TechnicalDatum maxVolumenstrom = default(TechnicalDatum), TechnicalDatum minWirkdruck = default(TechnicalDatum), TechnicalDatum maxWirkdruck = default(TechnicalDatum), TechnicalDatum einsatzbereich = default(TechnicalDatum), TechnicalDatum ansprechdruck = default(TechnicalDatum), TechnicalDatum minAnsprechdruck = default(TechnicalDatum), TechnicalDatum maxAnsprechdruck = default(TechnicalDatum), TechnicalDatum heizleistungWaermererzeuger = default(TechnicalDatum), TechnicalDatum minHeizleistungWaermererzeuger = default(TechnicalDatum), TechnicalDatum maxHeizleistungWaermererzeuger = default(TechnicalDatum))
        {
            // Every parameter is optional and defaults to default(TechnicalDatum), so a caller
            // sets only the attributes that apply and the rest stay at the value that GetHashCode
            // skips and ToJson omits. With this many positional parameters, callers should use
            // named arguments, such as new TechnicalDataItems(hoehe: h, breite: b). Inserting or
            // reordering a parameter here would otherwise shift every positional call to the wrong
            // property without a compile error whenever the types line up, which for a single
            // shared type they always do. Arguments are stored as given, with no null or range
            // check.
            this.InvalidKey = invalidKey;
            // Adding a property means adding a parameter, an assignment here, a declaration, a
            // line in ToString, a clause in Equals and a term in GetHashCode. If the Equals clause
            // is left out but the hash term kept, two instances that differ only in that property
            // compare equal yet can hash differently, which breaks dictionaries and sets. If the
            // hash term is left out but the Equals clause kept, results stay correct and only
            // collisions increase. If a declaration lacks DataMember, ToJson silently drops that
            // property.
            this.ThermoTankVolumen = thermoTankVolumen;
            this.MaxBetriebsdruck = maxBetriebsdruck;
            // Hoehe, Breite and Tiefe are separate from the DachablaufEinbauhoehe,
            // DachablaufEinbaubreite and DachablaufEinbautiefe properties assigned further down.
            // Each has its own JSON key and its own clause in Equals, so a payload may fill one
            // set, both or neither, and nothing copies values between them.
            this.Hoehe = hoehe;
            this.Breite = breite;
            this.Tiefe = tiefe;
            this.TiltingDimension = tiltingDimension;
            // MindestVolumenstrom here and MinVolumenstrom further down are two different
            // properties with different JSON keys. A value arriving under one key never fills the
            // other, and two instances that hold the same datum under different ones of these
            // names are not equal.
            this.MindestVolumenstrom = mindestVolumenstrom;
            this.MaximalerEntnahmeVolumenstrom = maximalerEntnahmeVolumenstrom;
            this.AnzahlGeraete = anzahlGeraete;
            this.WaermetauscherAusfuehrung = waermetauscherAusfuehrung;
            // FettabscheiderNominalSize, NominalSize and Nennweite are three independent
            // properties. Which key a payload uses decides where the value lands, and Equals
            // compares each one only against its namesake on the other instance.
            this.FettabscheiderNominalSize = fettabscheiderNominalSize;
            this.FettabscheiderSchlammfangInhalt = fettabscheiderSchlammfangInhalt;
            this.FettabscheiderFettspeicherInhalt = fettabscheiderFettspeicherInhalt;
            // FettabscheiderSchlammfangInhalt, FettabscheiderFettspeicherInhalt and
            // FettabscheiderGesamtInhalt are stored independently. Nothing here derives the third
            // from the first two or checks that they agree, so all three must be supplied
            // separately when needed.
            this.FettabscheiderGesamtInhalt = fettabscheiderGesamtInhalt;
            this.Aufstellort = aufstellort;
            this.Material = material;
            // The Dachablauf-prefixed properties start here and run as a block. NominalSize and
            // Nenndruck sit inside the block but carry no prefix, and neither do their JSON keys.
            // Code that groups properties by prefix must not assume those two belong with the
            // Dachablauf values, even though they sit among them in every list in this class.
            this.DachablaufAusfuehrung = dachablaufAusfuehrung;
            this.DachablaufAbflussstutzenAusfuehrung = dachablaufAbflussstutzenAusfuehrung;
            this.DachablaufEntwaesserungsart = dachablaufEntwaesserungsart;
            this.DachablaufTypAblaeufe = dachablaufTypAblaeufe;
            this.DachablaufWaermedaemmungAblaeufe = dachablaufWaermedaemmungAblaeufe;
            this.DachablaufBegleitheizungAblaeufe = dachablaufBegleitheizungAblaeufe;
            this.DachablaufWerkstoffAblaufkoerper = dachablaufWerkstoffAblaufkoerper;
            this.DachablaufOberflaechenAblaeufe = dachablaufOberflaechenAblaeufe;
            this.DachablaufGeruchsverschluss = dachablaufGeruchsverschluss;
            this.DachablaufTemperaturklasse = dachablaufTemperaturklasse;
            this.DachablaufKomplettartikel = dachablaufKomplettartikel;
            this.DachablaufPotentialausgleich = dachablaufPotentialausgleich;
            this.DachablaufElektrischerAnschluss = dachablaufElektrischerAnschluss;
            // DachablaufBetriebsspannung, DachablaufMinBetriebsspannung and
            // DachablaufMaxBetriebsspannung are three unrelated slots. No ordering between minimum
            // and maximum is enforced here or in Validate, so a minimum above the maximum is
            // stored and serialized unchanged.
            this.DachablaufBetriebsspannung = dachablaufBetriebsspannung;
            this.DachablaufSpannungsart = dachablaufSpannungsart;
            this.DachablaufMinBetriebsspannung = dachablaufMinBetriebsspannung;
            this.DachablaufMaxBetriebsspannung = dachablaufMaxBetriebsspannung;
            this.DachablaufNennfrequenz = dachablaufNennfrequenz;
            this.DachablaufSchutzartElektrisch = dachablaufSchutzartElektrisch;
            this.DachablaufAnschlussAnGltGa = dachablaufAnschlussAnGltGa;
            // DachablaufFeuerwiderstandsklasseNachruestbar and DachablaufFeuerwiderstandsklasse
            // are set independently. Storing one neither requires nor clears the other.
            this.DachablaufFeuerwiderstandsklasseNachruestbar = dachablaufFeuerwiderstandsklasseNachruestbar;
            this.DachablaufFeuerwiderstandsklasse = dachablaufFeuerwiderstandsklasse;
            this.DachablaufBelastungsklasseAblaeufe = dachablaufBelastungsklasseAblaeufe;
            this.DachablaufBelastungsklasseEntwaesserungsrinnen = dachablaufBelastungsklasseEntwaesserungsrinnen;
            this.DachablaufTyp = dachablaufTyp;
            this.DachablaufNennweitensystem = dachablaufNennweitensystem;
            // NominalSize keeps this position between DachablaufNennweitensystem and
            // DachablaufNenndrucksystem in the ToString dump and in the hash order. Moving it in
            // one list but not the others does not change equality, but it does change hash values
            // for instances that have it set.
            this.NominalSize = nominalSize;
            this.DachablaufNenndrucksystem = dachablaufNenndrucksystem;
            this.Nenndruck = nenndruck;
            this.DachablaufEinbaubreite = dachablaufEinbaubreite;
            this.DachablaufEinbautiefe = dachablaufEinbautiefe;
            this.DachablaufEinbauhoehe = dachablaufEinbauhoehe;
            this.DachablaufSperrwasserhoehe = dachablaufSperrwasserhoehe;
            this.DachablaufMitSchallentkopplung = dachablaufMitSchallentkopplung;
            this.DachablaufBlaetterKiesfang = dachablaufBlaetterKiesfang;
            // Zetawert is a property in its own right, separate from the suffixed ZetawertUnknown
            // through ZetawertDENFS values assigned below. Equals compares it only with the other
            // instance's Zetawert, never with any suffixed one.
            this.Zetawert = zetawert;
            // EinsatzBereiche here and Einsatzbereich further down differ in case and in their
            // final letter, and they map to distinct JSON keys. JsonConvert writes both when both
            // are set, and each appears in its own place in the ToString dump.
            this.EinsatzBereiche = einsatzBereiche;
            this.Produktkennung = produktkennung;
            // The Rohr-prefixed block starts here. Innendurchmesser, Wärmeleitfähigkeit and
            // Dämmschichtdicke are interleaved without the prefix, and their JSON keys lack it
            // too.
            this.RohrWanddicke = rohrWanddicke;
            this.Innendurchmesser = innendurchmesser;
            this.RohrAussendurchmesser = rohrAussendurchmesser;
            this.RohrMinBiegeradius = rohrMinBiegeradius;
            this.RohrLieferform = rohrLieferform;
            this.RohrLieferlaenge = rohrLieferlaenge;
            this.RohrRohrrauhigkeitsbeiwert = rohrRohrrauhigkeitsbeiwert;
            // Wärmeleitfähigkeit, RohrIstVorgedämmt, RohrWärmeleitfähigkeitDämmung,
            // RohrDickeDämmung and Dämmschichtdicke use non-ASCII letters in both the C#
            // identifier and the DataMember name. The JSON keys therefore contain those letters,
            // so code that looks keys up by string must use identical characters, and the source
            // file must be saved in an encoding that preserves them.
            this.Wärmeleitfähigkeit = wärmeleitfähigkeit;
            // RohrIstVorgedämmt is stored independently of RohrWärmeleitfähigkeitDämmung and
            // RohrDickeDämmung. Setting it neither requires nor clears the other two, and no
            // combination is rejected.
            this.RohrIstVorgedämmt = rohrIstVorgedämmt;
            this.RohrWärmeleitfähigkeitDämmung = rohrWärmeleitfähigkeitDämmung;
            this.RohrDickeDämmung = rohrDickeDämmung;
            // Dämmschichtdicke and RohrDickeDämmung are separate properties with separate keys.
            // Nothing here copies or reconciles one into the other.
            this.Dämmschichtdicke = dämmschichtdicke;
            // From ZetawertUnknown through ZetawertDENFS, each suffix gets its own TechnicalDatum.
            // Their JSON keys match the C# names, except for the DEN group, whose keys gain an
            // underscore after DEN.
            this.ZetawertUnknown = zetawertUnknown;
            this.ZetawertW90 = zetawertW90;
            this.ZetawertW45 = zetawertW45;
            this.ZetawertK = zetawertK;
            this.ZetawertRED = zetawertRED;
            this.ZetawertTA = zetawertTA;
            this.ZetawertTD = zetawertTD;
            this.ZetawertTG = zetawertTG;
            this.ZetawertTVA = zetawertTVA;
            this.ZetawertTVD = zetawertTVD;
            this.ZetawertTVG = zetawertTVG;
            this.ZetawertSTV = zetawertSTV;
            this.ZetawertWS = zetawertWS;
            this.ZetawertWSA = zetawertWSA;
            this.ZetawertWSD = zetawertWSD;
            this.ZetawertDB = zetawertDB;
            this.ZetawertKO = zetawertKO;
            this.ZetawertSO = zetawertSO;
            this.ZetawertES = zetawertES;
            this.ZetawertFA = zetawertFA;
            this.ZetawertVA = zetawertVA;
            this.ZetawertRS = zetawertRS;
            this.ZetawertAS = zetawertAS;
            this.ZetawertVS = zetawertVS;
            this.ZetawertWSV = zetawertWSV;
            // ZetawertDENCTTA, ZetawertDENCTTD, ZetawertDENHTTA and ZetawertDENHTTD are written to
            // and read from JSON as ZetawertDEN_CTTA, ZetawertDEN_CTTD, ZetawertDEN_HTTA and
            // ZetawertDEN_HTTD. Searching a payload for the C# name will not find them.
            this.ZetawertDENCTTA = zetawertDENCTTA;
            this.ZetawertDENCTTD = zetawertDENCTTD;
            this.ZetawertDENHTTA = zetawertDENHTTA;
            this.ZetawertDENHTTD = zetawertDENHTTD;
            this.ZetawertBEL = zetawertBEL;
            this.ZetawertW70 = zetawertW70;
            this.ZetawertW30 = zetawertW30;
            this.ZetawertW15 = zetawertW15;
            // The same underscore rule applies to ZetawertDENFRST, ZetawertDENTT and
            // ZetawertDENFS: their JSON keys are ZetawertDEN_FRST, ZetawertDEN_TT and
            // ZetawertDEN_FS.
            this.ZetawertDENFRST = zetawertDENFRST;
            this.ZetawertDENTT = zetawertDENTT;
            this.ZetawertDENFS = zetawertDENFS;
            // Armaturentyp here and HeizungsArmaturentyp further down are independent properties.
            // A payload that fills one leaves the other at its default.
            this.Armaturentyp = armaturentyp;
            this.Gehaeusebauform = gehaeusebauform;
            this.FormstueckTyp = formstueckTyp;
            this.FormstueckWinkel = formstueckWinkel;
            this.Gehaeusewerkstoff = gehaeusewerkstoff;
            // KvsWert, the KvMin and KvMax pair, and the six HeatingKv values are all separate
            // properties. Nothing derives one from another, so each must be supplied under its own
            // key.
            this.KvsWert = kvsWert;
            this.Masse = masse;
            this.Nennweite = nennweite;
            this.MaxBetriebstemperatur = maxBetriebstemperatur;
            this.MaxDpGeraeuschgrenze = maxDpGeraeuschgrenze;
            this.Schallschutzklasse = schallschutzklasse;
            // The Verbraucher-prefixed values are stored as given. VerbraucherPMin has no
            // counterpart maximum in this class, and nothing compares it with the pressure
            // properties elsewhere.
            this.VerbraucherPMin = verbraucherPMin;
            this.VerbraucherVrWert = verbraucherVrWert;
            this.VerbraucherObererDurchfluss = verbraucherObererDurchfluss;
            this.VerbraucherDMB = verbraucherDMB;
            this.VerbraucherVerbruehschutz = verbraucherVerbruehschutz;
            // KvMin and KvMax are stored as a pair without any ordering check, here or in
            // Validate.
            this.KvMin = kvMin;
            this.KvMax = kvMax;
            this.HeizungsArmaturentyp = heizungsArmaturentyp;
            this.HeizungEinbausituation = heizungEinbausituation;
            this.ThermostatRegeldifferenz = thermostatRegeldifferenz;
            // HeatingKvMin, HeatingKvMax and their 1K and 2K variants are six independent slots.
            // Setting the plain pair does not fill the variants, and Equals compares all six
            // separately.
            this.HeatingKvMin = heatingKvMin;
            this.HeatingKvMax = heatingKvMax;
            this.HeatingKvMin1K = heatingKvMin1K;
            this.HeatingKvMax1K = heatingKvMax1K;
            this.HeatingKvMin2K = heatingKvMin2K;
            this.HeatingKvMax2K = heatingKvMax2K;
            // MinVolumenstrom and MaxVolumenstrom, like MinWirkdruck and MaxWirkdruck below them,
            // are not checked against each other. They are also unrelated to MindestVolumenstrom
            // and MaximalerEntnahmeVolumenstrom near the top.
            this.MinVolumenstrom = minVolumenstrom;
            this.MaxVolumenstrom = maxVolumenstrom;
            this.MinWirkdruck = minWirkdruck;
            this.MaxWirkdruck = maxWirkdruck;
            // Einsatzbreich is stored here, away from EinsatzBereiche. The two therefore appear
            // far apart in the ToString dump and enter the hash at different depths.
            this.Einsatzbereich = einsatzbereich;
            // Ansprechdruck, MinAnsprechdruck and MaxAnsprechdruck are three independent values.
            // The single value is not required to lie between the other two.
            this.Ansprechdruck = ansprechdruck;
            this.MinAnsprechdruck = minAnsprechdruck;
            this.MaxAnsprechdruck = maxAnsprechdruck;
            // HeizleistungWaermererzeuger and its minimum and maximum follow the same pattern as
            // the other min/max groups: stored as given, with no range relationship enforced.
            this.HeizleistungWaermererzeuger = heizleistungWaermererzeuger;
            this.MinHeizleistungWaermererzeuger = minHeizleistungWaermererzeuger;
            // Nothing runs after these assignments. A call that passes no arguments yields an
            // instance whose ToJson output is an empty JSON object and whose GetHashCode is the
            // seed 41.
            this.MaxHeizleistungWaermererzeuger = maxHeizleistungWaermererzeuger;
        }
        
        /// <summary>
        /// Gets or Sets InvalidKey
        /// </summary>
        [DataMember(Name="InvalidKey", EmitDefaultValue=false)]
        public TechnicalDatum InvalidKey { get; set; }

        /// <summary>
        /// Gets or Sets ThermoTankVolumen
        /// </summary>
        [DataMember(Name="ThermoTankVolumen", EmitDefaultValue=false)]
        public TechnicalDatum ThermoTankVolumen { get; set; }

        /// <summary>
        /// Gets or Sets MaxBetriebsdruck
        /// </summary>
        [DataMember(Name="MaxBetriebsdruck", EmitDefaultValue=false)]
        public TechnicalDatum MaxBetriebsdruck { get; set; }

        /// <summary>
        /// Gets or Sets Hoehe
        /// </summary>
        [DataMember(Name="Hoehe", EmitDefaultValue=false)]
        public TechnicalDatum Hoehe { get; set; }

        /// <summary>
        /// Gets or Sets Breite
        /// </summary>
        [DataMember(Name="Breite", EmitDefaultValue=false)]
        public TechnicalDatum Breite { get; set; }

        /// <summary>
        /// Gets or Sets Tiefe
        /// </summary>
        [DataMember(Name="Tiefe", EmitDefaultValue=false)]
        public TechnicalDatum Tiefe { get; set; }

        /// <summary>
        /// Gets or Sets TiltingDimension
        /// </summary>
        [DataMember(Name="TiltingDimension", EmitDefaultValue=false)]
        public TechnicalDatum TiltingDimension { get; set; }

        /// <summary>
        /// Gets or Sets MindestVolumenstrom
        /// </summary>
        [DataMember(Name="MindestVolumenstrom", EmitDefaultValue=false)]
        public TechnicalDatum MindestVolumenstrom { get; set; }

        /// <summary>
        /// Gets or Sets MaximalerEntnahmeVolumenstrom
        /// </summary>
        [DataMember(Name="MaximalerEntnahmeVolumenstrom", EmitDefaultValue=false)]
        public TechnicalDatum MaximalerEntnahmeVolumenstrom { get; set; }

        /// <summary>
        /// Gets or Sets AnzahlGeraete
        /// </summary>
        [DataMember(Name="AnzahlGeraete", EmitDefaultValue=false)]
        public TechnicalDatum AnzahlGeraete { get; set; }

        /// <summary>
        /// Gets or Sets WaermetauscherAusfuehrung
        /// </summary>
        [DataMember(Name="WaermetauscherAusfuehrung", EmitDefaultValue=false)]
        public TechnicalDatum WaermetauscherAusfuehrung { get; set; }

        /// <summary>
        /// Gets or Sets FettabscheiderNominalSize
        /// </summary>
        [DataMember(Name="FettabscheiderNominalSize", EmitDefaultValue=false)]
        public TechnicalDatum FettabscheiderNominalSize { get; set; }

        /// <summary>
        /// Gets or Sets FettabscheiderSchlammfangInhalt
        /// </summary>
        [DataMember(Name="FettabscheiderSchlammfangInhalt", EmitDefaultValue=false)]
        public TechnicalDatum FettabscheiderSchlammfangInhalt { get; set; }

        /// <summary>
        /// Gets or Sets FettabscheiderFettspeicherInhalt
        /// </summary>
        [DataMember(Name="FettabscheiderFettspeicherInhalt", EmitDefaultValue=false)]
        public TechnicalDatum FettabscheiderFettspeicherInhalt { get; set; }

        /// <summary>
        /// Gets or Sets FettabscheiderGesamtInhalt
        /// </summary>
        [DataMember(Name="FettabscheiderGesamtInhalt", EmitDefaultValue=false)]
        public TechnicalDatum FettabscheiderGesamtInhalt { get; set; }

        /// <summary>
        /// Gets or Sets Aufstellort
        /// </summary>
        [DataMember(Name="Aufstellort", EmitDefaultValue=false)]
        public TechnicalDatum Aufstellort { get; set; }

        /// <summary>
        /// Gets or Sets Material
        /// </summary>
        [DataMember(Name="Material", EmitDefaultValue=false)]
        public TechnicalDatum Material { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufAusfuehrung
        /// </summary>
        [DataMember(Name="DachablaufAusfuehrung", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufAusfuehrung { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufAbflussstutzenAusfuehrung
        /// </summary>
        [DataMember(Name="DachablaufAbflussstutzenAusfuehrung", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufAbflussstutzenAusfuehrung { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufEntwaesserungsart
        /// </summary>
        [DataMember(Name="DachablaufEntwaesserungsart", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufEntwaesserungsart { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufTypAblaeufe
        /// </summary>
        [DataMember(Name="DachablaufTypAblaeufe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufTypAblaeufe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufWaermedaemmungAblaeufe
        /// </summary>
        [DataMember(Name="DachablaufWaermedaemmungAblaeufe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufWaermedaemmungAblaeufe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufBegleitheizungAblaeufe
        /// </summary>
        [DataMember(Name="DachablaufBegleitheizungAblaeufe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufBegleitheizungAblaeufe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufWerkstoffAblaufkoerper
        /// </summary>
        [DataMember(Name="DachablaufWerkstoffAblaufkoerper", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufWerkstoffAblaufkoerper { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufOberflaechenAblaeufe
        /// </summary>
        [DataMember(Name="DachablaufOberflaechenAblaeufe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufOberflaechenAblaeufe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufGeruchsverschluss
        /// </summary>
        [DataMember(Name="DachablaufGeruchsverschluss", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufGeruchsverschluss { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufTemperaturklasse
        /// </summary>
        [DataMember(Name="DachablaufTemperaturklasse", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufTemperaturklasse { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufKomplettartikel
        /// </summary>
        [DataMember(Name="DachablaufKomplettartikel", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufKomplettartikel { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufPotentialausgleich
        /// </summary>
        [DataMember(Name="DachablaufPotentialausgleich", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufPotentialausgleich { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufElektrischerAnschluss
        /// </summary>
        [DataMember(Name="DachablaufElektrischerAnschluss", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufElektrischerAnschluss { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufBetriebsspannung
        /// </summary>
        [DataMember(Name="DachablaufBetriebsspannung", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufBetriebsspannung { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufSpannungsart
        /// </summary>
        [DataMember(Name="DachablaufSpannungsart", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufSpannungsart { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufMinBetriebsspannung
        /// </summary>
        [DataMember(Name="DachablaufMinBetriebsspannung", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufMinBetriebsspannung { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufMaxBetriebsspannung
        /// </summary>
        [DataMember(Name="DachablaufMaxBetriebsspannung", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufMaxBetriebsspannung { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufNennfrequenz
        /// </summary>
        [DataMember(Name="DachablaufNennfrequenz", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufNennfrequenz { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufSchutzartElektrisch
        /// </summary>
        [DataMember(Name="DachablaufSchutzartElektrisch", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufSchutzartElektrisch { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufAnschlussAnGltGa
        /// </summary>
        [DataMember(Name="DachablaufAnschlussAnGltGa", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufAnschlussAnGltGa { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufFeuerwiderstandsklasseNachruestbar
        /// </summary>
        [DataMember(Name="DachablaufFeuerwiderstandsklasseNachruestbar", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufFeuerwiderstandsklasseNachruestbar { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufFeuerwiderstandsklasse
        /// </summary>
        [DataMember(Name="DachablaufFeuerwiderstandsklasse", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufFeuerwiderstandsklasse { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufBelastungsklasseAblaeufe
        /// </summary>
        [DataMember(Name="DachablaufBelastungsklasseAblaeufe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufBelastungsklasseAblaeufe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufBelastungsklasseEntwaesserungsrinnen
        /// </summary>
        [DataMember(Name="DachablaufBelastungsklasseEntwaesserungsrinnen", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufBelastungsklasseEntwaesserungsrinnen { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufTyp
        /// </summary>
        [DataMember(Name="DachablaufTyp", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufTyp { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufNennweitensystem
        /// </summary>
        [DataMember(Name="DachablaufNennweitensystem", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufNennweitensystem { get; set; }

        /// <summary>
        /// Gets or Sets NominalSize
        /// </summary>
        [DataMember(Name="NominalSize", EmitDefaultValue=false)]
        public TechnicalDatum NominalSize { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufNenndrucksystem
        /// </summary>
        [DataMember(Name="DachablaufNenndrucksystem", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufNenndrucksystem { get; set; }

        /// <summary>
        /// Gets or Sets Nenndruck
        /// </summary>
        [DataMember(Name="Nenndruck", EmitDefaultValue=false)]
        public TechnicalDatum Nenndruck { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufEinbaubreite
        /// </summary>
        [DataMember(Name="DachablaufEinbaubreite", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufEinbaubreite { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufEinbautiefe
        /// </summary>
        [DataMember(Name="DachablaufEinbautiefe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufEinbautiefe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufEinbauhoehe
        /// </summary>
        [DataMember(Name="DachablaufEinbauhoehe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufEinbauhoehe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufSperrwasserhoehe
        /// </summary>
        [DataMember(Name="DachablaufSperrwasserhoehe", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufSperrwasserhoehe { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufMitSchallentkopplung
        /// </summary>
        [DataMember(Name="DachablaufMitSchallentkopplung", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufMitSchallentkopplung { get; set; }

        /// <summary>
        /// Gets or Sets DachablaufBlaetterKiesfang
        /// </summary>
        [DataMember(Name="DachablaufBlaetterKiesfang", EmitDefaultValue=false)]
        public TechnicalDatum DachablaufBlaetterKiesfang { get; set; }

        /// <summary>
        /// Gets or Sets Zetawert
        /// </summary>
        [DataMember(Name="Zetawert", EmitDefaultValue=false)]
        public TechnicalDatum Zetawert { get; set; }

        /// <summary>
        /// Gets or Sets EinsatzBereiche
        /// </summary>
        [DataMember(Name="EinsatzBereiche", EmitDefaultValue=false)]
        public TechnicalDatum EinsatzBereiche { get; set; }

        /// <summary>
        /// Gets or Sets Produktkennung
        /// </summary>
        [DataMember(Name="Produktkennung", EmitDefaultValue=false)]
        public TechnicalDatum Produktkennung { get; set; }

        /// <summary>
        /// Gets or Sets RohrWanddicke
        /// </summary>
        [DataMember(Name="RohrWanddicke", EmitDefaultValue=false)]
        public TechnicalDatum RohrWanddicke { get; set; }

        /// <summary>
        /// Gets or Sets Innendurchmesser
        /// </summary>
        [DataMember(Name="Innendurchmesser", EmitDefaultValue=false)]
        public TechnicalDatum Innendurchmesser { get; set; }

        /// <summary>
        /// Gets or Sets RohrAussendurchmesser
        /// </summary>
        [DataMember(Name="RohrAussendurchmesser", EmitDefaultValue=false)]
        public TechnicalDatum RohrAussendurchmesser { get; set; }

        /// <summary>
        /// Gets or Sets RohrMinBiegeradius
        /// </summary>
        [DataMember(Name="RohrMinBiegeradius", EmitDefaultValue=false)]
        public TechnicalDatum RohrMinBiegeradius { get; set; }

        /// <summary>
        /// Gets or Sets RohrLieferform
        /// </summary>
        [DataMember(Name="RohrLieferform", EmitDefaultValue=false)]
        public TechnicalDatum RohrLieferform { get; set; }

        /// <summary>
        /// Gets or Sets RohrLieferlaenge
        /// </summary>
        [DataMember(Name="RohrLieferlaenge", EmitDefaultValue=false)]
        public TechnicalDatum RohrLieferlaenge { get; set; }

        /// <summary>
        /// Gets or Sets RohrRohrrauhigkeitsbeiwert
        /// </summary>
        [DataMember(Name="RohrRohrrauhigkeitsbeiwert", EmitDefaultValue=false)]
        public TechnicalDatum RohrRohrrauhigkeitsbeiwert { get; set; }

        /// <summary>
        /// Gets or Sets Wärmeleitfähigkeit
        /// </summary>
        [DataMember(Name="Wärmeleitfähigkeit", EmitDefaultValue=false)]
        public TechnicalDatum Wärmeleitfähigkeit { get; set; }

        /// <summary>
        /// Gets or Sets RohrIstVorgedämmt
        /// </summary>
        [DataMember(Name="RohrIstVorgedämmt", EmitDefaultValue=false)]
        public TechnicalDatum RohrIstVorgedämmt { get; set; }

        /// <summary>
        /// Gets or Sets RohrWärmeleitfähigkeitDämmung
        /// </summary>
        [DataMember(Name="RohrWärmeleitfähigkeitDämmung", EmitDefaultValue=false)]
        public TechnicalDatum RohrWärmeleitfähigkeitDämmung { get; set; }

        /// <summary>
        /// Gets or Sets RohrDickeDämmung
        /// </summary>
        [DataMember(Name="RohrDickeDämmung", EmitDefaultValue=false)]
        public TechnicalDatum RohrDickeDämmung { get; set; }

        /// <summary>
        /// Gets or Sets Dämmschichtdicke
        /// </summary>
        [DataMember(Name="Dämmschichtdicke", EmitDefaultValue=false)]
        public TechnicalDatum Dämmschichtdicke { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertUnknown
        /// </summary>
        [DataMember(Name="ZetawertUnknown", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertUnknown { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertW90
        /// </summary>
        [DataMember(Name="ZetawertW90", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertW90 { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertW45
        /// </summary>
        [DataMember(Name="ZetawertW45", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertW45 { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertK
        /// </summary>
        [DataMember(Name="ZetawertK", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertK { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertRED
        /// </summary>
        [DataMember(Name="ZetawertRED", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertRED { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertTA
        /// </summary>
        [DataMember(Name="ZetawertTA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertTA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertTD
        /// </summary>
        [DataMember(Name="ZetawertTD", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertTD { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertTG
        /// </summary>
        [DataMember(Name="ZetawertTG", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertTG { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertTVA
        /// </summary>
        [DataMember(Name="ZetawertTVA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertTVA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertTVD
        /// </summary>
        [DataMember(Name="ZetawertTVD", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertTVD { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertTVG
        /// </summary>
        [DataMember(Name="ZetawertTVG", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertTVG { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertSTV
        /// </summary>
        [DataMember(Name="ZetawertSTV", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertSTV { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertWS
        /// </summary>
        [DataMember(Name="ZetawertWS", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertWS { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertWSA
        /// </summary>
        [DataMember(Name="ZetawertWSA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertWSA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertWSD
        /// </summary>
        [DataMember(Name="ZetawertWSD", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertWSD { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDB
        /// </summary>
        [DataMember(Name="ZetawertDB", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDB { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertKO
        /// </summary>
        [DataMember(Name="ZetawertKO", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertKO { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertSO
        /// </summary>
        [DataMember(Name="ZetawertSO", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertSO { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertES
        /// </summary>
        [DataMember(Name="ZetawertES", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertES { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertFA
        /// </summary>
        [DataMember(Name="ZetawertFA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertFA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertVA
        /// </summary>
        [DataMember(Name="ZetawertVA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertVA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertRS
        /// </summary>
        [DataMember(Name="ZetawertRS", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertRS { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertAS
        /// </summary>
        [DataMember(Name="ZetawertAS", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertAS { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertVS
        /// </summary>
        [DataMember(Name="ZetawertVS", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertVS { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertWSV
        /// </summary>
        [DataMember(Name="ZetawertWSV", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertWSV { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENCTTA
        /// </summary>
        [DataMember(Name="ZetawertDEN_CTTA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENCTTA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENCTTD
        /// </summary>
        [DataMember(Name="ZetawertDEN_CTTD", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENCTTD { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENHTTA
        /// </summary>
        [DataMember(Name="ZetawertDEN_HTTA", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENHTTA { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENHTTD
        /// </summary>
        [DataMember(Name="ZetawertDEN_HTTD", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENHTTD { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertBEL
        /// </summary>
        [DataMember(Name="ZetawertBEL", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertBEL { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertW70
        /// </summary>
        [DataMember(Name="ZetawertW70", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertW70 { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertW30
        /// </summary>
        [DataMember(Name="ZetawertW30", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertW30 { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertW15
        /// </summary>
        [DataMember(Name="ZetawertW15", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertW15 { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENFRST
        /// </summary>
        [DataMember(Name="ZetawertDEN_FRST", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENFRST { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENTT
        /// </summary>
        [DataMember(Name="ZetawertDEN_TT", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENTT { get; set; }

        /// <summary>
        /// Gets or Sets ZetawertDENFS
        /// </summary>
        [DataMember(Name="ZetawertDEN_FS", EmitDefaultValue=false)]
        public TechnicalDatum ZetawertDENFS { get; set; }

        /// <summary>
        /// Gets or Sets Armaturentyp
        /// </summary>
        [DataMember(Name="Armaturentyp", EmitDefaultValue=false)]
        public TechnicalDatum Armaturentyp { get; set; }

        /// <summary>
        /// Gets or Sets Gehaeusebauform
        /// </summary>
        [DataMember(Name="Gehaeusebauform", EmitDefaultValue=false)]
        public TechnicalDatum Gehaeusebauform { get; set; }

        /// <summary>
        /// Gets or Sets FormstueckTyp
        /// </summary>
        [DataMember(Name="FormstueckTyp", EmitDefaultValue=false)]
        public TechnicalDatum FormstueckTyp { get; set; }

        /// <summary>
        /// Gets or Sets FormstueckWinkel
        /// </summary>
        [DataMember(Name="FormstueckWinkel", EmitDefaultValue=false)]
        public TechnicalDatum FormstueckWinkel { get; set; }

        /// <summary>
        /// Gets or Sets Gehaeusewerkstoff
        /// </summary>
        [DataMember(Name="Gehaeusewerkstoff", EmitDefaultValue=false)]
        public TechnicalDatum Gehaeusewerkstoff { get; set; }

        /// <summary>
        /// Gets or Sets KvsWert
        /// </summary>
        [DataMember(Name="KvsWert", EmitDefaultValue=false)]
        public TechnicalDatum KvsWert { get; set; }

        /// <summary>
        /// Gets or Sets Masse
        /// </summary>
        [DataMember(Name="Masse", EmitDefaultValue=false)]
        public TechnicalDatum Masse { get; set; }

        /// <summary>
        /// Gets or Sets Nennweite
        /// </summary>
        [DataMember(Name="Nennweite", EmitDefaultValue=false)]
        public TechnicalDatum Nennweite { get; set; }

        /// <summary>
        /// Gets or Sets MaxBetriebstemperatur
        /// </summary>
        [DataMember(Name="MaxBetriebstemperatur", EmitDefaultValue=false)]
        public TechnicalDatum MaxBetriebstemperatur { get; set; }

        /// <summary>
        /// Gets or Sets MaxDpGeraeuschgrenze
        /// </summary>
        [DataMember(Name="MaxDpGeraeuschgrenze", EmitDefaultValue=false)]
        public TechnicalDatum MaxDpGeraeuschgrenze { get; set; }

        /// <summary>
        /// Gets or Sets Schallschutzklasse
        /// </summary>
        [DataMember(Name="Schallschutzklasse", EmitDefaultValue=false)]
        public TechnicalDatum Schallschutzklasse { get; set; }

        /// <summary>
        /// Gets or Sets VerbraucherPMin
        /// </summary>
        [DataMember(Name="VerbraucherPMin", EmitDefaultValue=false)]
        public TechnicalDatum VerbraucherPMin { get; set; }

        /// <summary>
        /// Gets or Sets VerbraucherVrWert
        /// </summary>
        [DataMember(Name="VerbraucherVrWert", EmitDefaultValue=false)]
        public TechnicalDatum VerbraucherVrWert { get; set; }

        /// <summary>
        /// Gets or Sets VerbraucherObererDurchfluss
        /// </summary>
        [DataMember(Name="VerbraucherObererDurchfluss", EmitDefaultValue=false)]
        public TechnicalDatum VerbraucherObererDurchfluss { get; set; }

        /// <summary>
        /// Gets or Sets VerbraucherDMB
        /// </summary>
        [DataMember(Name="VerbraucherDMB", EmitDefaultValue=false)]
        public TechnicalDatum VerbraucherDMB { get; set; }

        /// <summary>
        /// Gets or Sets VerbraucherVerbruehschutz
        /// </summary>
        [DataMember(Name="VerbraucherVerbruehschutz", EmitDefaultValue=false)]
        public TechnicalDatum VerbraucherVerbruehschutz { get; set; }

        /// <summary>
        /// Gets or Sets KvMin
        /// </summary>
        [DataMember(Name="KvMin", EmitDefaultValue=false)]
        public TechnicalDatum KvMin { get; set; }

        /// <summary>
        /// Gets or Sets KvMax
        /// </summary>
        [DataMember(Name="KvMax", EmitDefaultValue=false)]
        public TechnicalDatum KvMax { get; set; }

        /// <summary>
        /// Gets or Sets HeizungsArmaturentyp
        /// </summary>
        [DataMember(Name="HeizungsArmaturentyp", EmitDefaultValue=false)]
        public TechnicalDatum HeizungsArmaturentyp { get; set; }

        /// <summary>
        /// Gets or Sets HeizungEinbausituation
        /// </summary>
        [DataMember(Name="HeizungEinbausituation", EmitDefaultValue=false)]
        public TechnicalDatum HeizungEinbausituation { get; set; }

        /// <summary>
        /// Gets or Sets ThermostatRegeldifferenz
        /// </summary>
        [DataMember(Name="ThermostatRegeldifferenz", EmitDefaultValue=false)]
        public TechnicalDatum ThermostatRegeldifferenz { get; set; }

        /// <summary>
        /// Gets or Sets HeatingKvMin
        /// </summary>
        [DataMember(Name="HeatingKvMin", EmitDefaultValue=false)]
        public TechnicalDatum HeatingKvMin { get; set; }

        /// <summary>
        /// Gets or Sets HeatingKvMax
        /// </summary>
        [DataMember(Name="HeatingKvMax", EmitDefaultValue=false)]
        public TechnicalDatum HeatingKvMax { get; set; }

        /// <summary>
        /// Gets or Sets HeatingKvMin1K
        /// </summary>
        [DataMember(Name="HeatingKvMin1K", EmitDefaultValue=false)]
        public TechnicalDatum HeatingKvMin1K { get; set; }

        /// <summary>
        /// Gets or Sets HeatingKvMax1K
        /// </summary>
        [DataMember(Name="HeatingKvMax1K", EmitDefaultValue=false)]
        public TechnicalDatum HeatingKvMax1K { get; set; }

        /// <summary>
        /// Gets or Sets HeatingKvMin2K
        /// </summary>
        [DataMember(Name="HeatingKvMin2K", EmitDefaultValue=false)]
        public TechnicalDatum HeatingKvMin2K { get; set; }

        /// <summary>
        /// Gets or Sets HeatingKvMax2K
        /// </summary>
        [DataMember(Name="HeatingKvMax2K", EmitDefaultValue=false)]
        public TechnicalDatum HeatingKvMax2K { get; set; }

        /// <summary>
        /// Gets or Sets MinVolumenstrom
        /// </summary>
        [DataMember(Name="MinVolumenstrom", EmitDefaultValue=false)]
        public TechnicalDatum MinVolumenstrom { get; set; }

        /// <summary>
        /// Gets or Sets MaxVolumenstrom
        /// </summary>
        [DataMember(Name="MaxVolumenstrom", EmitDefaultValue=false)]
        public TechnicalDatum MaxVolumenstrom { get; set; }

        /// <summary>
        /// Gets or Sets MinWirkdruck
        /// </summary>
        [DataMember(Name="MinWirkdruck", EmitDefaultValue=false)]
        public TechnicalDatum MinWirkdruck { get; set; }

        /// <summary>
        /// Gets or Sets MaxWirkdruck
        /// </summary>
        [DataMember(Name="MaxWirkdruck", EmitDefaultValue=false)]
        public TechnicalDatum MaxWirkdruck { get; set; }

        /// <summary>
        /// Gets or Sets Einsatzbereich
        /// </summary>
        [DataMember(Name="Einsatzbereich", EmitDefaultValue=false)]
        public TechnicalDatum Einsatzbereich { get; set; }

        /// <summary>
        /// Gets or Sets Ansprechdruck
        /// </summary>
        [DataMember(Name="Ansprechdruck", EmitDefaultValue=false)]
        public TechnicalDatum Ansprechdruck { get; set; }

        /// <summary>
        /// Gets or Sets MinAnsprechdruck
        /// </summary>
        [DataMember(Name="MinAnsprechdruck", EmitDefaultValue=false)]
        public TechnicalDatum MinAnsprechdruck { get; set; }

        /// <summary>
        /// Gets or Sets MaxAnsprechdruck
        /// </summary>
        [DataMember(Name="MaxAnsprechdruck", EmitDefaultValue=false)]
        public TechnicalDatum MaxAnsprechdruck { get; set; }

        /// <summary>
        /// Gets or Sets HeizleistungWaermererzeuger
        /// </summary>
        [DataMember(Name="HeizleistungWaermererzeuger", EmitDefaultValue=false)]
        public TechnicalDatum HeizleistungWaermererzeuger { get; set; }

        /// <summary>
        /// Gets or Sets MinHeizleistungWaermererzeuger
        /// </summary>
        [DataMember(Name="MinHeizleistungWaermererzeuger", EmitDefaultValue=false)]
        public TechnicalDatum MinHeizleistungWaermererzeuger { get; set; }

        /// <summary>
        /// Gets or Sets MaxHeizleistungWaermererzeuger
        /// </summary>
        [DataMember(Name="MaxHeizleistungWaermererzeuger", EmitDefaultValue=false)]
        public TechnicalDatum MaxHeizleistungWaermererzeuger { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, human-readable listing of every property in declaration order.
            // The listing is not JSON and nothing in this class parses it back; ToJson gives the
            // structured form. One builder is allocated per call and every property is visited
            // each time, so calling this on a hot logging path costs a full walk.
            var sb = new StringBuilder();
            // The header and the closing brace use a literal newline character rather than
            // Environment.NewLine, so the output has the same line endings on every platform.
            sb.Append("class TechnicalDataItems {\n");
            // StringBuilder.Append(object) appends the argument's ToString() result, and nothing
            // when the argument is null. An unset InvalidKey therefore prints as two spaces, the
            // label, a colon and a space, followed directly by the newline. How a set value looks
            // depends entirely on TechnicalDatum.ToString, including whether it spans several
            // lines.
            sb.Append("  InvalidKey: ").Append(InvalidKey).Append("\n");
            sb.Append("  ThermoTankVolumen: ").Append(ThermoTankVolumen).Append("\n");
            // Labels are hand-written string literals, not nameof expressions. Renaming a property
            // does not update its label here, so the label would then disagree with both the
            // property and its DataMember name.
            sb.Append("  MaxBetriebsdruck: ").Append(MaxBetriebsdruck).Append("\n");
            sb.Append("  Hoehe: ").Append(Hoehe).Append("\n");
            sb.Append("  Breite: ").Append(Breite).Append("\n");
            sb.Append("  Tiefe: ").Append(Tiefe).Append("\n");
            sb.Append("  TiltingDimension: ").Append(TiltingDimension).Append("\n");
            sb.Append("  MindestVolumenstrom: ").Append(MindestVolumenstrom).Append("\n");
            sb.Append("  MaximalerEntnahmeVolumenstrom: ").Append(MaximalerEntnahmeVolumenstrom).Append("\n");
            sb.Append("  AnzahlGeraete: ").Append(AnzahlGeraete).Append("\n");
            sb.Append("  WaermetauscherAusfuehrung: ").Append(WaermetauscherAusfuehrung).Append("\n");
            sb.Append("  FettabscheiderNominalSize: ").Append(FettabscheiderNominalSize).Append("\n");
            sb.Append("  FettabscheiderSchlammfangInhalt: ").Append(FettabscheiderSchlammfangInhalt).Append("\n");
            sb.Append("  FettabscheiderFettspeicherInhalt: ").Append(FettabscheiderFettspeicherInhalt).Append("\n");
            sb.Append("  FettabscheiderGesamtInhalt: ").Append(FettabscheiderGesamtInhalt).Append("\n");
            sb.Append("  Aufstellort: ").Append(Aufstellort).Append("\n");
            sb.Append("  Material: ").Append(Material).Append("\n");
            // The Dachablauf lines follow in the same order as the properties, including the
            // unprefixed NominalSize and Nenndruck in their middle. The dump therefore lines up
            // with the constructor and hash order when the outputs of two versions of an object
            // are compared by eye.
            sb.Append("  DachablaufAusfuehrung: ").Append(DachablaufAusfuehrung).Append("\n");
            sb.Append("  DachablaufAbflussstutzenAusfuehrung: ").Append(DachablaufAbflussstutzenAusfuehrung).Append("\n");
            sb.Append("  DachablaufEntwaesserungsart: ").Append(DachablaufEntwaesserungsart).Append("\n");
            sb.Append("  DachablaufTypAblaeufe: ").Append(DachablaufTypAblaeufe).Append("\n");
            sb.Append("  DachablaufWaermedaemmungAblaeufe: ").Append(DachablaufWaermedaemmungAblaeufe).Append("\n");
            sb.Append("  DachablaufBegleitheizungAblaeufe: ").Append(DachablaufBegleitheizungAblaeufe).Append("\n");
            sb.Append("  DachablaufWerkstoffAblaufkoerper: ").Append(DachablaufWerkstoffAblaufkoerper).Append("\n");
            sb.Append("  DachablaufOberflaechenAblaeufe: ").Append(DachablaufOberflaechenAblaeufe).Append("\n");
            sb.Append("  DachablaufGeruchsverschluss: ").Append(DachablaufGeruchsverschluss).Append("\n");
            sb.Append("  DachablaufTemperaturklasse: ").Append(DachablaufTemperaturklasse).Append("\n");
            sb.Append("  DachablaufKomplettartikel: ").Append(DachablaufKomplettartikel).Append("\n");
            sb.Append("  DachablaufPotentialausgleich: ").Append(DachablaufPotentialausgleich).Append("\n");
            sb.Append("  DachablaufElektrischerAnschluss: ").Append(DachablaufElektrischerAnschluss).Append("\n");
            sb.Append("  DachablaufBetriebsspannung: ").Append(DachablaufBetriebsspannung).Append("\n");
            sb.Append("  DachablaufSpannungsart: ").Append(DachablaufSpannungsart).Append("\n");
            sb.Append("  DachablaufMinBetriebsspannung: ").Append(DachablaufMinBetriebsspannung).Append("\n");
            sb.Append("  DachablaufMaxBetriebsspannung: ").Append(DachablaufMaxBetriebsspannung).Append("\n");
            sb.Append("  DachablaufNennfrequenz: ").Append(DachablaufNennfrequenz).Append("\n");
            sb.Append("  DachablaufSchutzartElektrisch: ").Append(DachablaufSchutzartElektrisch).Append("\n");
            sb.Append("  DachablaufAnschlussAnGltGa: ").Append(DachablaufAnschlussAnGltGa).Append("\n");
            sb.Append("  DachablaufFeuerwiderstandsklasseNachruestbar: ").Append(DachablaufFeuerwiderstandsklasseNachruestbar).Append("\n");
            sb.Append("  DachablaufFeuerwiderstandsklasse: ").Append(DachablaufFeuerwiderstandsklasse).Append("\n");
            sb.Append("  DachablaufBelastungsklasseAblaeufe: ").Append(DachablaufBelastungsklasseAblaeufe).Append("\n");
            sb.Append("  DachablaufBelastungsklasseEntwaesserungsrinnen: ").Append(DachablaufBelastungsklasseEntwaesserungsrinnen).Append("\n");
            sb.Append("  DachablaufTyp: ").Append(DachablaufTyp).Append("\n");
            sb.Append("  DachablaufNennweitensystem: ").Append(DachablaufNennweitensystem).Append("\n");
            // NominalSize is printed between the two Dachablauf system entries, matching its
            // declaration position, and not next to Nennweite or FettabscheiderNominalSize.
            sb.Append("  NominalSize: ").Append(NominalSize).Append("\n");
            sb.Append("  DachablaufNenndrucksystem: ").Append(DachablaufNenndrucksystem).Append("\n");
            sb.Append("  Nenndruck: ").Append(Nenndruck).Append("\n");
            sb.Append("  DachablaufEinbaubreite: ").Append(DachablaufEinbaubreite).Append("\n");
            sb.Append("  DachablaufEinbautiefe: ").Append(DachablaufEinbautiefe).Append("\n");
            sb.Append("  DachablaufEinbauhoehe: ").Append(DachablaufEinbauhoehe).Append("\n");
            sb.Append("  DachablaufSperrwasserhoehe: ").Append(DachablaufSperrwasserhoehe).Append("\n");
            sb.Append("  DachablaufMitSchallentkopplung: ").Append(DachablaufMitSchallentkopplung).Append("\n");
            sb.Append("  DachablaufBlaetterKiesfang: ").Append(DachablaufBlaetterKiesfang).Append("\n");
            sb.Append("  Zetawert: ").Append(Zetawert).Append("\n");
            sb.Append("  EinsatzBereiche: ").Append(EinsatzBereiche).Append("\n");
            sb.Append("  Produktkennung: ").Append(Produktkennung).Append("\n");
            sb.Append("  RohrWanddicke: ").Append(RohrWanddicke).Append("\n");
            sb.Append("  Innendurchmesser: ").Append(Innendurchmesser).Append("\n");
            sb.Append("  RohrAussendurchmesser: ").Append(RohrAussendurchmesser).Append("\n");
            sb.Append("  RohrMinBiegeradius: ").Append(RohrMinBiegeradius).Append("\n");
            sb.Append("  RohrLieferform: ").Append(RohrLieferform).Append("\n");
            sb.Append("  RohrLieferlaenge: ").Append(RohrLieferlaenge).Append("\n");
            sb.Append("  RohrRohrrauhigkeitsbeiwert: ").Append(RohrRohrrauhigkeitsbeiwert).Append("\n");
            // These labels contain the same non-ASCII letters as the property names. Logs written
            // in an encoding that cannot represent them will show replacement characters here.
            sb.Append("  Wärmeleitfähigkeit: ").Append(Wärmeleitfähigkeit).Append("\n");
            sb.Append("  RohrIstVorgedämmt: ").Append(RohrIstVorgedämmt).Append("\n");
            sb.Append("  RohrWärmeleitfähigkeitDämmung: ").Append(RohrWärmeleitfähigkeitDämmung).Append("\n");
            sb.Append("  RohrDickeDämmung: ").Append(RohrDickeDämmung).Append("\n");
            sb.Append("  Dämmschichtdicke: ").Append(Dämmschichtdicke).Append("\n");
            // The Zetawert suffixes are printed one per line. An instance that sets only a few of
            // them still produces a line for every suffix, with nothing after the colon for the
            // unset ones.
            sb.Append("  ZetawertUnknown: ").Append(ZetawertUnknown).Append("\n");
            sb.Append("  ZetawertW90: ").Append(ZetawertW90).Append("\n");
            sb.Append("  ZetawertW45: ").Append(ZetawertW45).Append("\n");
            sb.Append("  ZetawertK: ").Append(ZetawertK).Append("\n");
            sb.Append("  ZetawertRED: ").Append(ZetawertRED).Append("\n");
            sb.Append("  ZetawertTA: ").Append(ZetawertTA).Append("\n");
            sb.Append("  ZetawertTD: ").Append(ZetawertTD).Append("\n");
            sb.Append("  ZetawertTG: ").Append(ZetawertTG).Append("\n");
            sb.Append("  ZetawertTVA: ").Append(ZetawertTVA).Append("\n");
            sb.Append("  ZetawertTVD: ").Append(ZetawertTVD).Append("\n");
            sb.Append("  ZetawertTVG: ").Append(ZetawertTVG).Append("\n");
            sb.Append("  ZetawertSTV: ").Append(ZetawertSTV).Append("\n");
            sb.Append("  ZetawertWS: ").Append(ZetawertWS).Append("\n");
            sb.Append("  ZetawertWSA: ").Append(ZetawertWSA).Append("\n");
            sb.Append("  ZetawertWSD: ").Append(ZetawertWSD).Append("\n");
            sb.Append("  ZetawertDB: ").Append(ZetawertDB).Append("\n");
            sb.Append("  ZetawertKO: ").Append(ZetawertKO).Append("\n");
            sb.Append("  ZetawertSO: ").Append(ZetawertSO).Append("\n");
            sb.Append("  ZetawertES: ").Append(ZetawertES).Append("\n");
            sb.Append("  ZetawertFA: ").Append(ZetawertFA).Append("\n");
            sb.Append("  ZetawertVA: ").Append(ZetawertVA).Append("\n");
            sb.Append("  ZetawertRS: ").Append(ZetawertRS).Append("\n");
            sb.Append("  ZetawertAS: ").Append(ZetawertAS).Append("\n");
            sb.Append("  ZetawertVS: ").Append(ZetawertVS).Append("\n");
            sb.Append("  ZetawertWSV: ").Append(ZetawertWSV).Append("\n");
            // Labels here use the C# names such as ZetawertDENCTTA, while ToJson writes
            // ZetawertDEN_CTTA. Matching a ToString dump against a JSON payload therefore needs
            // that mapping.
            sb.Append("  ZetawertDENCTTA: ").Append(ZetawertDENCTTA).Append("\n");
            sb.Append("  ZetawertDENCTTD: ").Append(ZetawertDENCTTD).Append("\n");
            sb.Append("  ZetawertDENHTTA: ").Append(ZetawertDENHTTA).Append("\n");
            sb.Append("  ZetawertDENHTTD: ").Append(ZetawertDENHTTD).Append("\n");
            sb.Append("  ZetawertBEL: ").Append(ZetawertBEL).Append("\n");
            sb.Append("  ZetawertW70: ").Append(ZetawertW70).Append("\n");
            sb.Append("  ZetawertW30: ").Append(ZetawertW30).Append("\n");
            sb.Append("  ZetawertW15: ").Append(ZetawertW15).Append("\n");
            // The same label-versus-key difference holds for ZetawertDENFRST, ZetawertDENTT and
            // ZetawertDENFS, whose JSON keys carry an underscore after DEN.
            sb.Append("  ZetawertDENFRST: ").Append(ZetawertDENFRST).Append("\n");
            sb.Append("  ZetawertDENTT: ").Append(ZetawertDENTT).Append("\n");
            sb.Append("  ZetawertDENFS: ").Append(ZetawertDENFS).Append("\n");
            sb.Append("  Armaturentyp: ").Append(Armaturentyp).Append("\n");
            sb.Append("  Gehaeusebauform: ").Append(Gehaeusebauform).Append("\n");
            sb.Append("  FormstueckTyp: ").Append(FormstueckTyp).Append("\n");
            sb.Append("  FormstueckWinkel: ").Append(FormstueckWinkel).Append("\n");
            sb.Append("  Gehaeusewerkstoff: ").Append(Gehaeusewerkstoff).Append("\n");
            sb.Append("  KvsWert: ").Append(KvsWert).Append("\n");
            sb.Append("  Masse: ").Append(Masse).Append("\n");
            sb.Append("  Nennweite: ").Append(Nennweite).Append("\n");
            sb.Append("  MaxBetriebstemperatur: ").Append(MaxBetriebstemperatur).Append("\n");
            sb.Append("  MaxDpGeraeuschgrenze: ").Append(MaxDpGeraeuschgrenze).Append("\n");
            sb.Append("  Schallschutzklasse: ").Append(Schallschutzklasse).Append("\n");
            sb.Append("  VerbraucherPMin: ").Append(VerbraucherPMin).Append("\n");
            sb.Append("  VerbraucherVrWert: ").Append(VerbraucherVrWert).Append("\n");
            sb.Append("  VerbraucherObererDurchfluss: ").Append(VerbraucherObererDurchfluss).Append("\n");
            sb.Append("  VerbraucherDMB: ").Append(VerbraucherDMB).Append("\n");
            sb.Append("  VerbraucherVerbruehschutz: ").Append(VerbraucherVerbruehschutz).Append("\n");
            // KvMin and KvMax are printed as they are stored. The listing shows no hint of whether
            // they form a consistent range.
            sb.Append("  KvMin: ").Append(KvMin).Append("\n");
            sb.Append("  KvMax: ").Append(KvMax).Append("\n");
            sb.Append("  HeizungsArmaturentyp: ").Append(HeizungsArmaturentyp).Append("\n");
            sb.Append("  HeizungEinbausituation: ").Append(HeizungEinbausituation).Append("\n");
            sb.Append("  ThermostatRegeldifferenz: ").Append(ThermostatRegeldifferenz).Append("\n");
            sb.Append("  HeatingKvMin: ").Append(HeatingKvMin).Append("\n");
            sb.Append("  HeatingKvMax: ").Append(HeatingKvMax).Append("\n");
            sb.Append("  HeatingKvMin1K: ").Append(HeatingKvMin1K).Append("\n");
            sb.Append("  HeatingKvMax1K: ").Append(HeatingKvMax1K).Append("\n");
            sb.Append("  HeatingKvMin2K: ").Append(HeatingKvMin2K).Append("\n");
            sb.Append("  HeatingKvMax2K: ").Append(HeatingKvMax2K).Append("\n");
            // MinVolumenstrom and MaxVolumenstrom appear here, far from MindestVolumenstrom near
            // the top. Look in both places when checking a flow value in a log.
            sb.Append("  MinVolumenstrom: ").Append(MinVolumenstrom).Append("\n");
            sb.Append("  MaxVolumenstrom: ").Append(MaxVolumenstrom).Append("\n");
            sb.Append("  MinWirkdruck: ").Append(MinWirkdruck).Append("\n");
            sb.Append("  MaxWirkdruck: ").Append(MaxWirkdruck).Append("\n");
            sb.Append("  Einsatzbereich: ").Append(Einsatzbereich).Append("\n");
            sb.Append("  Ansprechdruck: ").Append(Ansprechdruck).Append("\n");
            sb.Append("  MinAnsprechdruck: ").Append(MinAnsprechdruck).Append("\n");
            sb.Append("  MaxAnsprechdruck: ").Append(MaxAnsprechdruck).Append("\n");
            sb.Append("  HeizleistungWaermererzeuger: ").Append(HeizleistungWaermererzeuger).Append("\n");
            sb.Append("  MinHeizleistungWaermererzeuger: ").Append(MinHeizleistungWaermererzeuger).Append("\n");
            // As a worked example, with only Hoehe set the result is the header line, then one
            // line per property of which only the Hoehe line has text after its colon, then the
            // closing line.
            sb.Append("  MaxHeizleistungWaermererzeuger: ").Append(MaxHeizleistungWaermererzeuger).Append("\n");
            // The closing brace is followed by a newline, so several dumps written one after
            // another stay on separate lines.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through Newtonsoft with indentation. Because the class carries
            // DataContract, only DataMember properties are written, under their DataMember names,
            // and EmitDefaultValue=false drops every property still at its default. With only
            // Hoehe set, the output is an object with the single key Hoehe. The overload used
            // applies JsonConvert.DefaultSettings, so global Newtonsoft settings configured
            // elsewhere affect this output. Being virtual, the method can be overridden in a
            // derived class.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Routes every object comparison to the typed overload. The as cast yields null both
            // for a null argument and for an object that is not a TechnicalDataItems, and the
            // typed overload turns that into false. An instance of a derived class passes the cast
            // and is compared on these properties only.
            return this.Equals(input as TechnicalDataItems);
        }

        /// <summary>
        /// Returns true if TechnicalDataItems instances are equal
        /// </summary>
        /// <param name="input">Instance of TechnicalDataItems to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TechnicalDataItems input)
        {
            // A null argument is never equal, which also covers a failed cast from Equals(object).
            // This class defines no == operator of its own, so this is a reference test and cannot
            // recurse into Equals.
            if (input == null)
                return false;

            // Clauses are joined with &&, so evaluation stops at the first mismatch. Each clause
            // holds when == already holds, which covers both sides being null, or when this side
            // is non-null and TechnicalDatum.Equals accepts the other side. When this side is null
            // and the other is not, the clause is false. Example: instances that differ only in
            // whether Breite is set are unequal, while two whose Breite values are distinct
            // objects that TechnicalDatum.Equals accepts are equal.
            return 
                (
                    this.InvalidKey == input.InvalidKey ||
                    (this.InvalidKey != null &&
                    this.InvalidKey.Equals(input.InvalidKey))
                ) && 
                (
                    this.ThermoTankVolumen == input.ThermoTankVolumen ||
                    (this.ThermoTankVolumen != null &&
                    this.ThermoTankVolumen.Equals(input.ThermoTankVolumen))
                ) && 
                (
                    this.MaxBetriebsdruck == input.MaxBetriebsdruck ||
                    (this.MaxBetriebsdruck != null &&
                    this.MaxBetriebsdruck.Equals(input.MaxBetriebsdruck))
                ) && 
                (
                    this.Hoehe == input.Hoehe ||
                    (this.Hoehe != null &&
                    this.Hoehe.Equals(input.Hoehe))
                ) && 
                (
                    this.Breite == input.Breite ||
                    (this.Breite != null &&
                    this.Breite.Equals(input.Breite))
                ) && 
                (
                    this.Tiefe == input.Tiefe ||
                    (this.Tiefe != null &&
                    this.Tiefe.Equals(input.Tiefe))
                ) && 
                (
                    this.TiltingDimension == input.TiltingDimension ||
                    (this.TiltingDimension != null &&
                    this.TiltingDimension.Equals(input.TiltingDimension))
                ) && 
                (
                    this.MindestVolumenstrom == input.MindestVolumenstrom ||
                    (this.MindestVolumenstrom != null &&
                    this.MindestVolumenstrom.Equals(input.MindestVolumenstrom))
                ) && 
                (
                    this.MaximalerEntnahmeVolumenstrom == input.MaximalerEntnahmeVolumenstrom ||
                    (this.MaximalerEntnahmeVolumenstrom != null &&
                    this.MaximalerEntnahmeVolumenstrom.Equals(input.MaximalerEntnahmeVolumenstrom))
                ) && 
                (
                    this.AnzahlGeraete == input.AnzahlGeraete ||
                    (this.AnzahlGeraete != null &&
                    this.AnzahlGeraete.Equals(input.AnzahlGeraete))
                ) && 
                (
                    this.WaermetauscherAusfuehrung == input.WaermetauscherAusfuehrung ||
                    (this.WaermetauscherAusfuehrung != null &&
                    this.WaermetauscherAusfuehrung.Equals(input.WaermetauscherAusfuehrung))
                ) && 
                (
                    this.FettabscheiderNominalSize == input.FettabscheiderNominalSize ||
                    (this.FettabscheiderNominalSize != null &&
                    this.FettabscheiderNominalSize.Equals(input.FettabscheiderNominalSize))
                ) && 
                (
                    this.FettabscheiderSchlammfangInhalt == input.FettabscheiderSchlammfangInhalt ||
                    (this.FettabscheiderSchlammfangInhalt != null &&
                    this.FettabscheiderSchlammfangInhalt.Equals(input.FettabscheiderSchlammfangInhalt))
                ) && 
                (
                    this.FettabscheiderFettspeicherInhalt == input.FettabscheiderFettspeicherInhalt ||
                    (this.FettabscheiderFettspeicherInhalt != null &&
                    this.FettabscheiderFettspeicherInhalt.Equals(input.FettabscheiderFettspeicherInhalt))
                ) && 
                (
                    this.FettabscheiderGesamtInhalt == input.FettabscheiderGesamtInhalt ||
                    (this.FettabscheiderGesamtInhalt != null &&
                    this.FettabscheiderGesamtInhalt.Equals(input.FettabscheiderGesamtInhalt))
                ) && 
                (
                    this.Aufstellort == input.Aufstellort ||
                    (this.Aufstellort != null &&
                    this.Aufstellort.Equals(input.Aufstellort))
                ) && 
                (
                    this.Material == input.Material ||
                    (this.Material != null &&
                    this.Material.Equals(input.Material))
                ) && 
                (
                    this.DachablaufAusfuehrung == input.DachablaufAusfuehrung ||
                    (this.DachablaufAusfuehrung != null &&
                    this.DachablaufAusfuehrung.Equals(input.DachablaufAusfuehrung))
                ) && 
                (
                    this.DachablaufAbflussstutzenAusfuehrung == input.DachablaufAbflussstutzenAusfuehrung ||
                    (this.DachablaufAbflussstutzenAusfuehrung != null &&
                    this.DachablaufAbflussstutzenAusfuehrung.Equals(input.DachablaufAbflussstutzenAusfuehrung))
                ) && 
                (
                    this.DachablaufEntwaesserungsart == input.DachablaufEntwaesserungsart ||
                    (this.DachablaufEntwaesserungsart != null &&
                    this.DachablaufEntwaesserungsart.Equals(input.DachablaufEntwaesserungsart))
                ) && 
                (
                    this.DachablaufTypAblaeufe == input.DachablaufTypAblaeufe ||
                    (this.DachablaufTypAblaeufe != null &&
                    this.DachablaufTypAblaeufe.Equals(input.DachablaufTypAblaeufe))
                ) && 
                (
                    this.DachablaufWaermedaemmungAblaeufe == input.DachablaufWaermedaemmungAblaeufe ||
                    (this.DachablaufWaermedaemmungAblaeufe != null &&
                    this.DachablaufWaermedaemmungAblaeufe.Equals(input.DachablaufWaermedaemmungAblaeufe))
                ) && 
                (
                    this.DachablaufBegleitheizungAblaeufe == input.DachablaufBegleitheizungAblaeufe ||
                    (this.DachablaufBegleitheizungAblaeufe != null &&
                    this.DachablaufBegleitheizungAblaeufe.Equals(input.DachablaufBegleitheizungAblaeufe))
                ) && 
                (
                    this.DachablaufWerkstoffAblaufkoerper == input.DachablaufWerkstoffAblaufkoerper ||
                    (this.DachablaufWerkstoffAblaufkoerper != null &&
                    this.DachablaufWerkstoffAblaufkoerper.Equals(input.DachablaufWerkstoffAblaufkoerper))
                ) && 
                (
                    this.DachablaufOberflaechenAblaeufe == input.DachablaufOberflaechenAblaeufe ||
                    (this.DachablaufOberflaechenAblaeufe != null &&
                    this.DachablaufOberflaechenAblaeufe.Equals(input.DachablaufOberflaechenAblaeufe))
                ) && 
                (
                    this.DachablaufGeruchsverschluss == input.DachablaufGeruchsverschluss ||
                    (this.DachablaufGeruchsverschluss != null &&
                    this.DachablaufGeruchsverschluss.Equals(input.DachablaufGeruchsverschluss))
                ) && 
                (
                    this.DachablaufTemperaturklasse == input.DachablaufTemperaturklasse ||
                    (this.DachablaufTemperaturklasse != null &&
                    this.DachablaufTemperaturklasse.Equals(input.DachablaufTemperaturklasse))
                ) && 
                (
                    this.DachablaufKomplettartikel == input.DachablaufKomplettartikel ||
                    (this.DachablaufKomplettartikel != null &&
                    this.DachablaufKomplettartikel.Equals(input.DachablaufKomplettartikel))
                ) && 
                (
                    this.DachablaufPotentialausgleich == input.DachablaufPotentialausgleich ||
                    (this.DachablaufPotentialausgleich != null &&
                    this.DachablaufPotentialausgleich.Equals(input.DachablaufPotentialausgleich))
                ) && 
                (
                    this.DachablaufElektrischerAnschluss == input.DachablaufElektrischerAnschluss ||
                    (this.DachablaufElektrischerAnschluss != null &&
                    this.DachablaufElektrischerAnschluss.Equals(input.DachablaufElektrischerAnschluss))
                ) && 
                (
                    this.DachablaufBetriebsspannung == input.DachablaufBetriebsspannung ||
                    (this.DachablaufBetriebsspannung != null &&
                    this.DachablaufBetriebsspannung.Equals(input.DachablaufBetriebsspannung))
                ) && 
                (
                    this.DachablaufSpannungsart == input.DachablaufSpannungsart ||
                    (this.DachablaufSpannungsart != null &&
                    this.DachablaufSpannungsart.Equals(input.DachablaufSpannungsart))
                ) && 
                (
                    this.DachablaufMinBetriebsspannung == input.DachablaufMinBetriebsspannung ||
                    (this.DachablaufMinBetriebsspannung != null &&
                    this.DachablaufMinBetriebsspannung.Equals(input.DachablaufMinBetriebsspannung))
                ) && 
                (
                    this.DachablaufMaxBetriebsspannung == input.DachablaufMaxBetriebsspannung ||
                    (this.DachablaufMaxBetriebsspannung != null &&
                    this.DachablaufMaxBetriebsspannung.Equals(input.DachablaufMaxBetriebsspannung))
                ) && 
                (
                    this.DachablaufNennfrequenz == input.DachablaufNennfrequenz ||
                    (this.DachablaufNennfrequenz != null &&
                    this.DachablaufNennfrequenz.Equals(input.DachablaufNennfrequenz))
                ) && 
                (
                    this.DachablaufSchutzartElektrisch == input.DachablaufSchutzartElektrisch ||
                    (this.DachablaufSchutzartElektrisch != null &&
                    this.DachablaufSchutzartElektrisch.Equals(input.DachablaufSchutzartElektrisch))
                ) && 
                (
                    this.DachablaufAnschlussAnGltGa == input.DachablaufAnschlussAnGltGa ||
                    (this.DachablaufAnschlussAnGltGa != null &&
                    this.DachablaufAnschlussAnGltGa.Equals(input.DachablaufAnschlussAnGltGa))
                ) && 
                (
                    this.DachablaufFeuerwiderstandsklasseNachruestbar == input.DachablaufFeuerwiderstandsklasseNachruestbar ||
                    (this.DachablaufFeuerwiderstandsklasseNachruestbar != null &&
                    this.DachablaufFeuerwiderstandsklasseNachruestbar.Equals(input.DachablaufFeuerwiderstandsklasseNachruestbar))
                ) && 
                (
                    this.DachablaufFeuerwiderstandsklasse == input.DachablaufFeuerwiderstandsklasse ||
                    (this.DachablaufFeuerwiderstandsklasse != null &&
                    this.DachablaufFeuerwiderstandsklasse.Equals(input.DachablaufFeuerwiderstandsklasse))
                ) && 
                (
                    this.DachablaufBelastungsklasseAblaeufe == input.DachablaufBelastungsklasseAblaeufe ||
                    (this.DachablaufBelastungsklasseAblaeufe != null &&
                    this.DachablaufBelastungsklasseAblaeufe.Equals(input.DachablaufBelastungsklasseAblaeufe))
                ) && 
                (
                    this.DachablaufBelastungsklasseEntwaesserungsrinnen == input.DachablaufBelastungsklasseEntwaesserungsrinnen ||
                    (this.DachablaufBelastungsklasseEntwaesserungsrinnen != null &&
                    this.DachablaufBelastungsklasseEntwaesserungsrinnen.Equals(input.DachablaufBelastungsklasseEntwaesserungsrinnen))
                ) && 
                (
                    this.DachablaufTyp == input.DachablaufTyp ||
                    (this.DachablaufTyp != null &&
                    this.DachablaufTyp.Equals(input.DachablaufTyp))
                ) && 
                (
                    this.DachablaufNennweitensystem == input.DachablaufNennweitensystem ||
                    (this.DachablaufNennweitensystem != null &&
                    this.DachablaufNennweitensystem.Equals(input.DachablaufNennweitensystem))
                ) && 
                (
                    this.NominalSize == input.NominalSize ||
                    (this.NominalSize != null &&
                    this.NominalSize.Equals(input.NominalSize))
                ) && 
                (
                    this.DachablaufNenndrucksystem == input.DachablaufNenndrucksystem ||
                    (this.DachablaufNenndrucksystem != null &&
                    this.DachablaufNenndrucksystem.Equals(input.DachablaufNenndrucksystem))
                ) && 
                (
                    this.Nenndruck == input.Nenndruck ||
                    (this.Nenndruck != null &&
                    this.Nenndruck.Equals(input.Nenndruck))
                ) && 
                (
                    this.DachablaufEinbaubreite == input.DachablaufEinbaubreite ||
                    (this.DachablaufEinbaubreite != null &&
                    this.DachablaufEinbaubreite.Equals(input.DachablaufEinbaubreite))
                ) && 
                (
                    this.DachablaufEinbautiefe == input.DachablaufEinbautiefe ||
                    (this.DachablaufEinbautiefe != null &&
                    this.DachablaufEinbautiefe.Equals(input.DachablaufEinbautiefe))
                ) && 
                (
                    this.DachablaufEinbauhoehe == input.DachablaufEinbauhoehe ||
                    (this.DachablaufEinbauhoehe != null &&
                    this.DachablaufEinbauhoehe.Equals(input.DachablaufEinbauhoehe))
                ) && 
                (
                    this.DachablaufSperrwasserhoehe == input.DachablaufSperrwasserhoehe ||
                    (this.DachablaufSperrwasserhoehe != null &&
                    this.DachablaufSperrwasserhoehe.Equals(input.DachablaufSperrwasserhoehe))
                ) && 
                (
                    this.DachablaufMitSchallentkopplung == input.DachablaufMitSchallentkopplung ||
                    (this.DachablaufMitSchallentkopplung != null &&
                    this.DachablaufMitSchallentkopplung.Equals(input.DachablaufMitSchallentkopplung))
                ) && 
                (
                    this.DachablaufBlaetterKiesfang == input.DachablaufBlaetterKiesfang ||
                    (this.DachablaufBlaetterKiesfang != null &&
                    this.DachablaufBlaetterKiesfang.Equals(input.DachablaufBlaetterKiesfang))
                ) && 
                (
                    this.Zetawert == input.Zetawert ||
                    (this.Zetawert != null &&
                    this.Zetawert.Equals(input.Zetawert))
                ) && 
                (
                    this.EinsatzBereiche == input.EinsatzBereiche ||
                    (this.EinsatzBereiche != null &&
                    this.EinsatzBereiche.Equals(input.EinsatzBereiche))
                ) && 
                (
                    this.Produktkennung == input.Produktkennung ||
                    (this.Produktkennung != null &&
                    this.Produktkennung.Equals(input.Produktkennung))
                ) && 
                (
                    this.RohrWanddicke == input.RohrWanddicke ||
                    (this.RohrWanddicke != null &&
                    this.RohrWanddicke.Equals(input.RohrWanddicke))
                ) && 
                (
                    this.Innendurchmesser == input.Innendurchmesser ||
                    (this.Innendurchmesser != null &&
                    this.Innendurchmesser.Equals(input.Innendurchmesser))
                ) && 
                (
                    this.RohrAussendurchmesser == input.RohrAussendurchmesser ||
                    (this.RohrAussendurchmesser != null &&
                    this.RohrAussendurchmesser.Equals(input.RohrAussendurchmesser))
                ) && 
                (
                    this.RohrMinBiegeradius == input.RohrMinBiegeradius ||
                    (this.RohrMinBiegeradius != null &&
                    this.RohrMinBiegeradius.Equals(input.RohrMinBiegeradius))
                ) && 
                (
                    this.RohrLieferform == input.RohrLieferform ||
                    (this.RohrLieferform != null &&
                    this.RohrLieferform.Equals(input.RohrLieferform))
                ) && 
                (
                    this.RohrLieferlaenge == input.RohrLieferlaenge ||
                    (this.RohrLieferlaenge != null &&
                    this.RohrLieferlaenge.Equals(input.RohrLieferlaenge))
                ) && 
                (
                    this.RohrRohrrauhigkeitsbeiwert == input.RohrRohrrauhigkeitsbeiwert ||
                    (this.RohrRohrrauhigkeitsbeiwert != null &&
                    this.RohrRohrrauhigkeitsbeiwert.Equals(input.RohrRohrrauhigkeitsbeiwert))
                ) && 
                (
                    this.Wärmeleitfähigkeit == input.Wärmeleitfähigkeit ||
                    (this.Wärmeleitfähigkeit != null &&
                    this.Wärmeleitfähigkeit.Equals(input.Wärmeleitfähigkeit))
                ) && 
                (
                    this.RohrIstVorgedämmt == input.RohrIstVorgedämmt ||
                    (this.RohrIstVorgedämmt != null &&
                    this.RohrIstVorgedämmt.Equals(input.RohrIstVorgedämmt))
                ) && 
                (
                    this.RohrWärmeleitfähigkeitDämmung == input.RohrWärmeleitfähigkeitDämmung ||
                    (this.RohrWärmeleitfähigkeitDämmung != null &&
                    this.RohrWärmeleitfähigkeitDämmung.Equals(input.RohrWärmeleitfähigkeitDämmung))
                ) && 
                (
                    this.RohrDickeDämmung == input.RohrDickeDämmung ||
                    (this.RohrDickeDämmung != null &&
                    this.RohrDickeDämmung.Equals(input.RohrDickeDämmung))
                ) && 
                (
                    this.Dämmschichtdicke == input.Dämmschichtdicke ||
                    (this.Dämmschichtdicke != null &&
                    this.Dämmschichtdicke.Equals(input.Dämmschichtdicke))
                ) && 
                (
                    this.ZetawertUnknown == input.ZetawertUnknown ||
                    (this.ZetawertUnknown != null &&
                    this.ZetawertUnknown.Equals(input.ZetawertUnknown))
                ) && 
                (
                    this.ZetawertW90 == input.ZetawertW90 ||
                    (this.ZetawertW90 != null &&
                    this.ZetawertW90.Equals(input.ZetawertW90))
                ) && 
                (
                    this.ZetawertW45 == input.ZetawertW45 ||
                    (this.ZetawertW45 != null &&
                    this.ZetawertW45.Equals(input.ZetawertW45))
                ) && 
                (
                    this.ZetawertK == input.ZetawertK ||
                    (this.ZetawertK != null &&
                    this.ZetawertK.Equals(input.ZetawertK))
                ) && 
                (
                    this.ZetawertRED == input.ZetawertRED ||
                    (this.ZetawertRED != null &&
                    this.ZetawertRED.Equals(input.ZetawertRED))
                ) && 
                (
                    this.ZetawertTA == input.ZetawertTA ||
                    (this.ZetawertTA != null &&
                    this.ZetawertTA.Equals(input.ZetawertTA))
                ) && 
                (
                    this.ZetawertTD == input.ZetawertTD ||
                    (this.ZetawertTD != null &&
                    this.ZetawertTD.Equals(input.ZetawertTD))
                ) && 
                (
                    this.ZetawertTG == input.ZetawertTG ||
                    (this.ZetawertTG != null &&
                    this.ZetawertTG.Equals(input.ZetawertTG))
                ) && 
                (
                    this.ZetawertTVA == input.ZetawertTVA ||
                    (this.ZetawertTVA != null &&
                    this.ZetawertTVA.Equals(input.ZetawertTVA))
                ) && 
                (
                    this.ZetawertTVD == input.ZetawertTVD ||
                    (this.ZetawertTVD != null &&
                    this.ZetawertTVD.Equals(input.ZetawertTVD))
                ) && 
                (
                    this.ZetawertTVG == input.ZetawertTVG ||
                    (this.ZetawertTVG != null &&
                    this.ZetawertTVG.Equals(input.ZetawertTVG))
                ) && 
                (
                    this.ZetawertSTV == input.ZetawertSTV ||
                    (this.ZetawertSTV != null &&
                    this.ZetawertSTV.Equals(input.ZetawertSTV))
                ) && 
                (
                    this.ZetawertWS == input.ZetawertWS ||
                    (this.ZetawertWS != null &&
                    this.ZetawertWS.Equals(input.ZetawertWS))
                ) && 
                (
                    this.ZetawertWSA == input.ZetawertWSA ||
                    (this.ZetawertWSA != null &&
                    this.ZetawertWSA.Equals(input.ZetawertWSA))
                ) && 
                (
                    this.ZetawertWSD == input.ZetawertWSD ||
                    (this.ZetawertWSD != null &&
                    this.ZetawertWSD.Equals(input.ZetawertWSD))
                ) && 
                (
                    this.ZetawertDB == input.ZetawertDB ||
                    (this.ZetawertDB != null &&
                    this.ZetawertDB.Equals(input.ZetawertDB))
                ) && 
                (
                    this.ZetawertKO == input.ZetawertKO ||
                    (this.ZetawertKO != null &&
                    this.ZetawertKO.Equals(input.ZetawertKO))
                ) && 
                (
                    this.ZetawertSO == input.ZetawertSO ||
                    (this.ZetawertSO != null &&
                    this.ZetawertSO.Equals(input.ZetawertSO))
                ) && 
                (
                    this.ZetawertES == input.ZetawertES ||
                    (this.ZetawertES != null &&
                    this.ZetawertES.Equals(input.ZetawertES))
                ) && 
                (
                    this.ZetawertFA == input.ZetawertFA ||
                    (this.ZetawertFA != null &&
                    this.ZetawertFA.Equals(input.ZetawertFA))
                ) && 
                (
                    this.ZetawertVA == input.ZetawertVA ||
                    (this.ZetawertVA != null &&
                    this.ZetawertVA.Equals(input.ZetawertVA))
                ) && 
                (
                    this.ZetawertRS == input.ZetawertRS ||
                    (this.ZetawertRS != null &&
                    this.ZetawertRS.Equals(input.ZetawertRS))
                ) && 
                (
                    this.ZetawertAS == input.ZetawertAS ||
                    (this.ZetawertAS != null &&
                    this.ZetawertAS.Equals(input.ZetawertAS))
                ) && 
                (
                    this.ZetawertVS == input.ZetawertVS ||
                    (this.ZetawertVS != null &&
                    this.ZetawertVS.Equals(input.ZetawertVS))
                ) && 
                (
                    this.ZetawertWSV == input.ZetawertWSV ||
                    (this.ZetawertWSV != null &&
                    this.ZetawertWSV.Equals(input.ZetawertWSV))
                ) && 
                (
                    this.ZetawertDENCTTA == input.ZetawertDENCTTA ||
                    (this.ZetawertDENCTTA != null &&
                    this.ZetawertDENCTTA.Equals(input.ZetawertDENCTTA))
                ) && 
                (
                    this.ZetawertDENCTTD == input.ZetawertDENCTTD ||
                    (this.ZetawertDENCTTD != null &&
                    this.ZetawertDENCTTD.Equals(input.ZetawertDENCTTD))
                ) && 
                (
                    this.ZetawertDENHTTA == input.ZetawertDENHTTA ||
                    (this.ZetawertDENHTTA != null &&
                    this.ZetawertDENHTTA.Equals(input.ZetawertDENHTTA))
                ) && 
                (
                    this.ZetawertDENHTTD == input.ZetawertDENHTTD ||
                    (this.ZetawertDENHTTD != null &&
                    this.ZetawertDENHTTD.Equals(input.ZetawertDENHTTD))
                ) && 
                (
                    this.ZetawertBEL == input.ZetawertBEL ||
                    (this.ZetawertBEL != null &&
                    this.ZetawertBEL.Equals(input.ZetawertBEL))
                ) && 
                (
                    this.ZetawertW70 == input.ZetawertW70 ||
                    (this.ZetawertW70 != null &&
                    this.ZetawertW70.Equals(input.ZetawertW70))
                ) && 
                (
                    this.ZetawertW30 == input.ZetawertW30 ||
                    (this.ZetawertW30 != null &&
                    this.ZetawertW30.Equals(input.ZetawertW30))
                ) && 
                (
                    this.ZetawertW15 == input.ZetawertW15 ||
                    (this.ZetawertW15 != null &&
                    this.ZetawertW15.Equals(input.ZetawertW15))
                ) && 
                (
                    this.ZetawertDENFRST == input.ZetawertDENFRST ||
                    (this.ZetawertDENFRST != null &&
                    this.ZetawertDENFRST.Equals(input.ZetawertDENFRST))
                ) && 
                (
                    this.ZetawertDENTT == input.ZetawertDENTT ||
                    (this.ZetawertDENTT != null &&
                    this.ZetawertDENTT.Equals(input.ZetawertDENTT))
                ) && 
                (
                    this.ZetawertDENFS == input.ZetawertDENFS ||
                    (this.ZetawertDENFS != null &&
                    this.ZetawertDENFS.Equals(input.ZetawertDENFS))
                ) && 
                (
                    this.Armaturentyp == input.Armaturentyp ||
                    (this.Armaturentyp != null &&
                    this.Armaturentyp.Equals(input.Armaturentyp))
                ) && 
                (
                    this.Gehaeusebauform == input.Gehaeusebauform ||
                    (this.Gehaeusebauform != null &&
                    this.Gehaeusebauform.Equals(input.Gehaeusebauform))
                ) && 
                (
                    this.FormstueckTyp == input.FormstueckTyp ||
                    (this.FormstueckTyp != null &&
                    this.FormstueckTyp.Equals(input.FormstueckTyp))
                ) && 
                (
                    this.FormstueckWinkel == input.FormstueckWinkel ||
                    (this.FormstueckWinkel != null &&
                    this.FormstueckWinkel.Equals(input.FormstueckWinkel))
                ) && 
                (
                    this.Gehaeusewerkstoff == input.Gehaeusewerkstoff ||
                    (this.Gehaeusewerkstoff != null &&
                    this.Gehaeusewerkstoff.Equals(input.Gehaeusewerkstoff))
                ) && 
                (
                    this.KvsWert == input.KvsWert ||
                    (this.KvsWert != null &&
                    this.KvsWert.Equals(input.KvsWert))
                ) && 
                (
                    this.Masse == input.Masse ||
                    (this.Masse != null &&
                    this.Masse.Equals(input.Masse))
                ) && 
                (
                    this.Nennweite == input.Nennweite ||
                    (this.Nennweite != null &&
                    this.Nennweite.Equals(input.Nennweite))
                ) && 
                (
                    this.MaxBetriebstemperatur == input.MaxBetriebstemperatur ||
                    (this.MaxBetriebstemperatur != null &&
                    this.MaxBetriebstemperatur.Equals(input.MaxBetriebstemperatur))
                ) && 
                (
                    this.MaxDpGeraeuschgrenze == input.MaxDpGeraeuschgrenze ||
                    (this.MaxDpGeraeuschgrenze != null &&
                    this.MaxDpGeraeuschgrenze.Equals(input.MaxDpGeraeuschgrenze))
                ) && 
                (
                    this.Schallschutzklasse == input.Schallschutzklasse ||
                    (this.Schallschutzklasse != null &&
                    this.Schallschutzklasse.Equals(input.Schallschutzklasse))
                ) && 
                (
                    this.VerbraucherPMin == input.VerbraucherPMin ||
                    (this.VerbraucherPMin != null &&
                    this.VerbraucherPMin.Equals(input.VerbraucherPMin))
                ) && 
                (
                    this.VerbraucherVrWert == input.VerbraucherVrWert ||
                    (this.VerbraucherVrWert != null &&
                    this.VerbraucherVrWert.Equals(input.VerbraucherVrWert))
                ) && 
                (
                    this.VerbraucherObererDurchfluss == input.VerbraucherObererDurchfluss ||
                    (this.VerbraucherObererDurchfluss != null &&
                    this.VerbraucherObererDurchfluss.Equals(input.VerbraucherObererDurchfluss))
                ) && 
                (
                    this.VerbraucherDMB == input.VerbraucherDMB ||
                    (this.VerbraucherDMB != null &&
                    this.VerbraucherDMB.Equals(input.VerbraucherDMB))
                ) && 
                (
                    this.VerbraucherVerbruehschutz == input.VerbraucherVerbruehschutz ||
                    (this.VerbraucherVerbruehschutz != null &&
                    this.VerbraucherVerbruehschutz.Equals(input.VerbraucherVerbruehschutz))
                ) && 
                (
                    this.KvMin == input.KvMin ||
                    (this.KvMin != null &&
                    this.KvMin.Equals(input.KvMin))
                ) && 
                (
                    this.KvMax == input.KvMax ||
                    (this.KvMax != null &&
                    this.KvMax.Equals(input.KvMax))
                ) && 
                (
                    this.HeizungsArmaturentyp == input.HeizungsArmaturentyp ||
                    (this.HeizungsArmaturentyp != null &&
                    this.HeizungsArmaturentyp.Equals(input.HeizungsArmaturentyp))
                ) && 
                (
                    this.HeizungEinbausituation == input.HeizungEinbausituation ||
                    (this.HeizungEinbausituation != null &&
                    this.HeizungEinbausituation.Equals(input.HeizungEinbausituation))
                ) && 
                (
                    this.ThermostatRegeldifferenz == input.ThermostatRegeldifferenz ||
                    (this.ThermostatRegeldifferenz != null &&
                    this.ThermostatRegeldifferenz.Equals(input.ThermostatRegeldifferenz))
                ) && 
                (
                    this.HeatingKvMin == input.HeatingKvMin ||
                    (this.HeatingKvMin != null &&
                    this.HeatingKvMin.Equals(input.HeatingKvMin))
                ) && 
                (
                    this.HeatingKvMax == input.HeatingKvMax ||
                    (this.HeatingKvMax != null &&
                    this.HeatingKvMax.Equals(input.HeatingKvMax))
                ) && 
                (
                    this.HeatingKvMin1K == input.HeatingKvMin1K ||
                    (this.HeatingKvMin1K != null &&
                    this.HeatingKvMin1K.Equals(input.HeatingKvMin1K))
                ) && 
                (
                    this.HeatingKvMax1K == input.HeatingKvMax1K ||
                    (this.HeatingKvMax1K != null &&
                    this.HeatingKvMax1K.Equals(input.HeatingKvMax1K))
                ) && 
                (
                    this.HeatingKvMin2K == input.HeatingKvMin2K ||
                    (this.HeatingKvMin2K != null &&
                    this.HeatingKvMin2K.Equals(input.HeatingKvMin2K))
                ) && 
                (
                    this.HeatingKvMax2K == input.HeatingKvMax2K ||
                    (this.HeatingKvMax2K != null &&
                    this.HeatingKvMax2K.Equals(input.HeatingKvMax2K))
                ) && 
                (
                    this.MinVolumenstrom == input.MinVolumenstrom ||
                    (this.MinVolumenstrom != null &&
                    this.MinVolumenstrom.Equals(input.MinVolumenstrom))
                ) && 
                (
                    this.MaxVolumenstrom == input.MaxVolumenstrom ||
                    (this.MaxVolumenstrom != null &&
                    this.MaxVolumenstrom.Equals(input.MaxVolumenstrom))
                ) && 
                (
                    this.MinWirkdruck == input.MinWirkdruck ||
                    (this.MinWirkdruck != null &&
                    this.MinWirkdruck.Equals(input.MinWirkdruck))
                ) && 
                (
                    this.MaxWirkdruck == input.MaxWirkdruck ||
                    (this.MaxWirkdruck != null &&
                    this.MaxWirkdruck.Equals(input.MaxWirkdruck))
                ) && 
                (
                    this.Einsatzbereich == input.Einsatzbereich ||
                    (this.Einsatzbereich != null &&
                    this.Einsatzbereich.Equals(input.Einsatzbereich))
                ) && 
                (
                    this.Ansprechdruck == input.Ansprechdruck ||
                    (this.Ansprechdruck != null &&
                    this.Ansprechdruck.Equals(input.Ansprechdruck))
                ) && 
                (
                    this.MinAnsprechdruck == input.MinAnsprechdruck ||
                    (this.MinAnsprechdruck != null &&
                    this.MinAnsprechdruck.Equals(input.MinAnsprechdruck))
                ) && 
                (
                    this.MaxAnsprechdruck == input.MaxAnsprechdruck ||
                    (this.MaxAnsprechdruck != null &&
                    this.MaxAnsprechdruck.Equals(input.MaxAnsprechdruck))
                ) && 
                (
                    this.HeizleistungWaermererzeuger == input.HeizleistungWaermererzeuger ||
                    (this.HeizleistungWaermererzeuger != null &&
                    this.HeizleistungWaermererzeuger.Equals(input.HeizleistungWaermererzeuger))
                ) && 
                (
                    this.MinHeizleistungWaermererzeuger == input.MinHeizleistungWaermererzeuger ||
                    (this.MinHeizleistungWaermererzeuger != null &&
                    this.MinHeizleistungWaermererzeuger.Equals(input.MinHeizleistungWaermererzeuger))
                ) && 
                (
                    this.MaxHeizleistungWaermererzeuger == input.MaxHeizleistungWaermererzeuger ||
                    (this.MaxHeizleistungWaermererzeuger != null &&
                    this.MaxHeizleistungWaermererzeuger.Equals(input.MaxHeizleistungWaermererzeuger))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around instead of throwing
            // OverflowException when the project is built with overflow checking on; with checking
            // off the behaviour is identical. Wrapping is routine here: once five properties are
            // non-null, the seed has been multiplied by 59 to the fifth power, and 41 ×
            // 714,924,299 is already far above int.MaxValue.
            unchecked // Overflow is fine, just wrap
            {
                // The seed 41 is the hash of an instance whose properties are all null. Both 41
                // and the multiplier 59 are fixed constants. Changing either changes every hash
                // value, but equality is unaffected.
                int hashCode = 41;
                // Each non-null property multiplies the running value by 59 and adds that
                // property's hash; a null property is skipped entirely rather than counted as hash
                // 0. With only InvalidKey set and hashing to 7, the result is 41 × 59 + 7 = 2426.
                // An InvalidKey whose hash is 0 gives 2419, and a null one leaves 41.
                if (this.InvalidKey != null)
                    hashCode = hashCode * 59 + this.InvalidKey.GetHashCode();
                // Continuing the example with ThermoTankVolumen hashing to 3 gives 2426 × 59 + 3 =
                // 143137. Earlier contributions are multiplied again for every later non-null
                // property, so order matters: swapping two of these steps changes the result for
                // any instance that has both set.
                if (this.ThermoTankVolumen != null)
                    hashCode = hashCode * 59 + this.ThermoTankVolumen.GetHashCode();
                // If MaxBetriebsdruck, Hoehe and Breite then each hash to 0, the value runs
                // 8,445,083, then 498,259,897, then 29,397,333,923, which wraps in 32 bits to
                // -667,437,149. A negative result is normal.
                if (this.MaxBetriebsdruck != null)
                    hashCode = hashCode * 59 + this.MaxBetriebsdruck.GetHashCode();
                // Because nulls are skipped, the hash does not record which property held a value.
                // An instance with only InvalidKey set to d and one with only Hoehe set to d both
                // hash to 41 × 59 plus d's hash. Equals still tells them apart, so this costs only
                // a collision.
                if (this.Hoehe != null)
                    hashCode = hashCode * 59 + this.Hoehe.GetHashCode();
                // Equal instances get equal hashes as long as TechnicalDatum.GetHashCode agrees
                // with TechnicalDatum.Equals. Both methods here defer to those per property and
                // cover the same properties in the same order.
                if (this.Breite != null)
                    hashCode = hashCode * 59 + this.Breite.GetHashCode();
                // All setters are public, so changing a property after an instance has been added
                // to a HashSet or used as a Dictionary key changes this value. The collection can
                // then no longer locate the entry under its old bucket.
                if (this.Tiefe != null)
                    hashCode = hashCode * 59 + this.Tiefe.GetHashCode();
                // Every step here must match a clause in Equals. A step for a property that Equals
                // ignored would let two equal instances hash differently.
                if (this.TiltingDimension != null)
                    hashCode = hashCode * 59 + this.TiltingDimension.GetHashCode();
                if (this.MindestVolumenstrom != null)
                    hashCode = hashCode * 59 + this.MindestVolumenstrom.GetHashCode();
                if (this.MaximalerEntnahmeVolumenstrom != null)
                    hashCode = hashCode * 59 + this.MaximalerEntnahmeVolumenstrom.GetHashCode();
                if (this.AnzahlGeraete != null)
                    hashCode = hashCode * 59 + this.AnzahlGeraete.GetHashCode();
                if (this.WaermetauscherAusfuehrung != null)
                    hashCode = hashCode * 59 + this.WaermetauscherAusfuehrung.GetHashCode();
                if (this.FettabscheiderNominalSize != null)
                    hashCode = hashCode * 59 + this.FettabscheiderNominalSize.GetHashCode();
                if (this.FettabscheiderSchlammfangInhalt != null)
                    hashCode = hashCode * 59 + this.FettabscheiderSchlammfangInhalt.GetHashCode();
                if (this.FettabscheiderFettspeicherInhalt != null)
                    hashCode = hashCode * 59 + this.FettabscheiderFettspeicherInhalt.GetHashCode();
                if (this.FettabscheiderGesamtInhalt != null)
                    hashCode = hashCode * 59 + this.FettabscheiderGesamtInhalt.GetHashCode();
                if (this.Aufstellort != null)
                    hashCode = hashCode * 59 + this.Aufstellort.GetHashCode();
                if (this.Material != null)
                    hashCode = hashCode * 59 + this.Material.GetHashCode();
                // The Dachablauf steps follow the same order as the property declarations, with
                // NominalSize and Nenndruck among them. Keeping this order in step with the
                // declarations makes a skipped property easy to spot.
                if (this.DachablaufAusfuehrung != null)
                    hashCode = hashCode * 59 + this.DachablaufAusfuehrung.GetHashCode();
                if (this.DachablaufAbflussstutzenAusfuehrung != null)
                    hashCode = hashCode * 59 + this.DachablaufAbflussstutzenAusfuehrung.GetHashCode();
                if (this.DachablaufEntwaesserungsart != null)
                    hashCode = hashCode * 59 + this.DachablaufEntwaesserungsart.GetHashCode();
                if (this.DachablaufTypAblaeufe != null)
                    hashCode = hashCode * 59 + this.DachablaufTypAblaeufe.GetHashCode();
                if (this.DachablaufWaermedaemmungAblaeufe != null)
                    hashCode = hashCode * 59 + this.DachablaufWaermedaemmungAblaeufe.GetHashCode();
                if (this.DachablaufBegleitheizungAblaeufe != null)
                    hashCode = hashCode * 59 + this.DachablaufBegleitheizungAblaeufe.GetHashCode();
                if (this.DachablaufWerkstoffAblaufkoerper != null)
                    hashCode = hashCode * 59 + this.DachablaufWerkstoffAblaufkoerper.GetHashCode();
                if (this.DachablaufOberflaechenAblaeufe != null)
                    hashCode = hashCode * 59 + this.DachablaufOberflaechenAblaeufe.GetHashCode();
                if (this.DachablaufGeruchsverschluss != null)
                    hashCode = hashCode * 59 + this.DachablaufGeruchsverschluss.GetHashCode();
                if (this.DachablaufTemperaturklasse != null)
                    hashCode = hashCode * 59 + this.DachablaufTemperaturklasse.GetHashCode();
                if (this.DachablaufKomplettartikel != null)
                    hashCode = hashCode * 59 + this.DachablaufKomplettartikel.GetHashCode();
                if (this.DachablaufPotentialausgleich != null)
                    hashCode = hashCode * 59 + this.DachablaufPotentialausgleich.GetHashCode();
                if (this.DachablaufElektrischerAnschluss != null)
                    hashCode = hashCode * 59 + this.DachablaufElektrischerAnschluss.GetHashCode();
                if (this.DachablaufBetriebsspannung != null)
                    hashCode = hashCode * 59 + this.DachablaufBetriebsspannung.GetHashCode();
                if (this.DachablaufSpannungsart != null)
                    hashCode = hashCode * 59 + this.DachablaufSpannungsart.GetHashCode();
                if (this.DachablaufMinBetriebsspannung != null)
                    hashCode = hashCode * 59 + this.DachablaufMinBetriebsspannung.GetHashCode();
                if (this.DachablaufMaxBetriebsspannung != null)
                    hashCode = hashCode * 59 + this.DachablaufMaxBetriebsspannung.GetHashCode();
                if (this.DachablaufNennfrequenz != null)
                    hashCode = hashCode * 59 + this.DachablaufNennfrequenz.GetHashCode();
                if (this.DachablaufSchutzartElektrisch != null)
                    hashCode = hashCode * 59 + this.DachablaufSchutzartElektrisch.GetHashCode();
                if (this.DachablaufAnschlussAnGltGa != null)
                    hashCode = hashCode * 59 + this.DachablaufAnschlussAnGltGa.GetHashCode();
                if (this.DachablaufFeuerwiderstandsklasseNachruestbar != null)
                    hashCode = hashCode * 59 + this.DachablaufFeuerwiderstandsklasseNachruestbar.GetHashCode();
                if (this.DachablaufFeuerwiderstandsklasse != null)
                    hashCode = hashCode * 59 + this.DachablaufFeuerwiderstandsklasse.GetHashCode();
                if (this.DachablaufBelastungsklasseAblaeufe != null)
                    hashCode = hashCode * 59 + this.DachablaufBelastungsklasseAblaeufe.GetHashCode();
                if (this.DachablaufBelastungsklasseEntwaesserungsrinnen != null)
                    hashCode = hashCode * 59 + this.DachablaufBelastungsklasseEntwaesserungsrinnen.GetHashCode();
                if (this.DachablaufTyp != null)
                    hashCode = hashCode * 59 + this.DachablaufTyp.GetHashCode();
                if (this.DachablaufNennweitensystem != null)
                    hashCode = hashCode * 59 + this.DachablaufNennweitensystem.GetHashCode();
                if (this.NominalSize != null)
                    hashCode = hashCode * 59 + this.NominalSize.GetHashCode();
                if (this.DachablaufNenndrucksystem != null)
                    hashCode = hashCode * 59 + this.DachablaufNenndrucksystem.GetHashCode();
                if (this.Nenndruck != null)
                    hashCode = hashCode * 59 + this.Nenndruck.GetHashCode();
                if (this.DachablaufEinbaubreite != null)
                    hashCode = hashCode * 59 + this.DachablaufEinbaubreite.GetHashCode();
                if (this.DachablaufEinbautiefe != null)
                    hashCode = hashCode * 59 + this.DachablaufEinbautiefe.GetHashCode();
                if (this.DachablaufEinbauhoehe != null)
                    hashCode = hashCode * 59 + this.DachablaufEinbauhoehe.GetHashCode();
                if (this.DachablaufSperrwasserhoehe != null)
                    hashCode = hashCode * 59 + this.DachablaufSperrwasserhoehe.GetHashCode();
                if (this.DachablaufMitSchallentkopplung != null)
                    hashCode = hashCode * 59 + this.DachablaufMitSchallentkopplung.GetHashCode();
                if (this.DachablaufBlaetterKiesfang != null)
                    hashCode = hashCode * 59 + this.DachablaufBlaetterKiesfang.GetHashCode();
                if (this.Zetawert != null)
                    hashCode = hashCode * 59 + this.Zetawert.GetHashCode();
                if (this.EinsatzBereiche != null)
                    hashCode = hashCode * 59 + this.EinsatzBereiche.GetHashCode();
                if (this.Produktkennung != null)
                    hashCode = hashCode * 59 + this.Produktkennung.GetHashCode();
                if (this.RohrWanddicke != null)
                    hashCode = hashCode * 59 + this.RohrWanddicke.GetHashCode();
                if (this.Innendurchmesser != null)
                    hashCode = hashCode * 59 + this.Innendurchmesser.GetHashCode();
                if (this.RohrAussendurchmesser != null)
                    hashCode = hashCode * 59 + this.RohrAussendurchmesser.GetHashCode();
                if (this.RohrMinBiegeradius != null)
                    hashCode = hashCode * 59 + this.RohrMinBiegeradius.GetHashCode();
                if (this.RohrLieferform != null)
                    hashCode = hashCode * 59 + this.RohrLieferform.GetHashCode();
                if (this.RohrLieferlaenge != null)
                    hashCode = hashCode * 59 + this.RohrLieferlaenge.GetHashCode();
                if (this.RohrRohrrauhigkeitsbeiwert != null)
                    hashCode = hashCode * 59 + this.RohrRohrrauhigkeitsbeiwert.GetHashCode();
                // The non-ASCII property names play no part in hashing; only the values' own
                // hashes contribute.
                if (this.Wärmeleitfähigkeit != null)
                    hashCode = hashCode * 59 + this.Wärmeleitfähigkeit.GetHashCode();
                if (this.RohrIstVorgedämmt != null)
                    hashCode = hashCode * 59 + this.RohrIstVorgedämmt.GetHashCode();
                if (this.RohrWärmeleitfähigkeitDämmung != null)
                    hashCode = hashCode * 59 + this.RohrWärmeleitfähigkeitDämmung.GetHashCode();
                if (this.RohrDickeDämmung != null)
                    hashCode = hashCode * 59 + this.RohrDickeDämmung.GetHashCode();
                if (this.Dämmschichtdicke != null)
                    hashCode = hashCode * 59 + this.Dämmschichtdicke.GetHashCode();
                if (this.ZetawertUnknown != null)
                    hashCode = hashCode * 59 + this.ZetawertUnknown.GetHashCode();
                if (this.ZetawertW90 != null)
                    hashCode = hashCode * 59 + this.ZetawertW90.GetHashCode();
                if (this.ZetawertW45 != null)
                    hashCode = hashCode * 59 + this.ZetawertW45.GetHashCode();
                if (this.ZetawertK != null)
                    hashCode = hashCode * 59 + this.ZetawertK.GetHashCode();
                if (this.ZetawertRED != null)
                    hashCode = hashCode * 59 + this.ZetawertRED.GetHashCode();
                if (this.ZetawertTA != null)
                    hashCode = hashCode * 59 + this.ZetawertTA.GetHashCode();
                if (this.ZetawertTD != null)
                    hashCode = hashCode * 59 + this.ZetawertTD.GetHashCode();
                if (this.ZetawertTG != null)
                    hashCode = hashCode * 59 + this.ZetawertTG.GetHashCode();
                if (this.ZetawertTVA != null)
                    hashCode = hashCode * 59 + this.ZetawertTVA.GetHashCode();
                if (this.ZetawertTVD != null)
                    hashCode = hashCode * 59 + this.ZetawertTVD.GetHashCode();
                if (this.ZetawertTVG != null)
                    hashCode = hashCode * 59 + this.ZetawertTVG.GetHashCode();
                if (this.ZetawertSTV != null)
                    hashCode = hashCode * 59 + this.ZetawertSTV.GetHashCode();
                if (this.ZetawertWS != null)
                    hashCode = hashCode * 59 + this.ZetawertWS.GetHashCode();
                if (this.ZetawertWSA != null)
                    hashCode = hashCode * 59 + this.ZetawertWSA.GetHashCode();
                if (this.ZetawertWSD != null)
                    hashCode = hashCode * 59 + this.ZetawertWSD.GetHashCode();
                if (this.ZetawertDB != null)
                    hashCode = hashCode * 59 + this.ZetawertDB.GetHashCode();
                if (this.ZetawertKO != null)
                    hashCode = hashCode * 59 + this.ZetawertKO.GetHashCode();
                if (this.ZetawertSO != null)
                    hashCode = hashCode * 59 + this.ZetawertSO.GetHashCode();
                if (this.ZetawertES != null)
                    hashCode = hashCode * 59 + this.ZetawertES.GetHashCode();
                if (this.ZetawertFA != null)
                    hashCode = hashCode * 59 + this.ZetawertFA.GetHashCode();
                if (this.ZetawertVA != null)
                    hashCode = hashCode * 59 + this.ZetawertVA.GetHashCode();
                if (this.ZetawertRS != null)
                    hashCode = hashCode * 59 + this.ZetawertRS.GetHashCode();
                if (this.ZetawertAS != null)
                    hashCode = hashCode * 59 + this.ZetawertAS.GetHashCode();
                if (this.ZetawertVS != null)
                    hashCode = hashCode * 59 + this.ZetawertVS.GetHashCode();
                if (this.ZetawertWSV != null)
                    hashCode = hashCode * 59 + this.ZetawertWSV.GetHashCode();
                // The DEN-suffixed properties are hashed under their C# names. The underscore in
                // their JSON keys has no effect on the hash.
                if (this.ZetawertDENCTTA != null)
                    hashCode = hashCode * 59 + this.ZetawertDENCTTA.GetHashCode();
                if (this.ZetawertDENCTTD != null)
                    hashCode = hashCode * 59 + this.ZetawertDENCTTD.GetHashCode();
                if (this.ZetawertDENHTTA != null)
                    hashCode = hashCode * 59 + this.ZetawertDENHTTA.GetHashCode();
                if (this.ZetawertDENHTTD != null)
                    hashCode = hashCode * 59 + this.ZetawertDENHTTD.GetHashCode();
                if (this.ZetawertBEL != null)
                    hashCode = hashCode * 59 + this.ZetawertBEL.GetHashCode();
                if (this.ZetawertW70 != null)
                    hashCode = hashCode * 59 + this.ZetawertW70.GetHashCode();
                if (this.ZetawertW30 != null)
                    hashCode = hashCode * 59 + this.ZetawertW30.GetHashCode();
                if (this.ZetawertW15 != null)
                    hashCode = hashCode * 59 + this.ZetawertW15.GetHashCode();
                if (this.ZetawertDENFRST != null)
                    hashCode = hashCode * 59 + this.ZetawertDENFRST.GetHashCode();
                if (this.ZetawertDENTT != null)
                    hashCode = hashCode * 59 + this.ZetawertDENTT.GetHashCode();
                if (this.ZetawertDENFS != null)
                    hashCode = hashCode * 59 + this.ZetawertDENFS.GetHashCode();
                if (this.Armaturentyp != null)
                    hashCode = hashCode * 59 + this.Armaturentyp.GetHashCode();
                if (this.Gehaeusebauform != null)
                    hashCode = hashCode * 59 + this.Gehaeusebauform.GetHashCode();
                if (this.FormstueckTyp != null)
                    hashCode = hashCode * 59 + this.FormstueckTyp.GetHashCode();
                if (this.FormstueckWinkel != null)
                    hashCode = hashCode * 59 + this.FormstueckWinkel.GetHashCode();
                if (this.Gehaeusewerkstoff != null)
                    hashCode = hashCode * 59 + this.Gehaeusewerkstoff.GetHashCode();
                if (this.KvsWert != null)
                    hashCode = hashCode * 59 + this.KvsWert.GetHashCode();
                if (this.Masse != null)
                    hashCode = hashCode * 59 + this.Masse.GetHashCode();
                if (this.Nennweite != null)
                    hashCode = hashCode * 59 + this.Nennweite.GetHashCode();
                if (this.MaxBetriebstemperatur != null)
                    hashCode = hashCode * 59 + this.MaxBetriebstemperatur.GetHashCode();
                if (this.MaxDpGeraeuschgrenze != null)
                    hashCode = hashCode * 59 + this.MaxDpGeraeuschgrenze.GetHashCode();
                if (this.Schallschutzklasse != null)
                    hashCode = hashCode * 59 + this.Schallschutzklasse.GetHashCode();
                if (this.VerbraucherPMin != null)
                    hashCode = hashCode * 59 + this.VerbraucherPMin.GetHashCode();
                if (this.VerbraucherVrWert != null)
                    hashCode = hashCode * 59 + this.VerbraucherVrWert.GetHashCode();
                if (this.VerbraucherObererDurchfluss != null)
                    hashCode = hashCode * 59 + this.VerbraucherObererDurchfluss.GetHashCode();
                if (this.VerbraucherDMB != null)
                    hashCode = hashCode * 59 + this.VerbraucherDMB.GetHashCode();
                if (this.VerbraucherVerbruehschutz != null)
                    hashCode = hashCode * 59 + this.VerbraucherVerbruehschutz.GetHashCode();
                if (this.KvMin != null)
                    hashCode = hashCode * 59 + this.KvMin.GetHashCode();
                if (this.KvMax != null)
                    hashCode = hashCode * 59 + this.KvMax.GetHashCode();
                if (this.HeizungsArmaturentyp != null)
                    hashCode = hashCode * 59 + this.HeizungsArmaturentyp.GetHashCode();
                if (this.HeizungEinbausituation != null)
                    hashCode = hashCode * 59 + this.HeizungEinbausituation.GetHashCode();
                if (this.ThermostatRegeldifferenz != null)
                    hashCode = hashCode * 59 + this.ThermostatRegeldifferenz.GetHashCode();
                if (this.HeatingKvMin != null)
                    hashCode = hashCode * 59 + this.HeatingKvMin.GetHashCode();
                if (this.HeatingKvMax != null)
                    hashCode = hashCode * 59 + this.HeatingKvMax.GetHashCode();
                if (this.HeatingKvMin1K != null)
                    hashCode = hashCode * 59 + this.HeatingKvMin1K.GetHashCode();
                if (this.HeatingKvMax1K != null)
                    hashCode = hashCode * 59 + this.HeatingKvMax1K.GetHashCode();
                if (this.HeatingKvMin2K != null)
                    hashCode = hashCode * 59 + this.HeatingKvMin2K.GetHashCode();
                if (this.HeatingKvMax2K != null)
                    hashCode = hashCode * 59 + this.HeatingKvMax2K.GetHashCode();
                if (this.MinVolumenstrom != null)
                    hashCode = hashCode * 59 + this.MinVolumenstrom.GetHashCode();
                if (this.MaxVolumenstrom != null)
                    hashCode = hashCode * 59 + this.MaxVolumenstrom.GetHashCode();
                if (this.MinWirkdruck != null)
                    hashCode = hashCode * 59 + this.MinWirkdruck.GetHashCode();
                if (this.MaxWirkdruck != null)
                    hashCode = hashCode * 59 + this.MaxWirkdruck.GetHashCode();
                if (this.Einsatzbereich != null)
                    hashCode = hashCode * 59 + this.Einsatzbereich.GetHashCode();
                if (this.Ansprechdruck != null)
                    hashCode = hashCode * 59 + this.Ansprechdruck.GetHashCode();
                if (this.MinAnsprechdruck != null)
                    hashCode = hashCode * 59 + this.MinAnsprechdruck.GetHashCode();
                if (this.MaxAnsprechdruck != null)
                    hashCode = hashCode * 59 + this.MaxAnsprechdruck.GetHashCode();
                if (this.HeizleistungWaermererzeuger != null)
                    hashCode = hashCode * 59 + this.HeizleistungWaermererzeuger.GetHashCode();
                if (this.MinHeizleistungWaermererzeuger != null)
                    hashCode = hashCode * 59 + this.MinHeizleistungWaermererzeuger.GetHashCode();
                if (this.MaxHeizleistungWaermererzeuger != null)
                    hashCode = hashCode * 59 + this.MaxHeizleistungWaermererzeuger.GetHashCode();
                // The result depends on TechnicalDatum.GetHashCode for every set property, so it
                // is only as stable as those values are. Keep it for in-memory lookups rather than
                // storing it or comparing it across processes.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // yield break makes this method an iterator that produces an empty sequence.
            // Validator.TryValidateObject and other DataAnnotations callers therefore find no
            // object-level errors for any combination of values. It is an explicit interface
            // implementation, reachable only through an IValidatableObject reference. The
            // properties carry no validation attributes, so none of the min/max pairs or other
            // values are checked anywhere in this class.
            yield break;
        }
    }
}
