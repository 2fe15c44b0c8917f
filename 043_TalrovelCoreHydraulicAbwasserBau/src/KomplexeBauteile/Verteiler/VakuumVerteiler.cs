/*
 * Models a vacuum manifold whose connections are built by Init, not by the constructor. Init
 * creates one two-connection segment per requested connection: segment 0 is the single outlet, all
 * others are inlets, and the inner end of every segment joins one internal node named "vvt".
 * SetProdukt then copies connection geometry from the manifold product onto the outer connections
 * and gives the outlet its own side-branch geometry.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Verteiler;

[BauteilRegistration]
[ComponentKind(componentTrade.SanitaerTrinkwasserUndEntwaesserungsanlagen, componentKind.Verteiler)]
[Serializable]
public class VakuumVerteiler : KomplexesBauteil, IBauteilMitInitMethode, IBauteilMitFixemProdukt
{
    public override string[] TypNamen => new[]
    {
        Properties.Resources.BauteilTyp_Verteiler,
    };

    public VakuumVerteilerSegment[] VerteilerSegmente { get; set; }

    public VakuumVerteiler()
    {
        this.Merkmale = new BauteilMerkmale();
    }

    /// <summary>
    /// For anschlussAnzahl 3 the outer connections are "Out", "In-1" and "In-2", and the inner ones
    /// are "Out-Int", "In-1-Int" and "In-2-Int"; a negative count throws OverflowException when the
    /// arrays are created.
    /// </summary>
    public void Init(int anschlussAnzahl)
    {
        var außenAnschlüsse = new Anschluss[anschlussAnzahl];
        var innenAnschlüsse = new Anschluss[anschlussAnzahl];

        this.VerteilerSegmente = new VakuumVerteilerSegment[anschlussAnzahl];

        for (int i = 0; i < anschlussAnzahl; i++)
        {
            var segmentAnschlussName = i == 0 ? "Out" : $"In-{i}";
            var außenAnschlussTyp = i == 0 ? Anschlusstyp.Ausgang : Anschlusstyp.Eingang;
            // The inner direction is the reverse of the outer one, so flow entering an inlet
            // leaves toward the node, and flow from the node enters the outlet segment.
            var innenAnschlussTyp = i == 0 ? Anschlusstyp.Eingang : Anschlusstyp.Ausgang;

            var außenAnschluss = new AbwasserAnschluss(außenAnschlussTyp) {Name = segmentAnschlussName, Medium = Medium.Abwasser,};
            var innenAnschluss = new AbwasserAnschluss(innenAnschlussTyp) {Name = segmentAnschlussName + "-Int", Medium = Medium.Abwasser,};

            var segmentAnschlüsse = new AnschlussCollection(außenAnschluss, innenAnschluss);

            this.VerteilerSegmente[i] = new(this, segmentAnschlüsse);

            außenAnschlüsse[i] = this.VerteilerSegmente[i].Anschluss1;
            innenAnschlüsse[i] = this.VerteilerSegmente[i].Anschluss2;
        }

        this.Einbauteile = this.VerteilerSegmente;
        this.Anschlüsse = new AnschlussCollection(außenAnschlüsse);
        this.InterneKnoten = new[]
        {
            NetworkNode.CreateInternalNode("vvt", innenAnschlüsse),
        };
    }

    public Talrovel.Material.TechnicalData.RohreFormstücke.IGeometrieAnschlussDaten Ausgang => this.Produkt?.SeitlicherStutzenAnschluss;

    public new Talrovel.Material.TechnicalData.Verteiler.IVerteiler Produkt => (Talrovel.Material.TechnicalData.Verteiler.IVerteiler)base.Produkt;

    /// <summary>
    /// Init must have run first, so that First is the "Out" connection; with zero connections First
    /// throws InvalidOperationException.
    /// </summary>
    public override void SetProdukt(Talrovel.Material.TechnicalData.IProdukt produkt)
    {
        base.SetProdukt(produkt);

        foreach (var anschluss in this.Anschlüsse)
        {
            // Every outer connection first gets the branch geometry, which is null when no product
            // is set.
            anschluss.GeometrieDaten = this.Produkt?.AbgangsAnschluss;
        }

        this.Anschlüsse.First().GeometrieDaten = this.Ausgang;
    }
}
