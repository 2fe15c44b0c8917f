/*
 * Models an underfloor heating distributor as a supply chamber and a return chamber. Init splits
 * the requested connection count into supply and return segments and interleaves their outer ends:
 * supply at even indices, return at odd ones. Index 0 is the supply inlet "VL-In" and index 1 the
 * return outlet "RL-Out". Every later pair is a branch connection that cannot take adapters. The
 * inner ends of both chambers meet at one internal node "zv". SetProdukt, called after Init, gives
 * only the inlet and the outlet the product's side-stub geometry. CreateHeizungsVerteilerSegment
 * lets subclasses build a different segment type.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
    /// <summary>
    /// Bauteil zur Darstellung eines einfachen Fußbodenheizungsverteilers.
    /// Der Vorlauf und der Rücklauf weisen jeweils einen Eingang bzw. Ausgang
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.ThermalTechnic, componentKind.Distributor)]
    public class FußbodenHeizungsVerteiler : ZweiKammernVerteiler
    {
        public override Medium VorlaufMedium => Medium.HeizwasserVorlauf;
        public override Medium RücklaufMedium => Medium.HeizwasserRücklauf;

        /// <summary>
        /// Reading this fails before Init, or when Init got fewer than two connections, because the
        /// segment arrays are then null or empty.
        /// </summary>
        protected ThermischerVerteilerSegment VorlaufEingang => VorlaufSegmente[0];
        protected ThermischerVerteilerSegment RücklaufAusgang => RücklaufSegmente[0];

        public override void Init(int anschlussAnzahl)
        {
            // Sized by the full count but filled only at i*2 and 1+i*2, so with an odd count such
            // as 5 the slot at index 4 stays null in both arrays.
            Anschluss[] anschlüsse = new Anschluss[anschlussAnzahl];
            Anschluss[] internAnschlüsse = new Anschluss[anschlussAnzahl];

            var hydraulicSectionConnectionCount = 2;

            // Anzahl an Segmenten gibt die Gesamtzahl der Anschlüsse geteilt durch den Anschlusstypen wider.
            // Dies sind in diesem Fall der HL und der RL mit jeweils 2 Anschlüssen

            var vorlaufConnectionCount = anschlussAnzahl / hydraulicSectionConnectionCount;

            VorlaufSegmente = new ThermischerVerteilerSegment[vorlaufConnectionCount];
            RücklaufSegmente = new ThermischerVerteilerSegment[vorlaufConnectionCount];

            for (var i = 0; i < vorlaufConnectionCount; i++)
            {
                //VL
                {
                    // Erste Teilstrecke mit speziellen Anschlüssen
                    var anschlussTyp1 = i == 0
                                            ? Anschlusstyp.Eingang
                                            : Anschlusstyp.Ausgang;

                    var anschlussTyp2 = i == 0
                                            ? Anschlusstyp.Ausgang
                                            : Anschlusstyp.Eingang;

                    var anschlussIndex = i * 2;

                    // Branch names come from anschlussIndex - 1: i = 1 gives index 2, name "1" and
                    // segment "VL1"; i = 2 gives "3" and "VL3".
                    var anschlussName1 = i == 0
                                            ? "VL-In"
                                            : $"{anschlussIndex - 1}";

                    var segmentName = i == 0
                                            ? anschlussName1
                                            : $"VL{anschlussName1}";

                    VorlaufSegmente[i] = CreateHeizungsVerteilerSegment(this, new AnschlussCollection(new[] 
                    {
                        ThermischerAnschluss.CreateAnschluss(this.VorlaufMedium, anschlussTyp1, anschlussName1),
                        ThermischerAnschluss.CreateAnschluss(this.VorlaufMedium, anschlussTyp2, anschlussName1 + "- Int")
                    })
                    , segmentName);

                    anschlüsse[anschlussIndex] = VorlaufSegmente[i].Anschluss1;
                    internAnschlüsse[anschlussIndex] = VorlaufSegmente[i].Anschluss2;

                    // Only branch connections lose adapter support; the inlet keeps its default.
                    if ( i > 0 )
                    {
                        anschlüsse[anschlussIndex].CanHaveAdapters = false;
                    }
                }

                // RL
                {
                    // Erster Anschluss speziell

                    var anschlussTyp1 = i == 0
                                            ? Anschlusstyp.Ausgang
                                            : Anschlusstyp.Neutral;

                    var anschlussTyp2 = i == 0
                                            ? Anschlusstyp.Eingang
                                            : Anschlusstyp.Neutral;

                    // Odd slots: i = 1 gives index 3, name "2" and segment "RL2"; i = 2 gives 5,
                    // "4" and "RL4". Supply branch names are therefore odd and return branch names
                    // even.
                    var anschlussIndex = 1 + (i*2);

                    var anschlussName1 = i == 0
                                            ? "RL-Out"
                                            : $"{anschlussIndex - 1}";

                    var segmentName = i == 0
                                            ? anschlussName1
                                            : $"RL{anschlussName1}";

                    RücklaufSegmente[i] = CreateHeizungsVerteilerSegment(this, new AnschlussCollection(new[]
                    {
                        ThermischerAnschluss.CreateAnschluss(this.RücklaufMedium, anschlussTyp1, anschlussName1),
                        ThermischerAnschluss.CreateAnschluss(this.RücklaufMedium, anschlussTyp2, anschlussName1 + "-Int")
                    })
                    , segmentName);

                    anschlüsse[anschlussIndex] = RücklaufSegmente[i].Anschluss1;
                    internAnschlüsse[anschlussIndex] = RücklaufSegmente[i].Anschluss2;

                    if (i > 0)
                    {
                        anschlüsse[anschlussIndex].CanHaveAdapters = false;
                    }
                }
            }

            // Lists all supply segments first and then all return segments, unlike the interleaved
            // order of Anschlüsse.
            Einbauteile = VorlaufSegmente.Concat(RücklaufSegmente).ToArray();

            this.Anschlüsse = new AnschlussCollection(anschlüsse);

            // Supply and return inner ends share this one node.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("zv", internAnschlüsse) };
        }

        /// <summary>
        /// Each segment in Init comes from this method, so an override changes the type of every
        /// supply and return segment.
        /// </summary>
        protected virtual ThermischerVerteilerSegment CreateHeizungsVerteilerSegment(ThermischerVerteiler parent,
            AnschlussCollection anschlüsse, string namensPostfix)
        {
            return new ThermischerVerteilerSegment(parent, anschlüsse, namensPostfix);
        }

        /// <summary>
        /// Setzt das Produkt des Verteilers und sorgt dafür, dass die GeometrieDaten der Anschlüsse korrekt gesetzt werden.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            // Must follow the base call, which supplies the Produkt read below.
            base.SetProdukt(produkt);

            // Only the outer ends of the inlet and outlet get geometry; branch connections keep
            // whatever they had. A null product sets both to null.
            VorlaufEingang.Anschluss1.GeometrieDaten = Produkt?.SeitlicherStutzenAnschluss;
            RücklaufAusgang.Anschluss1.GeometrieDaten = Produkt?.SeitlicherStutzenAnschluss;
        }
    }
}
