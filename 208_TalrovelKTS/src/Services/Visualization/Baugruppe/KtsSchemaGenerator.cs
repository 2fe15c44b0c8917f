/*
 * Builds a CAD pipe schematic from a calculation result by inserting source blocks into a target
 * object repository and filling their attributes. GenerateStrangschema stores its inputs in
 * fields, and the private Add methods then read those fields in a fixed order: first the
 * assemblies, then the connecting lines, design limits, pipe sizes, labels and title block. Block
 * names are built from the cascade counts of the selected ThermoTank and ThermoBox, so each count
 * needs matching blocks in the source repository. Pipe sizes for the ThermoBox come from a table
 * keyed by its article number. Handles of the connection blocks are collected in
 * CadHandlesToExplode for the caller to read.
 */
namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    using Talrovel.KTS.Contracts.Result;
    using System.Collections.Generic;
    using Berechnung;
    using Common.ProjectData.Model;
    using Core.CadApi.GraphicPrimitives;
    using Core.CadApi.Repositories;
    using ObjectModel;
    using Teigha.Geometry;

    internal class KtsSchemaGenerator : IKtsSchemaGenerator
    {
        /// <summary>
        /// Set from the primary circuit options. It chooses between the MIT_ and OHNE_3WEGEMISCHER
        /// valve blocks.
        /// </summary>
        private bool _mitDreiWegeMischer;
        /// <summary>
        /// Nominal diameter of the primary circuit pipe. It is written to both DIM_1 and DIM_2 of
        /// the ThermoBox block.
        /// </summary>
        private int _nennweitePrimärkreis;
        private ProjektDeckblatt _projectDeckblatt;
        private ThermoBox _selectedThermoBox;
        private ThermoTank _selectedThermoTank;
        private ICadBlockRepository _sourceCadBlocks;
        private ICadObjectRepository _targetCadObjects;
        /// <summary>
        /// Kept after AddBaugruppen so that the later steps can set attributes on this same
        /// inserted reference.
        /// </summary>
        private CadBlockReference _thermoBoxBlockRef;
        private CadBlockReference _thermoTankBlockRef;

        /// <summary>
        /// Keys are matched against ThermoBox.ArtikelNr in AddDimensionierung. Each value lists
        /// further DIM attribute names with the nominal diameter to write, and holds 0, 2, 4 or 6
        /// entries. Entries with an empty array add nothing beyond DIM_1 and DIM_2. An article
        /// number that is not a key makes the Dictionary indexer throw KeyNotFoundException, which
        /// stops generation after the blocks have already been added.
        /// </summary>
        private readonly IDictionary<string, TbAttr[]> _thermoboxVerrohrungsAttributes = new Dictionary<string, TbAttr[]>
        {
            {
                "9103000100", //2 x 2 x 0*
                new TbAttr[]
                {
                }
            },
            {
                "9103000200", //2 x 2 x 1* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 32),
                    new TbAttr("DIM_4", 32),
                }
            },
            {
                "9103000300", //2 x 2 x 2* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 40),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 32),
                    new TbAttr("DIM_6", 40),
                }
            },
            {
                "9103000400", //2 x 2 x 3* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 40),
                    new TbAttr("DIM_6", 40),
                    new TbAttr("DIM_7", 32),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9104000100", //3 x 2 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9104000200", //3 x 2 x 1* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 32),
                    new TbAttr("DIM_4", 32),
                }
            },
            {
                "9104000300", //3 x 2 x 2* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 32),
                    new TbAttr("DIM_6", 50),
                }
            },
            {
                "9104000400", //3 x 2 x 3* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 50),
                    new TbAttr("DIM_6", 50),
                    new TbAttr("DIM_7", 32),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9105000100", //4 x 2 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9105000200", //4 x 2 x 1* 	
                 new TbAttr[]
                {
                    new TbAttr("DIM_3", 40),
                    new TbAttr("DIM_4", 40),
                }
            },
            {
                "9105000300", //4 x 2 x 2* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 40),
                    new TbAttr("DIM_6", 50),
                }
            },
            {
                "9105000400", //4 x 2 x 3*
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 50),
                    new TbAttr("DIM_6", 50),
                    new TbAttr("DIM_7", 40),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9106000100", // 5 x 2 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9106000200", // 5 x 2 x 1* 
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 40),
                    new TbAttr("DIM_4", 40),
                }
            },
            {
                "9106000300", //5 x 2 x 2* 
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 40),
                    new TbAttr("DIM_6", 50),
                }
            },
            {
                "9106000400", //5 x 2 x 3*
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 50),
                    new TbAttr("DIM_6", 50),
                    new TbAttr("DIM_7", 40),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9203000100", // 2 x 3 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9203000200", // 2 x 3 x 1* 
                 new TbAttr[]
                {
                    new TbAttr("DIM_3", 32),
                    new TbAttr("DIM_4", 32),
                }
            },
            {
                "9203000300", // 2 x 3 x 2* 
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 40),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 32),
                    new TbAttr("DIM_6", 40),
                }
            },
            {
                "9203000400", // 2 x 3 x 3*
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 40),
                    new TbAttr("DIM_6", 40),
                    new TbAttr("DIM_7", 32),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9204000100", //3 x 3 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9204000200", //3 x 3 x 1* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 32),
                    new TbAttr("DIM_4", 32),
                }
            },
            {
                "9204000300", //3 x 3 x 2* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 32),
                    new TbAttr("DIM_6", 50),
                }
            },
            {
                "9204000400", //3 x 3 x 3* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 32),
                    new TbAttr("DIM_5", 50),
                    new TbAttr("DIM_6", 50),
                    new TbAttr("DIM_7", 32),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9205000100", //4 x 3 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9205000200", //4 x 3 x 1* 	
                 new TbAttr[]
                {
                    new TbAttr("DIM_3", 40),
                    new TbAttr("DIM_4", 40),
                }
            },
            {
                "9205000300", //4 x 3 x 2* 	
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 40),
                    new TbAttr("DIM_6", 50),
                }
            },
            {
                "9205000400", //4 x 3 x 3*
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 50),
                    new TbAttr("DIM_6", 50),
                    new TbAttr("DIM_7", 40),
                    new TbAttr("DIM_8", 50)
                }
            },
            {
                "9206000100", // 5 x 3 x 0* 
                new TbAttr[]{
                }
            },
            {
                "9206000200", // 5 x 3 x 1* 
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 40),
                    new TbAttr("DIM_4", 40),
                }
            },
            {
                "9206000300", //5 x 3 x 2* 
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 40),
                    new TbAttr("DIM_6", 50),
                }
            },
            {
                "9206000400", //5 x 3 x 3*
                new TbAttr[]
                {
                    new TbAttr("DIM_3", 50),
                    new TbAttr("DIM_4", 40),
                    new TbAttr("DIM_5", 50),
                    new TbAttr("DIM_6", 50),
                    new TbAttr("DIM_7", 40),
                    new TbAttr("DIM_8", 50)
                }
            }
        };

        /// <summary>
        /// Creates the handle list once per instance. Nothing shown clears it, so reusing one
        /// generator adds the handles of every call to the same list.
        /// </summary>
        public KtsSchemaGenerator()
        {
            CadHandlesToExplode = new List<string>();
        }

        /// <summary>
        /// Receives the handles of the connection blocks added in AddBaugruppenLeitungen, two
        /// handles per GenerateStrangschema call.
        /// </summary>
        public List<string> CadHandlesToExplode { get; set; }

        /// <summary>
        /// Keep this call order. AddBaugruppen assigns _thermoBoxBlockRef and _thermoTankBlockRef,
        /// and AddDimensionierung and AddBaugruppenBezeichnung set attributes on those references.
        /// If they ran first, they would work on null or on the references left from an earlier
        /// call. Every block is inserted at Point3d.Origin, so the parts line up only through where
        /// their geometry sits inside the block definitions.
        /// </summary>
        public void GenerateStrangschema(BerechnungsErgebnis berechnungsErgebnis, ICadBlockRepository sourceCadBlocks,
            ICadObjectRepository targetCadObjects, ProjektDeckblatt projectDeckblatt)
        {
            _sourceCadBlocks = sourceCadBlocks;
            _targetCadObjects = targetCadObjects;
            _projectDeckblatt = projectDeckblatt;
            _selectedThermoBox = berechnungsErgebnis.KtsBaugruppe.ThermoBox;
            _selectedThermoTank = berechnungsErgebnis.KtsBaugruppe.ThermoTank;
            _mitDreiWegeMischer = berechnungsErgebnis.BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil;
            _nennweitePrimärkreis = berechnungsErgebnis.PrimarkreisRohr.Nennweite;
            AddBaugruppen();
            AddBaugruppenLeitungen();
            AddAuslegungsGrenzen();
            AddDimensionierung();
            AddBaugruppenBezeichnung();
            AddSchriftfeld();
        }

        /// <summary>
        /// Adds the design-limit overlay blocks, named by cascade count. For example, a tank
        /// cascade of 2 and a box cascade of 1 look up THERMOTANK2_AG and THERMOBOX1_AG.
        /// </summary>
        private void AddAuslegungsGrenzen()
        {
            var agTank = new CadBlockReference(_sourceCadBlocks[$"THERMOTANK{_selectedThermoTank.AnzahlInKaskade}_AG"],
                Point3d.Origin);
            _targetCadObjects.Add(agTank);
            var agBox = new CadBlockReference(_sourceCadBlocks[$"THERMOBOX{_selectedThermoBox.AnzahlInKaskade}_AG"],
                Point3d.Origin);
            _targetCadObjects.Add(agBox);
        }

        /// <summary>
        /// The valve block takes its number from the tank cascade, not the box cascade. For
        /// example, with a three-way mixer and a tank cascade of 2 it looks up MIT_3WEGEMISCHER2.
        /// The tank and box references are stored in fields for the later attribute steps.
        /// </summary>
        private void AddBaugruppen()
        {
            var ventil = $"{(_mitDreiWegeMischer ? "MIT_3WEGEMISCHER" : "OHNE_3WEGEMISCHER")}";
            var sourceCadBlockVentil = _sourceCadBlocks[$"{ventil}{_selectedThermoTank.AnzahlInKaskade}"];
            _targetCadObjects.Add(new CadBlockReference(sourceCadBlockVentil, Point3d.Origin));
            var sourceCadBlockThermoTank = _sourceCadBlocks[$"THERMOTANK{_selectedThermoTank.AnzahlInKaskade}"];
            _thermoTankBlockRef = new CadBlockReference(sourceCadBlockThermoTank, Point3d.Origin);
            _targetCadObjects.Add(_thermoTankBlockRef);
            var sourceCadBlockThermoBox = _sourceCadBlocks[$"THERMOBOX{_selectedThermoBox.AnzahlInKaskade}"];
            _thermoBoxBlockRef = new CadBlockReference(sourceCadBlockThermoBox, Point3d.Origin);
            _targetCadObjects.Add(_thermoBoxBlockRef);
        }

        /// <summary>
        /// A single tank keeps Kurztext1 unchanged. For a larger cascade the count is appended: a
        /// cascade of 3 gives "&lt;Kurztext1&gt; als 3er-Kaskade".
        /// </summary>
        private void AddBaugruppenBezeichnung()
        {
            _targetCadObjects.SetAttribute(_thermoBoxBlockRef, "THERMOBOXBEZ1A", _selectedThermoBox.Kurztext1);
            _targetCadObjects.SetAttribute(_thermoBoxBlockRef, "THERMOBOXBEZ1B", _selectedThermoBox.Kurztext2);
            var thermoTankBezeichnung1A = _selectedThermoTank.AnzahlInKaskade == 1
                ? _selectedThermoTank.Kurztext1
                : $"{_selectedThermoTank.Kurztext1} als {_selectedThermoTank.AnzahlInKaskade.ToString()}er-Kaskade";
            _targetCadObjects.SetAttribute(_thermoTankBlockRef, "THERMOTANKBEZ1A", thermoTankBezeichnung1A);
            _targetCadObjects.SetAttribute(_thermoTankBlockRef, "THERMOTANKBEZ1B", _selectedThermoTank.Kurztext2);
        }

        /// <summary>
        /// Inserts the connection-line blocks for tank and box, for example THERMOTANK2_ANSCHLUSS.
        /// Each handle is read after the block has been added to the target repository and is then
        /// recorded in CadHandlesToExplode.
        /// </summary>
        private void AddBaugruppenLeitungen()
        {
            var sourceAnschlussTank = _sourceCadBlocks[$"THERMOTANK{_selectedThermoTank.AnzahlInKaskade}_ANSCHLUSS"];
            var anschlussTank = new CadBlockReference(sourceAnschlussTank, Point3d.Origin);
            _targetCadObjects.Add(anschlussTank);
            CadHandlesToExplode.Add(anschlussTank.Handle);
            var sourceAnschlussThermoBox = _sourceCadBlocks[$"THERMOBOX{_selectedThermoBox.AnzahlInKaskade}_ANSCHLUSS"];
            var anschlussThermoBox = new CadBlockReference(sourceAnschlussThermoBox, Point3d.Origin);
            _targetCadObjects.Add(anschlussThermoBox);
            CadHandlesToExplode.Add(anschlussThermoBox.Handle);
        }

        /// <summary>
        /// DIM_1 and DIM_2 always get the primary circuit diameter. The further DIM_n attributes
        /// come from the table entry for the box article number. For example, the entry for
        /// 9103000200 writes "DN 32" to DIM_3 and to DIM_4.
        /// </summary>
        private void AddDimensionierung()
        {
            _targetCadObjects.SetAttribute(_thermoBoxBlockRef, "DIM_1", NumberToDimension(_nennweitePrimärkreis));
            _targetCadObjects.SetAttribute(_thermoBoxBlockRef, "DIM_2", NumberToDimension(_nennweitePrimärkreis));
            foreach (var tbAttr in _thermoboxVerrohrungsAttributes[_selectedThermoBox.ArtikelNr])
            {
                _targetCadObjects.SetAttribute(_thermoBoxBlockRef, tbAttr.ObjectId, NumberToDimension(tbAttr.Nennweite));
            }
        }

        /// <summary>
        /// Title block: inserts the Zeichenkopf block and fills in the project and client names
        /// from the cover sheet.
        /// </summary>
        private void AddSchriftfeld()
        {
            var sourceSignboard = _sourceCadBlocks["Zeichenkopf"];
            var signboard = new CadBlockReference(sourceSignboard, Point3d.Origin);
            _targetCadObjects.Add(signboard);
            _targetCadObjects.SetAttribute(signboard, "BEZEICHNUNG", _projectDeckblatt.ProjektBezeichnung);
            _targetCadObjects.SetAttribute(signboard, "BAUHERR", _projectDeckblatt.BauherrBezeichnung);
        }

        /// <summary>
        /// Formats a nominal diameter as shown in the drawing, for example 40 becomes "DN 40".
        /// </summary>
        private string NumberToDimension(int number)
        {
            return $"DN {number}";
        }

        /// <summary>
        /// Drops the first four characters of Bezeichnung. String.Remove throws
        /// ArgumentOutOfRangeException if the text is shorter than four characters.
        /// </summary>
        private string RemoveAmountFromThermoBoxBezeichnung(ThermoBox thermoBox)
        {
            return thermoBox.Bezeichnung.Remove(0, 4);
        }
    }

    /// <summary>
    /// One table entry: the attribute name in the ThermoBox block and the nominal diameter that
    /// NumberToDimension formats for it.
    /// </summary>
    internal class TbAttr
    {
        internal TbAttr(string objectId, int nennweite)
        {
            ObjectId = objectId;
            Nennweite = nennweite;
        }

        internal string ObjectId { get; }

        internal int Nennweite { get; }
    }
}
