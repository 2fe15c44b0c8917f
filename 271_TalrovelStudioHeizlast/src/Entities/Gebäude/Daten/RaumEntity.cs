/*
 * Room data symbol whose values are copied from a DHCI room symbol into properties bound to the
 * CAD block's text attributes. When it is placed, OnEntityAdded either adopts the DHCI object the
 * provider is currently creating, or makes a new symbol for the floor under the block's centre,
 * numbers it and runs the symbol editor step.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Interface.DHCI;
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Studio.Heizlast.Configuration;
using Talrovel.Studio.Heizlast.Dhci;
using System.Windows.Input;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [CadEntityRegistrationAttribute("RaumEntity", "Raumdaten", "DEND_HL_RS")]
    [Serializable]
    public class RaumEntity : GebäudeDatenEntity
    {
        public string Bemerkung { get; set; }

        [CadTextAttributeBinding(TagText = "Nr")]
        [DisplayName("Raumnummer")]
        [Description("Vollständige Raumnummer [Gebäudeeinheit].[Etagennummer].[Raumnummer]")]
        [ReadOnly(true)]
        public string Raumnummer { get; set; }

        [CadTextAttributeBinding(TagText = "Bez")]
        [ReadOnly(true)]
        [DisplayName("Bezeichnung")]
        [Description("Bezeichnung")]
        public string Bezeichnung { get; set; }

        [CadTextAttributeBinding(TagText = "A", FormatString = "{0:F2} m²")]
        [ReadOnly(true)]
        [DisplayName("Fläche")]
        [Description("Raumfläche in (m²)")]
        public double Fläche { get; set; }

        /// <summary>
        /// Positives and negatives are shown with digit grouping and zero as a dash, e.g. 20 gives
        /// "20 °C" and 0 gives "- °C".
        /// </summary>
        [CadTextAttributeBinding(TagText="TI", FormatString = "{0:#,0;-#,0;-} °C")]
        [ReadOnly(true)]
        [DisplayName("Innentemperatur")]
        [Description("Norminnentemperatur in (°C)")]
        public double Innentemperatur { get; set; }

        [CadTextAttributeBinding(TagText="QN", FormatString = "{0:F0} W")]
        [ReadOnly(true)]
        [DisplayName("Norm")]
        [Description("Normheizlast in (W)")]
        public double QNorm { get; set; }

        /// <summary>
        /// Not written to XML and hidden from the property grid; in this class it is used only to
        /// pick the branch in OnEntityAdded.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool IsAutoCreated { get; set; }

        public override bool OnEntityAdded()
        {
            var plan = HeizlastGewerkViewModelAlt.HeizlastProvider;

            using (var gebaeudeModel = new DrawnBuilding(Drawing))
            {
                if (IsAutoCreated)
                {
                    // Auto-created rooms take their values from the provider's in-progress DHCI
                    // object and write this block's handle back into it as its ID.
                    SetPropertiesFromDhci(plan.CreatingDhciObject);
                    ((IDHCIObjRoomSymbol)plan.CreatingDhciObject).ID = (string)_CadObject.Handle;
                    base.UpdateDrawing();
                }
                else
                {
                    try
                    {
                        // The catch below turns an InvalidOperationException from any call in this
                        // block into a user-facing error.
                        var etage = gebaeudeModel.GetEtageFromPoint(GetCadObject().CenterPoint);

                        var symbol = CreateDhciSymbol(plan.Plan, etage);
                        // The editor is requested when the configuration asks for it or Shift is
                        // held during placement.
                        Init(plan.Plan, symbol, DHCIConfigurationSection.Default.ShowSymbolPropertyDialogAutomaticly || (Keyboard.Modifiers & ModifierKeys.Shift) != 0);
                    }
                    catch (InvalidOperationException)
                    {
                        throw new InvalidUserOperationException("Das Raumsymbol kann keinem Geschoss zugeordnet werden. Bitte platzieren Sie das Raumsymbol innerhalb eines Geschossrahmens!");
                    }
                }
            }

            return true;
        }

        public override void SetPropertiesFromDhci(IDHCIObj symbol)
        {
            var raymSymbol = symbol as IDHCIObjRoomSymbol;

            // Copies five symbol values; TAusleg becomes Innentemperatur and QN becomes QNorm.
            Raumnummer = raymSymbol.RaNr;
            Bezeichnung = raymSymbol.Bezeichnung;
            Fläche = raymSymbol.Flaeche;
            Innentemperatur = raymSymbol.TAusleg;
            QNorm = raymSymbol.QN;
        }

        public override void Init(Interface.DHCI.IDHCIPlan plan, IDHCIObjSymbolBase symbol, bool showEditor)
        {
            // EditSymbol receives the negation of showEditor, and reading the symbol afterwards
            // picks up any values it changed.
            plan.EditSymbol(symbol, !showEditor, true);
            SetPropertiesFromDhci(symbol);
        }

        public override IDHCIObjSymbolBase CreateDhciSymbol(IDHCIPlan plan, EtagenEntity etagenDaten)
        {
            IDHCIObjRoomSymbol symbol = (IDHCIObjRoomSymbol)plan.CreateDHCIObjRoomSymbol();
            (symbol).SymType = SymbolId;
            (symbol).ID = (string)_CadObject.Handle;
            if (etagenDaten != null)
            {
                // Seeds the number from the floor, e.g. FloorNr 2 gives ".2.000"; GetNextRoomNr
                // may replace it by ref before it becomes RaNr, and without a floor RaNr stays
                // unset.
                var defName = String.Format(".{0}.000", etagenDaten.FloorNr);
                plan.GetNextRoomNr(ref defName);
                symbol.RaNr = defName;
            }
            return symbol;
        }
    }
}
