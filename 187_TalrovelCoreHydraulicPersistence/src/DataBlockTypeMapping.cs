/*
 * Maps a component-library component kind to the .NET type of the data block that exports its
 * characteristics. GetDataBlockType compares the argument with one group of enum members after
 * another, from top to bottom, and returns the type of the first group that contains it. One kind
 * returns null instead of a type. A kind that no group lists ends in
 * MissingDataBlockTypeMappingException, so callers must handle both outcomes besides a normal
 * type.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Persistence.Exceptions;
using System;

namespace Talrovel.Core.Hydraulic.Persistence
{
    /// <summary>
    /// Has no fields and no constructor logic, so every instance gives the same answers and one
    /// instance can serve all callers. Inside the method the parameter shares its name with its
    /// enum type. C# still resolves each componentKind.X on the right of a comparison to the enum
    /// member, because a simple name that denotes both a variable and its type allows access to the
    /// type's static members.
    /// </summary>
    public class DataBlockTypeMapping : IDataBlockTypeMapping
    {
        /// <summary>
        /// Stellt eine vorbestimmte Mapping-Zuordnung von Bauteillbibliothekskomponenten zu den entsprechenden Exportdatenblöcken zur Verfügung.
        /// </summary>
        /// <param name="componentKind">
        /// Die Bauteillibrary-Komponente, für welche der entsprechende Datenblocktyp ermittelt werden soll.
        /// </param>
        /// <returns>Der .NET-Datentyp des zur übergebenen <paramref name="componentKind"/> gehörende Exportdatenblocks.</returns>
        /// <exception cref="MissingDataBlockTypeMappingException">Wenn zur übergebenen <paramref name="componentKind"/> kein Datenblock ermittelt werden kann.</exception>
        public Type GetDataBlockType(componentKind componentKind)
        {

            // Datenaustausch ignoriert
            if (componentKind == componentKind.SONSTIGESNEUERDATENAUSTAUSCHBAUTEIL)
            {
                // The ignored data-exchange kind is tested first and is the only kind that yields
                // null. A caller that uses the returned Type without a null test fails with a
                // NullReferenceException for this kind, not with the documented exception.
                return null;
            }
            
            // AnbindungsKanal
            if (componentKind == componentKind.ANBKANAL)
            {
                // A kind with a block type of its own is tested with one comparison like this. A
                // new kind of that sort needs an if of the same shape anywhere before the final
                // throw, as long as no earlier group already lists it.
                return typeof(DataBlockAnbindungsKanalMerkmale_2_0);
            }

            // Anschlussteil
            if (
                componentKind == componentKind.PUNKT
                || componentKind == componentKind.EINMUENDUNG
                || componentKind == componentKind.AUSMUENDUNG
                || componentKind == componentKind.ANSCHLUSSBAUTEIL
                || componentKind == componentKind.BZ_ABGANGDEFVERSORGUNG
            )
            {
                // All five kinds of the Anschlussteil group share this block type, so they are
                // persisted with the same data block. Taking a kind out of the list changes the
                // type it is exported with.
                return typeof(DataBlockAnschlussteilMerkmale_4_0);
            }

            // Apparat
            if (
               // Allgemeineritschel
               componentKind == componentKind.SONSTIGERNEUERAPPARAT
               || componentKind == componentKind.SONSTIGERALTERAPPARAT
               || componentKind == componentKind.UNBEKANNTERAPPARAT

               // Wandarmatur
               || componentKind == componentKind.AUSLAUFHAHN
               || componentKind == componentKind.APFSCHLNB
               || componentKind == componentKind.RECHTWNACHSATZ

               // Nachbradel
               || componentKind == componentKind.BZ_NBDELETABGANG
               || componentKind == componentKind.BZ_NBDELETZUFADIABAT
            )
            {
                // Reached for any of the eight kinds of the three subgroups named in the inner
                // comments; the subgroups only structure the condition and all lead to this one
                // type. The BZ_ prefix does not decide the group, since BZ_ABGANGDEFVERSORGUNG is
                // in the Anschlussteil group above and BZ_UELZUFSWANSCHLUSS in the next one.
                return typeof(DataBlockApparatMerkmale_1_0);
            }

            // Apparat mit SW-ANschluss Merkmale
            if (
               // Allgemeineritschel
               componentKind == componentKind.SONSTIGERAPPARATSWANSCHLUSS
               || componentKind == componentKind.BZ_UELZUFSWANSCHLUSS
            )
            {
                // These two kinds get the SW-Anschluss variant instead of the plain Apparat block.
                // The Apparat check runs first, so listing either kind there as well would send it
                // to DataBlockApparatMerkmale_1_0, and this branch would no longer be reached for
                // it.
                return typeof(DataBlockApparatMitSwAnschlussMerkmale_1_0);
            }

            // Enthaertungsanlage
            if (componentKind == componentKind.ENTHAERTUNGSANLAGE)
            {
                return typeof(DataBlockEnthärtungsanlageMerkmale_1_0);
            }

           
            // Bauteil
            // Hier sind auch die Bauteile enthalten, die bisher in Bauteile/Apparate zugeordnet waren,
            // was zwar überholt sein sollte aber aus Gründen der Rückwärtskompatibilität hier so belassen wird.
            if (
                // Allgemeines und Konstruktionsbauteile
                componentKind == componentKind.ABSCHUSSREGGLOCKE
                || componentKind == componentKind.BELDEHNUNG 
                || componentKind == componentKind.BOGENROHR 
                || componentKind == componentKind.DEHNUNGSBOGEN 
                || componentKind == componentKind.FLANSCH 
                || componentKind == componentKind.FLANSCHVERB 
                || componentKind == componentKind.FLEXROHR 
                || componentKind == componentKind.HEIZUNGLFTGROHR 
                || componentKind == componentKind.HEIZUNGSOHL 
                || componentKind == componentKind.HEIZUNGVLFTGROHR 
                || componentKind == componentKind.KNIE 
                || componentKind == componentKind.KUEKNIE 
                || componentKind == componentKind.MUFFE 
                || componentKind == componentKind.NACHBLENDE 
                || componentKind == componentKind.PIG 
                || componentKind == componentKind.QUERSCHNITTSSPRUNG 
                || componentKind == componentKind.REINIGUNGSSTUECK 
                || componentKind == componentKind.ROHR
                || componentKind == componentKind.DOPPELROHR
                || componentKind == componentKind.SCHUTZROHR 
                || componentKind == componentKind.SCHWEISSMUFFE 
                || componentKind == componentKind.SONSTIGERALTERHYDR 
                || componentKind == componentKind.SONSTIGERNEUERHYDR 
                || componentKind == componentKind.STELLTRINNENROHR 
                || componentKind == componentKind.STELLTROHR 
                || componentKind == componentKind.TMSTUECK 
                || componentKind == componentKind.UEBERSTROEMER 
                || componentKind == componentKind.UMF 
                || componentKind == componentKind.UMK 
                || componentKind == componentKind.UNBEKANNTERHYDR 
                || componentKind == componentKind.UNLOESBUEBERG 
                || componentKind == componentKind.VERB 
                || componentKind == componentKind.VORSCHUBFITTING
                || componentKind == componentKind.VORSCHUBMUFFE

                // Garage / Tiefgarage
                || componentKind == componentKind.GAR_FLURLICHTHEIZUNGPERIM
                || componentKind == componentKind.GAR_FLURLICHTHEIZUNGPERIMENERG
                || componentKind == componentKind.GAR_RAMPENTOR
                || componentKind == componentKind.GAR_STEUEREINRICHTUNG
                || componentKind == componentKind.GAR_TIEFGARAGENSTELLPLATZ
                || componentKind == componentKind.GAR_TORVENTILATOR

                // Kaeltetechnik
                || componentKind == componentKind.KAE_DECKENKUEHL 
                || componentKind == componentKind.KAE_KUEHLBALKEN 
                || componentKind == componentKind.KAE_KUEHLWAND 
                || componentKind == componentKind.KAE_LUEKU 
            )
            {
                // Largest group, made of constructional parts, GAR_ garage kinds and KAE_
                // refrigeration kinds. Example: ROHR fails the six checks above (ignored kind,
                // ANBKANAL, Anschlussteil, both Apparat groups, ENTHAERTUNGSANLAGE) and returns
                // here without reaching any later group; DOPPELROHR and SCHUTZROHR take the same
                // path. A prefix does not fix the group: other GAR_ kinds return the
                // Einzelverbraucher, Entnahme-/Spülventil or Ventil block below, and other KAE_
                // kinds the Einzelverbraucher or Tresor block.
                return typeof(DataBlockBauteilMerkmale_1_0);
            }

            // Einrohr Merkmale
            if (
                componentKind == componentKind.EINROHRVENTIL
            )
            {
                // EINROHRVENTIL, EINROHRTHERMVENTIL and EINROHRVOLREG each have their own block
                // type: here, in the next branch and in a branch further down. The checks compare
                // exact enum values, so the shared name stem has no effect on the choice.
                return typeof(DataBlockEinrohrVentilMerkmale_1_0);
            }
            // Einrohr Merkmale mit TemperaturProzent
            if (
                componentKind == componentKind.EINROHRTHERMVENTIL
            )
            {
                return typeof(DataBlockEinrohrThermostatVentilMerkmale_1_0);
            }

            // Dachablauf
            if (
                componentKind == componentKind.REGENENTLASTUNG
                || componentKind == componentKind.DACHWDUNG
            )
            {
                // REGENENTLASTUNG and DACHWDUNG share the Dachablauf block, while HOFADBL, checked
                // next, gets a block type of its own.
                return typeof(DataBlockDachablaufMerkmale_5_0);
            }

            // Hofablauf
            if (
                componentKind == componentKind.HOFADBL
            )
            {
                return typeof(DataBlockHofablaufMerkmale_2_0);
            }

            // Dreiwegemischer
            if (
                componentKind == componentKind.MM3
                || componentKind == componentKind.DREIWEGEMISCHER
                || componentKind == componentKind.DREIWEGEMISCHERTW
                || componentKind == componentKind.SDREIMISCHER
            )
            {
                // Four kinds share one block type, among them the TW variant DREIWEGEMISCHERTW and
                // SDREIMISCHER, so all of them are persisted with the same data block.
                return typeof(DataBlockDreiWegeMischerMerkmale_2_0);
            }

            // Druckerhoeungsanlage
            if (
                componentKind == componentKind.DRUECKERHAN
            )
            {
                return typeof(DataBlockDruckErhöhungsAnlageMerkmale_2_0);
            }

            // DruckMinderer
            if (
                componentKind == componentKind.SDMINDERER
            )
            {
                // SDMINDERER gets the plain pressure-reducer block and DRUCKMINWSWANSCHL, tested
                // next, gets the SW-Anschluss variant. The two branches are independent; their
                // order would matter only if one kind were listed in both.
                return typeof(DataBlockDruckMindererMerkmale_1_0);
            }
            // DruckMinderer mit SW-Anschl
            if (
                componentKind == componentKind.DRUCKMINWSWANSCHL
            )
            {
                return typeof(DataBlockDruckMindererMitSwAnschlussMerkmale_1_0);
            }

            // Entnahmeguppe
            if (
                componentKind == componentKind.EGRUTTP 
            )
            {
                // EGRUTTP alone maps to the plain Sicherheitstrennstation block, and RK5TTP and
                // EC3RK5GRUKAEP get the category-5 variant in the next branch. RK5 and EC3RK5
                // without the suffix are different enum members and return the Inliner block
                // further down.
                return typeof(DataBlockSicherheitstrennstationMerkmale_1_0);
            }
            // Entnahmeguppe mit C3 beides Kat.5
            if (
                componentKind == componentKind.RK5TTP
                || componentKind == componentKind.EC3RK5GRUKAEP
            )
            {
                return typeof(DataBlockSicherheitstrennstationKategorie5Merkmale_1_0);
            }

            // Löschwasserübergabe
            if (
                componentKind == componentKind.LOESCHWUEBERG
            )
            {
                return typeof(DataBlockLöschwasserübergabestationMerkmale_1_0);
            }           

            // durchlauferhitzermitkvswert
            if (
                componentKind == componentKind.DURCHLAUFERHITZMITKVSWERT
            )
            {
                // The two Durchlauferhitzer kinds map to different block types, one with a kvs
                // value and one with a switching pressure. Neither block type is shared with any
                // other kind.
                return typeof(DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0);
            }

            // durchlauferhitzermitschaltdruck
            if (
                componentKind == componentKind.DURCHLAUFERHITZMITSCHALTDRUCK
            )
            {
                return typeof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0);
            }

            // Einzelverbraucher
            if (
                // Sonstige Hydraulische Komponenten
                componentKind == componentKind.SONSTIGERHYDRAULISCHERNEU
                || componentKind == componentKind.SONSTIGERHYDRAULISCHERALT
                || componentKind == componentKind.UNBEKANNTERHYDRAULISCHER

                // Koerper (Zeitschaltuhr) Neubau
                || componentKind == componentKind.ERSATZSTROEM

                // Einzelverbraucher
                || componentKind == componentKind.WHA
                || componentKind == componentKind.ABSCHWAECHUNG
                || componentKind == componentKind.SONSTIGERWWAPP

                // Garage / Tiefgarage
                || componentKind == componentKind.GAR_ABLAUFENTWAESSERUNGSROST
                || componentKind == componentKind.GAR_RAMPENHEIZUNGZAEHLER
                || componentKind == componentKind.GAR_RAMPENHEIZUNG

                // Glas / Porzellan
                || componentKind == componentKind.GLES_DECKENBRAUSE
                || componentKind == componentKind.GLES_EINRICHTG
                || componentKind == componentKind.GLES_RINGBRAUSE

                // Heizung / Balkon
                || componentKind == componentKind.FBH_ANBINDLG
                || componentKind == componentKind.HZAPP_ANBINDG
                || componentKind == componentKind.HZAPP_EHESSELG
                || componentKind == componentKind.MVANBINDG
                || componentKind == componentKind.FHBALKONGELAENDER
                || componentKind == componentKind.EBRAUSE

                // Kaeltetechnik
                || componentKind == componentKind.KAE_ANBPUNKT
                || componentKind == componentKind.KAE_UNTSTPUNKT
                || componentKind == componentKind.KAE_KLASSKONSOLE
            )
            {
                // Einzelverbraucher block for the unknown and other hydraulic kinds and for
                // consumer kinds from garage, glass and porcelain, heating and balcony, and
                // refrigeration. Names alone do not tell the group. GAR_ABLAUFENTWAESSERUNGSROST
                // returns here, while GAR_ENTWAESSERUNGSROST returns the Ventil block further
                // down. SONSTIGERNEUERHYDR in the Bauteil group is a different member from
                // SONSTIGERHYDRAULISCHERNEU listed here.
                return typeof(DataBlockEinzelVerbraucherMerkmale_3_0);
            }

            // Tresor
           if (
                // Koerper (Verbindung)
                componentKind == componentKind.EINBAUNAEHE

                // Kaeltetechnik
                || componentKind == componentKind.KAE_TRESOR
            )
            {
                // Pairs EINBAUNAEHE with KAE_TRESOR, the one KAE_ kind that returns the Tresor
                // block rather than the Bauteil or Einzelverbraucher block.
                return typeof(DataBlockTresorMerkmale_1_0);
            }

            // Entnahme-/Speülventil
            if (
                // Entnahme - und Speülventil
                componentKind == componentKind.ENTVENTIL

                // Garage / Tiefgarage
                || componentKind == componentKind.GAR_SPUELVENTIL

                // Glas / Porzellan
                || componentKind == componentKind.GLES_FUSSSPUELWC
            )
            {
                // ENTVENTIL shares its block with one garage kind and one glass-and-porcelain
                // kind. The double-connection ENTVENTILWDOPPEL gets its own variant next, and
                // SPVENTIL returns the separate Spülventil block further down.
                return typeof(DataBlockEntnahmeSpülventilMerkmale_3_0);

            }

            // Entnahme-/Speülventil mit Doppelanschluss
            if (
                // Entnahme - und Speülventil
                componentKind == componentKind.ENTVENTILWDOPPEL
            )
            {
                return typeof(DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0);
            }

            // Entwaesserungsobjekt
            if (
                componentKind == componentKind.AUSGUSS
                || componentKind == componentKind.BODENEIN
            )
            {
                // AUSGUSS and BODENEIN are the two kinds exported as Entwässerungsobjekt.
                return typeof(DataBlockEntwässerungsObjektMerkmale_3_0);
            }

            // Fettbauteil
            if (
                componentKind == componentKind.FETAB
                || componentKind == componentKind.FETABZULPUMPE
                || componentKind == componentKind.SAMMELSCHACHT
            )
            {
                // FETAB, FETABZULPUMPE and SAMMELSCHACHT share the Fettabscheider block, while
                // FAPTWAB and TWABPUMPE, tested next, get the Tw variant. Which of the two blocks
                // a pump kind lands in depends only on its enum member.
                return typeof(DataBlockFettAbscheiderMerkmale_1_0);
            }

            // Fettbauteiltwabfortpumpe
            if (
                componentKind == componentKind.FAPTWAB
                || componentKind == componentKind.TWABPUMPE
            )
            {
                return typeof(DataBlockFettAbscheiderTwMerkmale_1_0);
            }

            // Fussbodenheizung
            if (
                componentKind == componentKind.FBH
            )
            {
                return typeof(DataBlockFußbodenHeizungsMerkmale_3_0);
            }

            // Hauptzweig
            if (
                // Hauptzweig
                componentKind == componentKind.HAUPTZWEIG
            )
            {
                // HAUPTZWEIG is exported with the Hausanschlussgruppe block even though its
                // heading says Hauptzweig; TP, in the Startbauteil group below, does not use this
                // block.
                return typeof(DataBlockHausanschlussGruppeMerkmale_1_0);
            }

            // Heizkoerper
            if (
                componentKind == componentKind.RADIATOR
                || componentKind == componentKind.HKHYGR
                || componentKind == componentKind.KK
            )
            {
                // RADIATOR, HKHYGR and KK all use the same Heizkörper block type.
                return typeof(DataBlockHeizKörperMerkmale_6_0);
            }

            // Heizungsverteiler
            if (
                // Kompaktverteiler
                componentKind == componentKind.KOMPVTBAUSATZ
                || componentKind == componentKind.KOMPVTEILER
                || componentKind == componentKind.HZVT
                || componentKind == componentKind.HZVTFB
                || componentKind == componentKind.HZVTRAD
            )
            {
                // The two compact-distributor kinds and HZVT, HZVTFB and HZVTRAD share the
                // Heizungsverteiler block. HZVTEND is not in this list and gets the end-component
                // block in the next branch.
                return typeof(DataBlockHeizungsVerteilerMerkmale_1_0);
            }

            //Heizungsendverteiler
            if (
                componentKind == componentKind.HZVTEND
            )
            {
                return typeof(DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0);
            }

            // Hydraulischeweiche
            if (
                componentKind == componentKind.HYDWEICHE
                || componentKind == componentKind.HYDWEICHEANLPUMPEN
            )
            {
                return typeof(DataBlockHydraulischeWeicheMerkmale_1_0);
            }

            // PUFFER and PUFFERPUMPE both return the flowed-through buffer storage block, so the
            // pump kind never reaches the block used for PUMPE.
            if (
                // Pufferspeicher
                componentKind == componentKind.PUFFER
                || componentKind == componentKind.PUFFERPUMPE
            )
            {
                return typeof(DataBlockPufferspeicherDurchflossenMerkmale_1_0);
            }

            // Inliner
            if (
                componentKind == componentKind.RK5
                || componentKind == componentKind.EC3RK5
                || componentKind == componentKind.VOR2023RK5
                || componentKind == componentKind.VOR2023EC3RK5
            )
            {
                // The Inliner block covers RK5 and EC3RK5 plus a prefixed variant of each. These
                // four members are distinct from RK5TTP and EC3RK5GRUKAEP, which already returned
                // the category-5 Sicherheitstrennstation block above.
                return typeof(DataBlockInlinerBauteilMerkmale_1_0);
            }

            // Waermetauscher
            if (
                componentKind == componentKind.BLOCKWT
                || componentKind == componentKind.PLATTWT
            )
            {
                // BLOCKWT and PLATTWT share one Wärmetauscher block type.
                return typeof(DataBlockWärmeTauscherMerkmale_1_0);
            }

            //Kaltwasserregulierventil
            if (
                componentKind == componentKind.KWRVENTIL
            )
            {
                // KWRVENTIL and KWK, tested next, are single-kind branches with block types of
                // their own, even though both names start with KW.
                return typeof(DataBlockKaltwasserRegulierVentilMerkmale_2_0);
            }

            //Kaltwasserkuehler
            if (
                componentKind == componentKind.KWK
            )
            {
                return typeof(DataBlockKaltwassserKühlerMerkmale_2_0);
            }

            // MESSARMATUR has no heading comment and is the only kind mapped to the Messarmatur
            // block.
            if (
                componentKind == componentKind.MESSARMATUR
            )
            {
                return typeof(DataBlockMessarmaturMerkmale_1_0);
            }

            // Mischverbraucher
            if (
                // Allgemeine Mischverbraucher
                componentKind == componentKind.TWAPPARAT

                // Mischverbraucher (Spezialisiert)
                || componentKind == componentKind.WANNE
                || componentKind == componentKind.DUSCHWANNE
                || componentKind == componentKind.HAFBADAUFW

                // Allgemeine Mischverbraucher mit Zirkulation
                || componentKind == componentKind.TWAPPARATWZIRK
                || componentKind == componentKind.USBAPPARATAUSW
                || componentKind == componentKind.APP_UE
            )
            {
                // Seven kinds share the Mischverbraucher block, grouped by the inner comments into
                // general, specialised and circulation-carrying consumers. TWAPPARAT and
                // TWAPPARATWZIRK are separate members but are exported with the same block type.
                return typeof(DataBlockMischVerbraucherMerkmale_5_0);
            }

            // Notablauf
            if (
                componentKind == componentKind.NOTABL
                || componentKind == componentKind.UEBERLAUF
            )
            {
                // NOTABL and UEBERLAUF both use the Notablauf block.
                return typeof(DataBlockNotablaufMerkmale_4_0);
            }

            // Pumpe
            if (
                componentKind == componentKind.PUMPE
            )
            {
                // PUMPE and PUMPO, tested next, are separate members with separate block types.
                // Pump kinds such as PUFFERPUMPE, HYDWEICHEANLPUMPEN or TWABPUMPE have already
                // returned in earlier groups.
                return typeof(DataBlockPumpenMerkmale_1_0);
            }

            // Pumpstation
            if (
                componentKind == componentKind.PUMPO
            )
            {
                return typeof(DataBlockPumpStationMerkmale_1_0);
            }

            // Thermostatventil
            if (
                // Thermostatventil
                componentKind == componentKind.THERMOSTVENTIL

                // Temperaturregelventil
                || componentKind == componentKind.TEMPREGVENTIL
            )
            {
                // THERMOSTVENTIL and TEMPREGVENTIL share the thermostatic-valve block.
                // THERMOSTVENVOLREG and EINHVENTIL get the extended block with volume-flow
                // regulator in the next branch.
                return typeof(DataBlockThermostatventilMerkmale_1_0);
            }

            // Thermostatventil Inkl. Volumenstromregler
            if (
                // Ventile mit Volumenstromregler
                componentKind == componentKind.THERMOSTVENVOLREG

                // Einheitenventil
                || componentKind == componentKind.EINHVENTIL
            )
            {
                return typeof(DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0);
            }

            // Regulierventil
            if (
                // Regulierventil, .HDS
                componentKind == componentKind.REGVENTIL

                // Anbindungsadapter
                || componentKind == componentKind.ANBGRUAP

                // Regelventil
                || componentKind == componentKind.REGUVENTIL
                || componentKind == componentKind.VOLREGVENT
            )
            {
                // Four kinds share the Regulierventil block, among them ANBGRUAP and VOLREGVENT.
                // THERMOSTVENVOLREG is a different member and has already returned in the branch
                // before.
                return typeof(DataBlockRegulierVentilMerkmale_2_0);
            }

            // Einrohrvolumenstromregler-Neu
            if (
                componentKind == componentKind.EINROHRVOLREG
            )
            {
                // EINROHRVOLREG is the third one-pipe kind and maps to a block type of its own.
                return typeof(DataBlockEinrohrVolumenstromReglerMerkmale);
            }

            // Ruecklaufverschraubung
            if (
                componentKind == componentKind.RLV
            )
            {
                return typeof(DataBlockRücklaufverschraubungMerkmale_1_0);
            }

            // Schacht
            if (
                // Allgemeiner Schacht
                componentKind == componentKind.SCHACHTOBJ

                // Sinkkasten
                || componentKind == componentKind.SINKKASTEN
            )
            {
                // SCHACHTOBJ and SINKKASTEN share the general Schacht block. MWWS, SCHACHTOBJM2E
                // and SCHACHTOBJM3E each get a dedicated type in the next three branches, and
                // SAMMELSCHACHT has already returned the Fettabscheider block.
                return typeof(DataBlockSchachtMerkmale_3_0);
            }

            // Mischwasserschacht
            if (
                componentKind == componentKind.MWWS
            )
            {
                return typeof(DataBlockMischwasserSchachtMerkmale_1_0);

            }

            // Schacht mit 2 Eingaengen
            if (
                componentKind == componentKind.SCHACHTOBJM2E
            )
            {
                return typeof(DataBlockSchachtMit2EingängenMerkmale_1_0);
            }

            // Schacht mit 3 Eingaengen
            if (
                componentKind == componentKind.SCHACHTOBJM3E
            )
            {
                return typeof(DataBlockSchachtMit3EingängenMerkmale_1_0);
            }

            // Entspannungspunkt
            if (
                componentKind == componentKind.ENTSPPKT
            )
            {
                return typeof(DataBlockEntspannungspunktMerkmale_2_0);
            }

            // Sonderbauteil HP10655 
            if (
                componentKind == componentKind.REGEN_WECH
            )
            {
                // REGEN_WECH and REGENRUECKHAEM, tested next, map to different block types even
                // though both names start with REGEN.
                return typeof(DataBlockRegenspendenwechselMerkmale_1_0);
            }

            // Rueckhalteraum
            if (
                componentKind == componentKind.REGENRUECKHAEM
            )
            {
                return typeof(DataBlockRegenrückhalteraumMerkmale_2_0);
            }

            // Sicherheitsventil
            if (
                componentKind == componentKind.SICHVENTIL
            )
            {
                return typeof(DataBlockSicherheitsVentilMerkmale_1_0);
            }

            // Speicher-Trinkwasserwaermer mit Zirkulation
            if (
                componentKind == componentKind.SPEICHERTWEMITZIRK
                || componentKind == componentKind.SPERZIRK
            )
            {
                // SPEICHERTWEMITZIRK and SPERZIRK share the block for storage water heaters with
                // circulation.
                return typeof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0);
            }

            // Spuelventil
            if (
                // Spuelventil
                componentKind == componentKind.SPVENTIL
            )
            {
                // SPVENTIL alone uses the Spülventil block; ENTVENTIL and GAR_SPUELVENTIL have
                // already returned the combined Entnahme-/Spülventil block.
                return typeof(DataBlockSpülventilMerkmale_3_0);
            }

            // Startbauteil
            if (
                // Funktionale Anbindung
                componentKind == componentKind.ANBABZTERMTP

                // Bauteil
                || componentKind == componentKind.WASSERZAEHLER

                // HAG (Hausanschlussgruppe)
                || componentKind == componentKind.TP
            )
            {
                // ANBABZTERMTP, WASSERZAEHLER and TP, taken from the three subgroups in the inner
                // comments, share the Startbauteil block. DRUCKENTWAESSERUNGUEBTP, tested next,
                // has its own block despite the similar suffix.
                return typeof(DataBlockStartBauteilMerkmale_3_0);
            }

            // Druckentwaesserung, Anfangsuebergabepunkt
            if (
                componentKind == componentKind.DRUCKENTWAESSERUNGUEBTP
            )
            {
                return typeof(DataBlockDruckentwässerungAnfangsÜbergabePunktMerkmale_1_0);
            }

            // Stopfen
            if (
                componentKind == componentKind.STOPFENAUSMUENDUNG
                || componentKind == componentKind.HDR_ANSCHSTP
                || componentKind == componentKind.STOPFENEINMUENDUNG
                || componentKind == componentKind.TWE_NATTGLZIRK
                || componentKind == componentKind.UMST_ABW_STOP
            )
            {
                // Five kinds share the Stopfen block, including HDR_ANSCHSTP, TWE_NATTGLZIRK and
                // UMST_ABW_STOP, whose names do not contain STOPFEN. Membership comes only from
                // this list.
                return typeof(DataBlockStopfenMerkmale_1_0);
            }

            // Stroemungsteiler
            if (
                componentKind == componentKind.STROEMUNGSTEILER
            )
            {
                return typeof(DataBlockStrömungsteilerMerkmale_1_0);
            }

            // ThermoBox
            if (
                componentKind == componentKind.THERMOBOX
            )
            {
                return typeof(DataBlockThermoBoxMerkmale_2_0);
            }

            //ThermoStation
            if (
                componentKind == componentKind.HKVTNORM
                || componentKind == componentKind.HKVTMGERDE
                || componentKind == componentKind.HKVTNORMZIRK
                || componentKind == componentKind.HKVTMGERDEZIRK
            )
            {
                // HKVTNORM and HKVTMGERDE, each with and without the ZIRK suffix, share the
                // ThermoStation block. HKV is a different member and returns the Ventil block
                // further down.
                return typeof(DataBlockThermoStationMerkmale_3_0);
            }

            //Wohnungsübergabe Station
            if (
                // WWS
                componentKind == componentKind.WWS_WARMWASSERSTAT
                || componentKind == componentKind.WWS_WOBNBELDGSZENTR

                // WVS
                || componentKind == componentKind.WVS_WASSERVERTSTAT
                || componentKind == componentKind.WVS_WOBNBELDGZENTR

                // WWVS
                || componentKind == componentKind.WWVS_WARMWASSERVERTSTAT
                || componentKind == componentKind.WWVS_WOBNBELDGZENTR
            )
            {
                // All six WWS, WVS and WWVS kinds share one Wohnungsübergabestation block, so the
                // three subgroups differ only in the enum values they list.
                return typeof(DataBlockWohnungsÜbergabeStationMerkmale_2_0);
            }

            //Tstueck
            if (
                // T-Stueck
                componentKind == componentKind.TSTUECK
                || componentKind == componentKind.TSTUECKWZIRK
            )
            {
                // TSTUECK and TSTUECKWZIRK share the T-piece block; TMSTUECK is a Bauteil kind and
                // returned much earlier.
                return typeof(DataBlockTstückMerkmale_2_0);
            }

            // Ventil
            if (
                // Allgemeine Ventile
                componentKind == componentKind.VENTIL
                || componentKind == componentKind.BKVENSPIND
                || componentKind == componentKind.HKV


                // Ventil auf HGA-Bogenrohr
                || componentKind == componentKind.AUSBAUBOHNENVENTIL

                //AbsperrventilSWAnschluss
                || componentKind == componentKind.SW_ANSCHLUSS
                || componentKind == componentKind.TSA_SWANG
                || componentKind == componentKind.TSA_SWVEN

                // Garage / Tiefgarage
                || componentKind == componentKind.GAR_ENTWAESSERUNGSROST

                // ventileSchlauchverschraubung
                || componentKind == componentKind.SCHLAUCHVERSCHRAUBNG
                || componentKind == componentKind.SCHLAUCHANSCHLUSSVENTIL
            )
            {
                // The Ventil block collects general valves, the valve on the HGA bend, the
                // SW-Anschluss shut-off kinds, a garage grating and the hose-connection kinds.
                // More specific valve kinds such as REGVENTIL, THERMOSTVENTIL or SICHVENTIL have
                // already returned in their own branches.
                return typeof(DataBlockVentilMerkmale_1_0);
            }

            // ThermischerErzeuger
            if (
           // Heizkuessel
           componentKind == componentKind.HEIZKESSEL
          || componentKind == componentKind.BRENNWERTTHERME
          || componentKind == componentKind.HEIZKESSELGEBL
          || componentKind == componentKind.HEIZKESSELMEHZEHZLERG

                // Waermepumpe
                || componentKind == componentKind.WAERMEPUMPE
                || componentKind == componentKind.CO2_WP

                // SonstigerErzeuger
                || componentKind == componentKind.SONSTIGERERZEUGER
            )
            {
                // Boilers, heat pumps and the other-generator kind share the ThermischerErzeuger
                // block; CO2_WP is listed next to WAERMEPUMPE and so exports the same block type.
                return typeof(DataBlockThermischerErzeugerMerkmale_2_0);
            }

            // WaermeVerbraucherMitKvOderZetaWert
            if (
                componentKind == componentKind.HBUEBERGABEUMG
                || componentKind == componentKind.HUMFOEFEN
                || componentKind == componentKind.KUEKUEAPP
            )
            {
                // HBUEBERGABEUMG, HUMFOEFEN and KUEKUEAPP share the block for heat consumers with
                // a kv or zeta value.
                return typeof(DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0);
            }

            // HeizungsErsatzbauteil
            if (
                componentKind == componentKind.HZGERSATZBAUT
            )
            {
                return typeof(DataBlockHeizungsErsatzBauteilMerkmale_1_0);
            }

            // TWVTLR is the last mapped kind. Every value that reaches this check has failed all
            // earlier ones, so kinds near the end cost the most comparisons.
            if (
               // TWVerteiler
               componentKind == componentKind.TWVTLR
            )
            {
                return typeof(DataBlockTrinkwasserVerteilerMerkmale_1_0);
            }

            // Reached by every kind that no branch lists, including enum members added later, so
            // an unmapped kind fails here at run time rather than at compile time. The exception
            // receives the kind so it can be named. A new kind needs a branch above this line.
            throw new MissingDataBlockTypeMappingException(componentKind);

        }

    }
}
