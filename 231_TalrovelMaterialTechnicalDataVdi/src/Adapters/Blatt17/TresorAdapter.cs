/*
 * Models a safe-type fitting as a wrapper around an existing tap-fitting adapter plus an extension
 * record. Nearly every hydraulic, geometric and descriptive member is forwarded to the wrapped
 * adapter, including name, category, DatanormLink, pressure drop and connections. The base
 * constructor still receives its own base data, but the overrides here replace what the base would
 * report. Only the article link and the installation, housing and electrical kinds come from the
 * extension record. That record may be null, which only ArticleLinkWater checks for.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Tresore;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using System;
using Talrovel.VDI3805.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class TresorAdapter : ArmaturAdapterBase, ITresor
    {
        /// <summary>
        /// Source for almost all technical answers; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly EntnahmeArmaturAdapter _entnahmeArmaturAdapter;

        /// <summary>
        /// Extension record for the tap; it may be null when no extension data exists.
        /// </summary>
        public EntnahmeArmaturErweiterung EntnahmeArmaturErweiterung { get; }

        public TresorAdapter(EntnahmeArmaturAdapter entnahmeArmaturAdapter, EntnahmeArmaturErweiterung entnahmeArmaturErweiterung, DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten) : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            EntnahmeArmaturErweiterung = entnahmeArmaturErweiterung;
            _entnahmeArmaturAdapter = entnahmeArmaturAdapter;
        }

        /// <summary>
        /// Builds a link to the tap article from the extension's tap article number under a fixed
        /// catalogue name. It returns null when no extension record is present.
        /// </summary>
        public ArticleLink ArticleLinkWater
        {
            get
            {
                if (EntnahmeArmaturErweiterung == null)
                {
                    return null;
                }
                return new ArticleLink("telviro", EntnahmeArmaturErweiterung.ArticleNumberTap);
            }
        }


        /// <summary>
        /// Parses the extension's text by enum member name, so the stored text must match a member
        /// name of Installation. Enum.Parse throws ArgumentException when nothing matches.
        /// </summary>
        public Installation Installation
        {
            get
            {
                return (Installation)Enum.Parse(typeof(Installation), EntnahmeArmaturErweiterung.Installation);
            }
        }
        /// <summary>
        /// Same parsing rule as Installation, here against the Housing member names.
        /// </summary>
        public Housing Housing
        {
            get
            {
                return (Housing)Enum.Parse(typeof(Housing), EntnahmeArmaturErweiterung.Housing);
            }
        }
        /// <summary>
        /// Same parsing rule as Installation, here against the Electrical member names.
        /// </summary>
        public Electrical Electrical
        {
            get
            {
                return (Electrical)Enum.Parse(typeof(Electrical), EntnahmeArmaturErweiterung.Electrical);
            }
        }


        /// <summary>
        /// From here on, members return the wrapped adapter's answer, so the safe-type fitting
        /// behaves hydraulically exactly like its tap.
        /// </summary>
        public override string Produktname => _entnahmeArmaturAdapter.Produktname;

        public override string Beschreibung => _entnahmeArmaturAdapter.Beschreibung;

        /// <summary>
        /// Overrides the link passed to the base constructor, so the wrapped adapter's Datanorm
        /// link is the one reported.
        /// </summary>
        public override DatanormLink DatanormLink => _entnahmeArmaturAdapter.DatanormLink;

        public override ProductCategory ProductCategory => _entnahmeArmaturAdapter.ProductCategory;

        public override Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            return _entnahmeArmaturAdapter.TryGetMaximalerBetriebsDruck(medium);
        }

        public override Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            return _entnahmeArmaturAdapter.TryGetMaximaleBetriebsTemperatur(medium);
        }

        public override int Nennweite => _entnahmeArmaturAdapter.Nennweite;

        /// <summary>
        /// Both the flow and the optional control difference are passed through unchanged, so any
        /// characteristic curve of the tap applies.
        /// </summary>
        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return _entnahmeArmaturAdapter.BerechneDruckverlust(auslegungsVolumenstrom, regelDifferenz);
        }

        public override KvWert? KvsWert => _entnahmeArmaturAdapter.KvsWert;

        public override DruckVerlust? MaximalerDifferenzDruck => _entnahmeArmaturAdapter.MaximalerDifferenzDruck;

        public override DruckVerlust? MaximalerDifferenzDruckGeräuschgrenze => _entnahmeArmaturAdapter.MaximalerDifferenzDruckGeräuschgrenze;

        public override Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null)
        {
            return _entnahmeArmaturAdapter.GetMaximalerVolumenstrom(regelDifferenz);
        }

        public override string ArmaturenArt => _entnahmeArmaturAdapter.ArmaturenArt;

        public override string GehäuseBauform => _entnahmeArmaturAdapter.GehäuseBauform;

        public override string GehäuseWerkstoff => _entnahmeArmaturAdapter.GehäuseWerkstoff;

        public override bool IsMediumAllowed(Medium medium)
        {
            return _entnahmeArmaturAdapter.IsMediumAllowed(medium);
        }

        public override IEnumerable<IGeometrieAnschlussDaten> Anschlüsse => _entnahmeArmaturAdapter.Anschlüsse;

        public override IGeometrieAnschlussDaten Anschluss1 => _entnahmeArmaturAdapter.Anschluss1;

        public override IGeometrieAnschlussDaten Anschluss2 => _entnahmeArmaturAdapter.Anschluss2;

        public override PwValveAssemblyType PwValveAssemblyType => _entnahmeArmaturAdapter.PwValveAssemblyType;

        public override PwNoiseControlClass? PwNoiseControlClass => _entnahmeArmaturAdapter.PwNoiseControlClass;

        public override Masse? Masse => _entnahmeArmaturAdapter.Masse;

        /// <summary>
        /// The drinking-water members below are not overrides; they fulfil the tap-fitting part of
        /// ITresor by forwarding to the wrapped adapter.
        /// </summary>
        public Volumenstrom PwcVolumenstrom => _entnahmeArmaturAdapter.PwcVolumenstrom;

        public Volumenstrom? Berechnungsdurchfluss => _entnahmeArmaturAdapter.Berechnungsdurchfluss;

        public Volumenstrom PwhVolumenstrom => _entnahmeArmaturAdapter.PwhVolumenstrom;

        public Volumenstrom? ObererDurchfluss => _entnahmeArmaturAdapter.ObererDurchfluss;

        public Druck MindestFliessdruck => _entnahmeArmaturAdapter.MindestFliessdruck;

        public DruckVerlust? MaximalerDifferenzDruckPwcPwh => _entnahmeArmaturAdapter.MaximalerDifferenzDruckPwcPwh;

        public Volumenstrom? DurchflussMengenBegrenzung => _entnahmeArmaturAdapter.DurchflussMengenBegrenzung;

        public Volumenstrom? MaximalerVolumendurchfluss => _entnahmeArmaturAdapter.MaximalerVolumendurchfluss;

        public IGeometrieAnschlussDaten Eingang => _entnahmeArmaturAdapter.Eingang;

        public IGeometrieAnschlussDaten Ausgang => _entnahmeArmaturAdapter.Ausgang;

        public bool IsMischverbraucher => _entnahmeArmaturAdapter.IsMischverbraucher;

        public IEnumerable<string> AvailableReglungsIds => _entnahmeArmaturAdapter.AvailableReglungsIds;

        public Volumen? MaximalesSpülvolumenPwc => _entnahmeArmaturAdapter.MaximalesSpülvolumenPwc;

        public Volumen? MaximalesSpülvolumenPwh => _entnahmeArmaturAdapter.MaximalesSpülvolumenPwh;

        public bool? Verbrühschutz => _entnahmeArmaturAdapter.Verbrühschutz;
    }
}
