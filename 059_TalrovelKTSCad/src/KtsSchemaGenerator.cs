/*
 * Builds a schematic drawing by placing block references from a source block repository into a
 * target object repository, then filling their attributes from a calculation result and a project
 * cover sheet. GenerateStrangschema stores its inputs in instance fields and then calls the Add
 * steps in a fixed order. Each reference is inserted at Point3d.Origin, and each block name is
 * derived from the cascade count of the selected tank or box. AddBaugruppen keeps the box and tank
 * references that the later attribute steps write to. Handles of the connection blocks are
 * gathered in CadHandlesToExplode.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Common.ProjectData.Model;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.ObjectModel;
using Teigha.Geometry;

namespace Talrovel.KTS.Cad
{
    public class KtsSchemaGenerator : IKtsSchemaGenerator
    {
        /// <summary>
        /// Maps a ThermoBox ArtikelNr to its cascade size and the sizes written as DN attributes.
        /// Every Dimensions array here holds exactly KaskadeAnzahl entries, which
        /// AddDimensionierung relies on when indexing. An article number missing from this table
        /// makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<string, ThermoBoxInfo> _thermoBoxInfoDict = new Dictionary<string, ThermoBoxInfo>
        {
            //extend this if other thermoBox classes are used
            ["9151000100"] = new ThermoBoxInfo('S', 1, "Cu", new[] {20}),

            ["9152010100"] = new ThermoBoxInfo('M', 1, "Cu", new[] {32}),
            ["9152000200"] = new ThermoBoxInfo('M', 2, "Cu", new[] {50, 32}),
            ["9152000300"] = new ThermoBoxInfo('M', 3, "Cu", new[] {50, 40, 32}),
            ["9152000400"] = new ThermoBoxInfo('M', 4, "Cu", new[] {65, 50, 40, 32}),
            ["9152000500"] = new ThermoBoxInfo('M', 5, "Cu", new[] {65, 65, 50, 40, 32}),

            ["9153010100"] = new ThermoBoxInfo('L', 1, "Cu", new[] {32}),
            ["9153000200"] = new ThermoBoxInfo('L', 2, "Cu", new[] {50, 32}),
            ["9153000300"] = new ThermoBoxInfo('L', 3, "Cu", new[] {65, 50, 32}),
            ["9153000400"] = new ThermoBoxInfo('L', 4, "Cu", new[] {80, 65, 50, 32}),
            ["9153000500"] = new ThermoBoxInfo('L', 5, "Cu", new[] {80, 80, 65, 50, 32}),

            ["9251000100"] = new ThermoBoxInfo('S', 1, "Volledelstahl",  new[] {20}),

            ["9252010100"] = new ThermoBoxInfo('M', 1, "Volledelstahl",  new[] {32}),
            ["9252000200"] = new ThermoBoxInfo('M', 2, "Volledelstahl",  new[] {50, 32}),
            ["9252000300"] = new ThermoBoxInfo('M', 3, "Volledelstahl",  new[] {50, 40, 32}),
            ["9252000400"] = new ThermoBoxInfo('M', 4, "Volledelstahl",  new[] {65, 50, 40, 32}),
            ["9252000500"] = new ThermoBoxInfo('M', 5, "Volledelstahl",  new[] {65, 65, 50, 40, 32}),

            ["9253010100"] = new ThermoBoxInfo('L', 1, "Volledelstahl", new[] { 32 }),
            ["9253000200"] = new ThermoBoxInfo('L', 2, "Volledelstahl", new[] { 50, 32 }),
            ["9253000300"] = new ThermoBoxInfo('L', 3, "Volledelstahl", new[] { 65, 50, 32 }),
            ["9253000400"] = new ThermoBoxInfo('L', 4, "Volledelstahl", new[] { 80, 65, 50, 32 }),
            ["9253000500"] = new ThermoBoxInfo('L', 5, "Volledelstahl", new[] { 80, 80, 65, 50, 32 }),
        };

		public KtsSchemaGenerator()
		{
			CadHandlesToExplode = new List<string>();
		}

		/// <summary>
		/// Holds the handles of the connection blocks added by AddBaugruppenLeitungen. This class
		/// only appends to the list, so it grows across repeated GenerateStrangschema calls on one
		/// instance unless the caller clears or replaces it.
		/// </summary>
		public List<string> CadHandlesToExplode { get; set; }

        /// <summary>
        /// Per-call state copied from the GenerateStrangschema arguments and read by the private
        /// Add methods, which take no parameters.
        /// </summary>
        private bool _mitDreiWegeMischer;
        private ProjektDeckblatt _projectDeckblatt;
        private ThermoBox _selectedThermoBox;
        private ThermoTank _selectedThermoTank;

        private ICadBlockRepository _sourceCadBlocks;
        private ICadObjectRepository _targetCadObjects;
        private CadBlockReference _thermoBoxBlockRef;
        private CadBlockReference _thermoTankBlockRef;

        /// <summary>
        /// Reads the selected box, the selected tank and the three-way valve option from
        /// berechnungsErgebnis. It then builds the drawing in this order: main assembly, tank and
        /// box blocks, connection blocks, design limit blocks, DN attributes, designation
        /// attributes and the title block.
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

            // Must stay first because it assigns _thermoBoxBlockRef and _thermoTankBlockRef, which
            // AddDimensionierung and AddBaugruppenBezeichnung use.
            AddBaugruppen();
            AddBaugruppenLeitungen();
            AddAuslegungsGrenzen();
            AddDimensionierung();
            AddBaugruppenBezeichnung();
            AddSchriftfeld();
        }

        /// <summary>
        /// Adds the design limit blocks, named by the cascade count with the suffix _AG, for
        /// example THERMOTANK2_AG and THERMOBOX3_AG. These references are not kept, so no
        /// attributes are set on them.
        /// </summary>
        private void AddAuslegungsGrenzen()
        {
            CadBlockReference thermotankBlockRef = new CadBlockReference(_sourceCadBlocks[$"THERMOTANK{_selectedThermoTank.AnzahlInKaskade}_AG"], Point3d.Origin, 1);
            _targetCadObjects.Add(thermotankBlockRef, true);

            CadBlockReference thermoBoxBlockRef = new CadBlockReference(_sourceCadBlocks[$"THERMOBOX{_selectedThermoBox.AnzahlInKaskade}_AG"], Point3d.Origin, 1);
            _targetCadObjects.Add(thermoBoxBlockRef, true);
        }

        private void AddBaugruppen()
        {
            // The valve option picks the prefix, and the tank's cascade count (not the box's)
            // completes the name: with the valve and a 2-tank cascade the block is
            // MIT_3WEGEMISCHER2.
            var dreiWegeMischerString = (_mitDreiWegeMischer == true) ? "MIT_3WEGEMISCHER" : "OHNE_3WEGEMISCHER";

            var nameOfMainBaugruppen = $"{dreiWegeMischerString}{_selectedThermoTank.AnzahlInKaskade}";
            var mainBaugruppenBlock = _sourceCadBlocks[nameOfMainBaugruppen];

            var mainBaugruppenBlockRef = new CadBlockReference(mainBaugruppenBlock, Point3d.Origin, 1);
            _targetCadObjects.Add(mainBaugruppenBlockRef, true);

            var nameOfThermoTank = $"THERMOTANK{_selectedThermoTank.AnzahlInKaskade}";
            CadBlock tankBlock = _sourceCadBlocks[nameOfThermoTank];
            // Kept in a field, unlike the main assembly reference, because later steps set
            // attributes on it.
            _thermoTankBlockRef = new CadBlockReference(tankBlock, Point3d.Origin, 1);
            _targetCadObjects.Add(_thermoTankBlockRef, true);

            var nameOfThermoBox = $"THERMOBOX{_selectedThermoBox.AnzahlInKaskade}";
            CadBlock boxBlock = _sourceCadBlocks[nameOfThermoBox];
            _thermoBoxBlockRef = new CadBlockReference(boxBlock, Point3d.Origin, 1);
            _targetCadObjects.Add(_thermoBoxBlockRef, true);
        }

        private void AddBaugruppenBezeichnung()
        {
            _targetCadObjects.SetAttribute(_thermoBoxBlockRef, "THERMOBOXBEZ1A", _selectedThermoBox.Kurztext1);

            // A missing second short text is written as an empty attribute instead of null.
            var thermoBoxKurztext2 = _selectedThermoBox.Kurztext2 ?? string.Empty;
            _targetCadObjects.SetAttribute(_thermoBoxBlockRef, "THERMOBOXBEZ1B", thermoBoxKurztext2);

            string thermoTankKurztext1;
            // A single tank uses its short text as is; for AnzahlInKaskade 3 the text gets the
            // suffix " als 3er-Kaskade".
            if (_selectedThermoTank.AnzahlInKaskade == 1)
                thermoTankKurztext1 = _selectedThermoTank.Kurztext1;
            else
                thermoTankKurztext1 = _selectedThermoTank.Kurztext1 + " als " + _selectedThermoTank.AnzahlInKaskade + "er-Kaskade";
            _targetCadObjects.SetAttribute(_thermoTankBlockRef, "THERMOTANKBEZ1A", thermoTankKurztext1);

            var thermoTankKurztext2 = _selectedThermoTank.Kurztext2 ?? string.Empty;
            _targetCadObjects.SetAttribute(_thermoTankBlockRef, "THERMOTANKBEZ1B", thermoTankKurztext2);
        }

        private void AddBaugruppenLeitungen()
        {
            // Each _ANSCHLUSS reference is added first, and its handle is then read and recorded
            // in CadHandlesToExplode.
            CadBlockReference thermotankBlockRef = new CadBlockReference(_sourceCadBlocks[$"THERMOTANK{_selectedThermoTank.AnzahlInKaskade}_ANSCHLUSS"], Point3d.Origin, 1);
            _targetCadObjects.Add(thermotankBlockRef, true);
            CadHandlesToExplode.Add(thermotankBlockRef.Handle);

            CadBlockReference thermoBoxBlockRef = new CadBlockReference(_sourceCadBlocks[$"THERMOBOX{_selectedThermoBox.AnzahlInKaskade}_ANSCHLUSS"], Point3d.Origin, 1);
            _targetCadObjects.Add(thermoBoxBlockRef, true);
            CadHandlesToExplode.Add(thermoBoxBlockRef.Handle);
        }

        private void AddDimensionierung()
        {
            // Looks up the table by the selected box's ArtikelNr rather than its cascade count, so
            // only article numbers listed in _thermoBoxInfoDict can be drawn.
            ThermoBoxInfo thermoBoxInfo = _thermoBoxInfoDict[_selectedThermoBox.ArtikelNr];

            // Writes the same size to the V and the R attribute of each zero-based position. For
            // 9152000300, the loop sets DIM_0V and DIM_0R to DN 50, DIM_1V and DIM_1R to DN 40,
            // and DIM_2V and DIM_2R to DN 32.
            for (var i = 0; i < thermoBoxInfo.KaskadeAnzahl; i++)
            {
                var dimension = thermoBoxInfo.Dimensions[i];
                _targetCadObjects.SetAttribute(_thermoBoxBlockRef, $"DIM_{i}V", NumberToDimension(dimension));
                _targetCadObjects.SetAttribute(_thermoBoxBlockRef, $"DIM_{i}R", NumberToDimension(dimension));
            }
        }

        private void AddSchriftfeld()
        {
            // The title block is looked up by the fixed name Zeichenkopf and depends only on the
            // cover sheet, not on the selected box or tank.
            var schriftfeldBlockRef = new CadBlockReference(_sourceCadBlocks["Zeichenkopf"], Point3d.Origin, 1);
            _targetCadObjects.Add(schriftfeldBlockRef, true);
            _targetCadObjects.SetAttribute(schriftfeldBlockRef, "BEZEICHNUNG", _projectDeckblatt.ProjektBezeichnung);
            _targetCadObjects.SetAttribute(schriftfeldBlockRef, "BAUHERR", _projectDeckblatt.BauherrBezeichnung);
        }

        /// <summary>
        /// Formats a size as a DN label, so 65 becomes "DN 65".
        /// </summary>
        private string NumberToDimension(int number)
        {
            return $"DN {number}";
        }

        private string RemoveAmountFromThermoBoxBezeichnung(ThermoBox thermoBox)
        {
            return thermoBox.Bezeichnung.Remove(0, 4);
        }

        /// <summary>
        /// Immutable row of _thermoBoxInfoDict holding a type letter, a cascade size, a material
        /// and one size per cascade position.
        /// </summary>
        private class ThermoBoxInfo
        {
            public ThermoBoxInfo(char typBez, int kaskadeAnzahl, string werkstoff, int[] dimensions)
            {
                TypBez = typBez;
                Werkstoff = werkstoff;
                Dimensions = dimensions;
                KaskadeAnzahl = kaskadeAnzahl;
            }

            public int[] Dimensions { get; }
            public int KaskadeAnzahl { get; }
            public char TypBez { get; }
            public string Werkstoff { get; }
        }
    }
}
