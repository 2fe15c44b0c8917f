/*
 * The editors of the heat-load plan: the symbol editor (a property sheet of the room and
 * ventilation symbols), the building component editor (type, U-value group, dimensions and the
 * neighbouring room of one or several walls, windows, doors, ceilings or floors) and the default
 * U-value groups of ceilings and floors. Written from their caller (DHCIPlan): each takes what
 * DHCIPlan hands in and hands back what it reads after OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Talrovel.Interface.DHCI
{
    /// <summary>A modal dialog of label/control rows with OK and Cancel.</summary>
    internal class DhciDialog : Form
    {
        /// <summary>
        /// Two columns: AddRow adds a label and then its control, so each pair fills one row in
        /// insertion order. AutoSize lets the form grow with the rows.
        /// </summary>
        private readonly TableLayoutPanel rows = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true };

        /// <summary>
        /// Subclasses add their rows in their own constructors, after this constructor has placed
        /// the rows panel and the button bar.
        /// </summary>
        protected DhciDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The DialogResult on each button closes the modal form with that result. The
            // subclasses' OnFormClosing checks it before copying values out.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // Right-to-left flow puts the first-added Cancel at the right edge, with OK to its
            // left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(rows);
            Controls.Add(buttons);
            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Every control is forced to 220 px wide, so a caller needing another width sets it
        /// afterwards, as SymbolEditor does. The control is returned with its own type so it can be
        /// kept in a field.
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            control.Width = 220;
            rows.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            rows.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// A third state is allowed only when the initial state is Indeterminate. Otherwise the box
        /// toggles only between checked and unchecked.
        /// </summary>
        protected CheckBox AddCheck(string label, CheckState state)
            => AddRow(label, new CheckBox { ThreeState = state == CheckState.Indeterminate, CheckState = state });
    }

    /// <summary>
    /// Shows all given symbols in one property grid, which edits them together. symbols[0] picks
    /// the title, so an empty array throws.
    /// </summary>
    internal class SymbolEditor : DhciDialog
    {
        internal SymbolEditor(HHInstance hhInstance, IDHCIObjSymbolBase[] symbols)
            : base(Title(symbols[0].SymType))
        {
            // The empty label keeps the two-column layout. The width is set after AddRow because
            // AddRow sets 220.
            PropertyGrid sheet = AddRow("", new PropertyGrid { Height = 420, SelectedObjects = symbols.Cast<object>().ToArray() });
            sheet.Width = 420;
        }

        /// <summary>
        /// Unmatched symbol types, including null, fall to the default title.
        /// </summary>
        private static string Title(string symType)
        {
            switch (symType)
            {
                case DHCIPlan.SymbRS: return Talrovel_Interface_DHCI.SymbEdit_TitelRS;
                case DHCIPlan.SymbRLT_ZU: return Talrovel_Interface_DHCI.SymbEdit_TitelZU;
                case DHCIPlan.SymbRLT_AB: return Talrovel_Interface_DHCI.SymbEdit_TitelAB;
                case DHCIPlan.SymbRLT_ALD: return Talrovel_Interface_DHCI.SymbEdit_TitelALD;
                default: return Talrovel_Interface_DHCI.SymbEdit_TitelÜS;
            }
        }
    }

    /// <summary>
    /// Values come in as constructor arguments and go out through the public fields. Those fields
    /// are filled only when the dialog closes with OK, and the template's type and group are
    /// changed in place at that point.
    /// </summary>
    internal class BauteilEditor : DhciDialog
    {
        private readonly DHCIObjBtlBase template;
        private readonly ComboBox type, kbez;
        private readonly TextBox brBreite, lHoehe, brHoehe, volumenstrom, beheizungText, tinText;
        private readonly CheckBox geschoss, manuellBox, trennwandBox, überströmungBox, volumenstromManuellBox, limitTopBox, limitBottomBox;

        /// <summary>
        /// limitingByBtlTop and limitingByBtlBottom start as the incoming limit lists. On OK, each
        /// is set to null if its box is unchecked.
        /// </summary>
        public string BrBreite, BrHoehe, LHoehe, beheizung, tin, limitingByBtlTop, limitingByBtlBottom;
        public CheckState geschosshoehe, manuell, trennwand, überströumngCheckState, überströmungVolumenstromManuellCheckState;
        /// <summary>
        /// Passed in and returned unchanged; no control edits them.
        /// </summary>
        public WallLimitTypeTop limitedByTop;
        public WallLimitTypeBottom limitedByBottom;
        public double? überströmungVolumenstrom;

        /// <param name="template">the common values; its type and U-value group are set from the dialog</param>
        /// <param name="manuellAbz">the components are dimensioned by hand (shown only)</param>
        /// <param name="manuellVsTI">the neighbouring room's heating and temperature are given by hand</param>
        internal BauteilEditor(HHInstance hhInstance, IDHCIObjBtlBase[] btls, BtlGroup btlgroup, DHCIObjBtlBase template,
            string brbreite, string lhoehe, string brhoehe, CheckState geshoehe, WallLimitTypeTop limitedByTop, WallLimitTypeBottom limitedByBottom,
            CheckState manuellAbz, bool isNew, CheckState manuellVsTI, CheckState isTrennwand, CheckState überströmung,
            CheckState überströmungManuell, double? überströmungsVolumenstrom, DHCIObjRoomSymbol overrideRoom,
            string agBeheizung, string agTin, string neigung, bool isAttic, string limitingBtlsTop, string limitingBtlsBottom, bool isTiNormRelevant)
            : base(Talrovel_Interface_DHCI.EditBtl)
        {
            this.template = template;
            this.limitedByTop = limitedByTop;
            this.limitedByBottom = limitedByBottom;
            // If GetBtlTypes returns null, every BtlType except NO is offered.
            IEnumerable<BtlType> types = DHCIPlan.GetBtlTypes(btlgroup) ?? Enum.GetValues(typeof(BtlType)).Cast<BtlType>().Where(t => t != BtlType.NO);
            type = AddRow("Bauteiltyp", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // The items are enum names as strings. The selection below takes effect only if
            // template.BtlType is one of these names; otherwise no type is selected.
            type.Items.AddRange(types.Select(t => (object)t.ToString()).ToArray());
            type.SelectedItem = template.BtlType;
            // Unlike the type box, this is an editable combo, so a group not in the list can be
            // typed.
            kbez = AddRow("U-Wert-Gruppe", new ComboBox { Text = template.KBez });
            type.SelectedIndexChanged += (sender, e) => FillUValueGroups(hhInstance);
            // Called explicitly because the type was selected before the handler was attached.
            // Later type changes refill the list through the handler.
            FillUValueGroups(hhInstance);
            // A negative area shows "-". Otherwise it shows two decimals, e.g. 12.5 shows as 12.50
            // with the current culture's separators, and " (manuell)" is added only when
            // manuellAbz is Checked.
            AddRow("Fläche (m²)", new Label { Text = template.Flaeche < 0 ? "-" : template.Flaeche.ToString("#,##0.00") + (manuellAbz == CheckState.Checked ? " (manuell)" : "") });
            // The slope row appears only for roofs or attic components, as read-only text.
            if (btlgroup == BtlGroup.Daecher || isAttic)
                AddRow("Neigung (°)", new Label { Text = neigung });
            brBreite = AddRow("Bruttobreite (m)", new TextBox { Text = brbreite });
            lHoehe = AddRow("Lichte Höhe (m)", new TextBox { Text = lhoehe });
            brHoehe = AddRow("Brüstungshöhe (m)", new TextBox { Text = brhoehe });
            geschoss = AddCheck("Geschosshöhe", geshoehe);
            trennwandBox = AddCheck("Gebäudetrennwand", isTrennwand);
            überströmungBox = AddCheck(isTiNormRelevant ? "Überströmung (Innentür)" : "Überströmung", überströmung);
            volumenstromManuellBox = AddCheck("Volumenstrom manuell", überströmungManuell);
            // Empty when no flow was given. It uses the current culture, which matches the
            // TryParse on close.
            volumenstrom = AddRow("Volumenstrom (m³/h)", new TextBox { Text = überströmungsVolumenstrom?.ToString() ?? "" });
            // The label names the overriding room's RaNr when one is given.
            manuellBox = AddCheck("Angrenzender Raum manuell" + (overrideRoom != null ? " (" + overrideRoom.RaNr + ")" : ""), manuellVsTI);
            beheizungText = AddRow("Beheizung angrenzend", new TextBox { Text = agBeheizung });
            tinText = AddRow("Temperatur angrenzend (°C)", new TextBox { Text = agTin });
            limitingByBtlTop = limitingBtlsTop;
            limitingByBtlBottom = limitingBtlsBottom;
            // Each limit box starts checked exactly when a limit list was passed in, and its label
            // carries that list.
            limitTopBox = AddCheck("Begrenzt oben durch " + limitingBtlsTop, string.IsNullOrEmpty(limitingBtlsTop) ? CheckState.Unchecked : CheckState.Checked);
            limitBottomBox = AddCheck("Begrenzt unten durch " + limitingBtlsBottom, string.IsNullOrEmpty(limitingBtlsBottom) ? CheckState.Unchecked : CheckState.Checked);
        }

        /// <summary>
        /// Refills the group list for the selected type. With no type selected, or no U-values
        /// found for it, the list stays empty.
        /// </summary>
        private void FillUValueGroups(HHInstance hhInstance)
        {
            kbez.Items.Clear();
            string btlType = type.SelectedItem as string;
            if (btlType == null)
                return;
            // The type's name string is passed as it stands.
            IDHCIObjUValues uValues = hhInstance.DHCIPlan.GetUValuesInternal(btlType);
            if (uValues != null)
                kbez.Items.AddRange(uValues.Select(u => (object)u.KBez).ToArray());
        }

        /// <summary>
        /// Base first, so FormClosing handlers run. Values are copied only for OK, so Cancel or
        /// closing through the title bar changes nothing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK)
                return;
            // An unselected type writes an empty string into the template.
            template.BtlType = type.SelectedItem as string ?? "";
            template.KBez = kbez.Text;
            BrBreite = brBreite.Text;
            LHoehe = lHoehe.Text;
            BrHoehe = brHoehe.Text;
            geschosshoehe = geschoss.CheckState;
            trennwand = trennwandBox.CheckState;
            überströumngCheckState = überströmungBox.CheckState;
            überströmungVolumenstromManuellCheckState = volumenstromManuellBox.CheckState;
            // Empty or unparsable text gives null. Parsing follows the current culture.
            überströmungVolumenstrom = double.TryParse(volumenstrom.Text, out double v) ? v : (double?)null;
            manuell = manuellBox.CheckState;
            beheizung = beheizungText.Text;
            tin = tinText.Text;
            // Unchecking only clears a limit. A checked box returns the incoming list unchanged,
            // so the dialog cannot add a limit that was not passed in.
            if (limitTopBox.CheckState == CheckState.Unchecked)
                limitingByBtlTop = null;
            if (limitBottomBox.CheckState == CheckState.Unchecked)
                limitingByBtlBottom = null;
        }
    }

    /// <summary>The default U-value group of each kind of horizontal component.</summary>
    internal class UValuesAuswahl
    {
        /// <summary>
        /// A mutable holder, so UValuesEditor writes the chosen group back into the caller's
        /// UValuesAuswahl.
        /// </summary>
        internal class Auswahl
        {
            internal string KBez;
        }

        internal HHInstance hhInstance;
        /// <summary>
        /// UVDE, UVFB and UVBA are edited by the de, fb and ba boxes, for types DE, FB and BA.
        /// </summary>
        internal readonly Auswahl UVDE = new Auswahl();
        internal readonly Auswahl UVFB = new Auswahl();
        internal readonly Auswahl UVBA = new Auswahl();
    }

    /// <summary>
    /// Edits the caller's UValuesAuswahl in place on OK. It reports the ask-before-creating choice
    /// through a property.
    /// </summary>
    internal class UValuesEditor : DhciDialog
    {
        private readonly UValuesAuswahl auswahl;
        private readonly ComboBox de, fb, ba;
        private readonly CheckBox showDialog;

        internal UValuesEditor(HHInstance hhInstance, UValuesAuswahl auswahl, bool showDialogBevoreCreatingHorizontaleBauteile)
            : base("U-Werte der horizontalen Bauteile")
        {
            this.auswahl = auswahl;
            de = AddGroup(hhInstance, "Decken", BtlType.DE, auswahl.UVDE);
            fb = AddGroup(hhInstance, "Fußböden", BtlType.FB, auswahl.UVFB);
            ba = AddGroup(hhInstance, "Bodenplatten", BtlType.BA, auswahl.UVBA);
            showDialog = AddCheck("Vor dem Erzeugen der horizontalen Bauteile fragen",
                showDialogBevoreCreatingHorizontaleBauteile ? CheckState.Checked : CheckState.Unchecked);
            // Set here so a cancelled dialog reports the value that was passed in.
            ShowDialogBevoreCreatingHorizontaleBauteile = showDialogBevoreCreatingHorizontaleBauteile;
        }

        public bool ShowDialogBevoreCreatingHorizontaleBauteile { get; private set; }

        /// <summary>
        /// A drop-down list; if value.KBez is not among the groups of that type, nothing is
        /// selected.
        /// </summary>
        private ComboBox AddGroup(HHInstance hhInstance, string label, BtlType btlType, UValuesAuswahl.Auswahl value)
        {
            ComboBox box = AddRow(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            IDHCIObjUValues uValues = hhInstance.DHCIPlan.GetUValuesInternal(btlType.ToString());
            if (uValues != null)
                box.Items.AddRange(uValues.Select(u => (object)u.KBez).ToArray());
            box.SelectedItem = value.KBez;
            return box;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK)
                return;
            // An empty selection keeps the previous group rather than clearing it.
            auswahl.UVDE.KBez = de.SelectedItem as string ?? auswahl.UVDE.KBez;
            auswahl.UVFB.KBez = fb.SelectedItem as string ?? auswahl.UVFB.KBez;
            auswahl.UVBA.KBez = ba.SelectedItem as string ?? auswahl.UVBA.KBez;
            // Checked would also be true for Indeterminate, but this box starts as two-state, so
            // only checked and unchecked occur.
            ShowDialogBevoreCreatingHorizontaleBauteile = showDialog.Checked;
        }
    }
}
