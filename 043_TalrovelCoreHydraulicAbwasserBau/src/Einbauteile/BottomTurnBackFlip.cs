/*
 * Models a two-port drainage fitting that counts as a replacement for an elbow and shows as either
 * a bottom turn or a back flip, chosen by the IsBackFlip flag. The constructor creates both
 * wastewater connections and permits adapters on them. SetProdukt later fills each connection's
 * geometry from the matching connection of the chosen fitting product. The pipe-network interface
 * reads and writes the same Merkmale object.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.BottomTurnBackFlip)]
    public class BottomTurnBackFlip: BauteilMitZweiAnschlüssen<BauteilMerkmale>, IFormstückMitEinzelwiderstandsKurzzeichen, IEinbauteilErsetztWinkel
    {
        #region Properties
        /// <inheritdoc />
        public override string[] TypNamen => new[] { DisplayName };

        public override string DisplayName
        {
            // The display name, and through it TypNamen, depends only on IsBackFlip: true gives
            // "BackFlip", false gives "BottomTurn".
            get => IsBackFlip ? "BackFlip" : "BottomTurn";
            // Assigned names are dropped, so the shown name always matches the flag.
            set
            {
                
            }
        }

        public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.FortsatzTichelmann1U;

        public bool IsBackFlip { get; set; } 
        #endregion

        public BottomTurnBackFlip()
        {
            Merkmale = new BauteilMerkmale();
            Anschlüsse = new AnschlussCollection(
                new AbwasserAnschluss { Name = Ports.No1, Medium = Common.Domaintypes.Hydraulik.Medium.Abwasser },
                new AbwasserAnschluss { Name = Ports.No2, Medium = Common.Domaintypes.Hydraulik.Medium.Abwasser }
            );
            Anschlüsse.SetCanHaveAdapters(true);
        }

        public new IFormstückMit2Anschlüssen? Produkt => (IFormstückMit2Anschlüssen?)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // With no product set, the null-conditional access leaves both connections without
            // geometry data; otherwise port 1 and port 2 take the product's first and second
            // connection.
            Anschluss1.GeometrieDaten = ((IBauteilMitZweiAnschlüssen?)Produkt)?.Anschluss1;
            Anschluss2.GeometrieDaten = ((IBauteilMitZweiAnschlüssen?)Produkt)?.Anschluss2;
        }

        #region IRohrnetzBauteil
        /// <summary>
        /// Explicit interface implementation that routes the pipe-network view of Merkmale to this
        /// class's own Merkmale, so both views share one object.
        /// </summary>
        Core.PipeNetwork.Model.Bauteile.BauteilMerkmale Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil.Merkmale
        {
            get => Merkmale;
            set => Merkmale = value;
        }
        #endregion
    }
}
