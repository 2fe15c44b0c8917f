/*
 * Air-flow symbols: an abstract base and four registered kinds, supply air and three Überströmung
 * variants, which differ only in their registration and IsUeberstroemung. Placing one creates a
 * DHCI RLT symbol without floor data, runs the editor step and copies back the volume flow.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Interface.DHCI;
using System.ComponentModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Heizlast.Configuration;
using Talrovel.Studio.Heizlast.Dhci;
using System.Windows.Input;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    public abstract class RaumluftEntity : GebäudeDatenEntity
    {
        /// <summary>
        /// Shows one decimal, e.g. 120.46 gives "120.5".
        /// </summary>
        [CadTextAttributeBinding(TagText="V", FormatString = "{0:F1}")]
        [ReadOnly(true)]
        [DisplayName("Volumenstrom")]
        [Description("Volumenstrom in (m³/h)")]
        public double Volumenstrom { get; set; }

        public override bool OnEntityAdded()
        {
            var symbol = CreateDhciSymbol(HeizlastGewerkViewModelAlt.HeizlastProvider.Plan, null);
            // The editor is requested when configured or when Shift is held; OnEntityAdded returns
            // true in both cases.
            Init(HeizlastGewerkViewModelAlt.HeizlastProvider.Plan, symbol, DHCIConfigurationSection.Default.ShowSymbolPropertyDialogAutomaticly || (Keyboard.Modifiers & ModifierKeys.Shift) != 0);

            return true;
        }

        public override void SetPropertiesFromDhci(IDHCIObj symbol)
        {
            var raymSymbol = symbol as IDHCIObjRLTSymbol;

            // Only the volume flow V is taken over from the RLT symbol.
            Volumenstrom = raymSymbol.V;
        }

        public override IDHCIObjSymbolBase CreateDhciSymbol(IDHCIPlan plan, EtagenEntity etagenDaten)
        {
            // Unlike rooms, no floor is used and no number is assigned; only the symbol type and
            // the CAD handle are set.
            IDHCIObjRLTSymbol symbol = plan.CreateDHCIObjRLTSymbol();
            (symbol).SymType = SymbolId;
            (symbol).ID = (string)_CadObject.Handle;
            return symbol;
        }

        public override void Init(IDHCIPlan plan, IDHCIObjSymbolBase symbol, bool showEditor)
        {
            // EditSymbol receives the negation of showEditor, and the volume flow is read back
            // afterwards.
            plan.EditSymbol(symbol, !showEditor, true);
            SetPropertiesFromDhci(symbol);
        }

        public virtual bool IsUeberstroemung()
        {
            // The base default is false; the three Überströmung kinds return true, and
            // ZuluftEntity restates false.
            return false;
        }

        public override Point3d? GetLocalDirectionPoint()
        {
            // The local direction point lies at negative y, the mirror of WindroseEntity's point.
            return new Point3d(0, -0.05, 0);
        }
    }

#region Überströmung
    [CadEntityRegistration("UeberstroemDownEntity", "Überströmung nach unten", "DEND_HL_RLT_UES_DOWN")]
    [Serializable]
    public class UeberstroemDownEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return true;
        }
    }

    [CadEntityRegistration("UeberstroemEntity", "Überströmung", "DEND_HL_RLT_UES")]
    [Serializable]
    public class UeberstroemEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return true;
        }
    }

    [CadEntityRegistration("UeberstroemUpEntity", "Überströmung nach oben", "DEND_HL_RLT_UES_UP")]
    [Serializable]
    public class UeberstroemUpEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return true;
        }
    }
#endregion

    [CadEntityRegistration("ZuluftEntity", "Zuluft", "DEND_HL_RLT_ZU")]
    [Serializable]
    public class ZuluftEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return false;
        }
    }
}
