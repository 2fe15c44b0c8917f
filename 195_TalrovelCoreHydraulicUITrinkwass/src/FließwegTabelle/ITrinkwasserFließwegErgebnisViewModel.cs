using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    /// <summary>
    /// Result row for one drinking-water flow path, with its section results available for the
    /// detail view.
    /// </summary>
    public interface ITrinkwasserFließwegErgebnisViewModel : IFließwegErgebnisViewModel
    {
        /// <summary>
        /// Fills TeilstreckenViewModels; call it before reading that collection, which is otherwise
        /// not guaranteed to be populated.
        /// </summary>
        void SetTeilstreckenErgebnisViewModels();

        IEnumerable<TrinkwasserTeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; set; }

        /// <summary>
        /// Identifies the pressure stage this flow path belongs to.
        /// </summary>
        string DruckstufenId { get; }

        /// <summary>
        /// Medium
        /// </summary>
        Medium Layer { get; }

        #region Strings

        /// <summary>
        /// Name of the usage unit the flow path is assigned to, as text for the table.
        /// </summary>
        string NutzungsEinheit { get; }
        #endregion


        #region ReadOnly Properties

        /// <summary>
        /// Mindestversorgungsdruck
        /// </summary>
        Druck? MindestVersorgungsdruck { get; }


        /// <summary>
        /// Druckverlust in der Hausanschlussleitung
        /// </summary>
        DruckVerlust? DruckverlustInDerHausanschlussleitung { get; }


        /// <summary>
        /// Druckverlust im Hauswasserzähler
        /// </summary>
        DruckVerlust? DruckverlustImHauswasserzähler { get; }


        /// <summary>
        /// Mindestdruck nach dem Hauswasserzähler
        /// </summary>
        Druck? MindestdruckNachDemHauswasserzähler { get; }


        /// <summary>
        /// Geodätische Höhe
        /// </summary>
        Länge? GeodätischeHöhe { get; }


        /// <summary>
        /// Druckverlust aus geodätischem Höhenunterschied
        /// </summary>
        DruckVerlust? DruckverlustAusGeodätischemHöhenunterschied { get; }


        /// <summary>
        /// Druckverluste aus Apparaten
        /// </summary>
        DruckVerlust? ApparateDruckverluste { get; }


        /// <summary>
        /// Fließdruck
        /// </summary>
        Druck? Fließdruck { get; }


        /// <summary>
        /// Ruhedruck
        /// </summary>
        Druck? Ruhedruck { get; }


        /// <summary>
        /// Summe der Druckverluste aus Rohrreibung und Einzelwiderständen
        /// </summary>
        DruckVerlust? SummeDruckverlustAusRohrreibungUndEinzelwiderständen { get; }


        /// <summary>
        /// Prozentualer Anteil für Einzelwiderstände
        /// </summary>
        Verhältnis? ProzentualerAnteilFürEinzelwiderstände { get; }


        /// <summary>
        /// Verfügbarer Druckverlust (Pro Meter)
        /// </summary>
        DruckVerlust VerfügbarerDruckVerlustProMeter { get; }


        /// <summary>
        /// Verfügbar für Druckverluste aus Rohrreibung und Einzelwiderständen (In Teilstrecken)
        /// </summary>
        Druck? VerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken { get; }


        /// <summary>
        /// Summe der Druckverluste in Reguliereinrichtungen
        /// </summary>
        DruckVerlust? SummeDerDruckverlusteInReguliereinrichtungen { get; }


        /// <summary>
        /// Druckdifferenz der Zirkulationspumpen
        /// </summary>
        DruckVerlust? DruckdifferenzDerZirkulationspumpen { get; }


        /// <summary>
        /// Ausstoßzeit
        /// </summary>
        TimeSpan? Ausstoßzeit { get; }


        /// <summary>
        /// Nicht zirkulierendes Volumen
        /// </summary>
        Volumen? NichtZirkulierendesVolumen { get; }


        /// <summary>
        /// Mindestfließdruck Entnahmearmatur
        /// </summary>
        Druck? MindestfließdruckEntnahmearmatur { get; }


        /// <summary>
        /// Weitere Fließwege zum selben Verbraucher
        /// </summary>
        string WeitereFließwegeZumSelbenVerbraucher { get; }


        /// <summary>
        /// Weitere Fließwege zum selben Verbraucher ToolTip
        /// </summary>
        string WeitereFließwegeZumSelbenVerbraucherToolTip { get; }


        /// <summary>
        /// Summe der Druckverluste aus Strömungsteilern
        /// </summary>
        DruckVerlust? SummeDruckverlustAusStrömungsteilern { get; }


        /// <summary>
        /// Summe der Druckverluste aus Rückflussverhinderern und KFR Ventilen im Rücklauf
        /// </summary>
        DruckVerlust? SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf { get; }
        #endregion
    }
}
