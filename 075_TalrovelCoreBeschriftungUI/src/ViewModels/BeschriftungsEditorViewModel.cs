/*
 * Backs a dialog that edits the label settings of one CAD entity: which labeling variables are
 * shown, in what order, and with what format string. The constructor takes a settings object, a
 * data provider and a template. SetzeZuBeschriftendeEntity must be called next, because it
 * resolves the label type, replaces the settings with a working copy and builds the variable
 * selection. After that, every selection, format or settings change asks the provider for a new
 * preview, and any exception it throws becomes the preview's error text. That error text also
 * drives validation and whether OK can be pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Input;
using Talrovel.Common;
using Talrovel.Common.Exceptions;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Beschriftung.Services.ExtensionMethods;
using Talrovel.Core.Beschriftung.UI.Properties;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Types;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Beschriftung.UI.ViewModels
{
    public class BeschriftungsEditorViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// Variables whose PropertyName ends with this suffix are joined to the previous value with
        /// a space rather than the separator, so a unit stays on the same line as its number.
        /// </summary>
        public const string EinheitExtension = "_EINHEIT";



        /// <summary>
        /// Separates property names in Merkmale and the parts of the format string; the preview
        /// shows each part on its own line.
        /// </summary>
        private const char DefaultSeparator = ';';

        /// <summary>
        /// Static, so every instance uses the provider passed to the most recent constructor call.
        /// </summary>
        private static ILabelingDataProvider _labelingDataProvider;
        private BeschriftungsSetting _beschriftungsSettings;
        private string _beschriftungsTypId;
        private string _headerText;
        private string _previewText;
        private bool _saveAsDefault;

        public BeschriftungsEditorViewModel(BeschriftungsSetting beschriftungsSetting, ILabelingDataProvider labelingDataProvider, ILabelingTemplate labelingTemplate)
        {
            _beschriftungsSettings = beschriftungsSetting;
            _labelingDataProvider = labelingDataProvider;
            LabelingTemplate = labelingTemplate;

            // Keeps the preview current on any settings change; SetzeZuBeschriftendeEntity moves
            // this handler onto the copy it creates.
            _beschriftungsSettings.PropertyChanged += _BeschriftungsSettings_PropertyChanged;

            SaveAsDefault = false;
            CanSaveAsDefault = true;
        }

        /// <summary>
        /// Decides in SaveSettings whether to store the setting for every type of the selected
        /// option or only for the current type.
        /// </summary>
        public bool AreOptionsEnabled => CanSaveAsDefault && SaveAsDefault && SelectedBeschriftungsSettingSpeicherOption != null && LabelingTemplate != null;
        /// <summary>
        /// Reads the options array that SetzeZuBeschriftendeEntity fills, so it is only meaningful
        /// after that call.
        /// </summary>
        public bool AreOptionsVisible => CanSaveAsDefault && LabelingTemplate != null && BeschriftungsSettingSpeicherOptionen.Any();

        public IEnumerable<BeschriftungsPosition> AvailablePositions { get; set; }

        public IEnumerable<TextOrientation> AvailableTextOrientations { get; set; }
        public IEnumerable<string> AvailableTextStyles { get; set; }

        public BeschriftungsSetting BeschriftungsSettings => _beschriftungsSettings;

        public BeschriftungsSettingSpeicherOption[] BeschriftungsSettingSpeicherOptionen { get; set; }
        public ILabelingTemplate LabelingTemplate { get; set; }
        
        /// <summary>
        /// If false, the option to change the template entry will not be displayed.
        /// This is needed if some other component/procedure should take over this task.
        /// </summary>
        public bool CanSaveAsDefault { get; set; }
        public ICommand EditTextStylesCommand { get; set; }

        public string HeaderText
        {
            get => _headerText;
            set
            {
                _headerText = value;
                OnPropertyChanged(nameof(HeaderText));
            }
        }

        public SortedSelectionViewModel MerkmalEditorViewModel { get; private set; }

        /// <summary>
        /// Writes straight into the settings and refreshes the preview. The empty property name
        /// tells bindings that all properties changed, so the validation indexer runs again.
        /// </summary>
        public string MerkmalFormat
        {
            get { return _beschriftungsSettings.MerkmalFormat; }
            set
            {
                _beschriftungsSettings.MerkmalFormat = value;
                PreviewText =  TryGetPreviewText(out string errorMessage) ?? errorMessage;
                OnPropertyChanged(string.Empty);
            }
        }

        public string PreviewText
        {
            get { return _previewText; }
            private set
            {
                // Raw and stored values differ once the separator is replaced: "A;B" is stored as
                // "A", newline, "B".
                if (_previewText != value)
                {
                    // Mehrzeilige Vorschau ermöglichen: ";" durch UMBRUCH ersetzen 2015-04-09
                    if (!string.IsNullOrEmpty(value))
                        _previewText = value.Replace(DefaultSeparator.ToString(), Environment.NewLine);
                    else _previewText = value;
                    OnPropertyChanged(nameof(PreviewText));
                }
            }
        }

        public bool SaveAsDefault
        {
            get { return _saveAsDefault; }
            set
            {
                _saveAsDefault = value;
                OnPropertyChanged(nameof(SaveAsDefault));
                OnPropertyChanged(nameof(AreOptionsEnabled));
            }
        }

        /// <summary>
        /// Without storage options the text names the label type id. Both branches dereference
        /// LabelingTemplate.
        /// </summary>
        public string SaveAsDefaultDescription
        {
            get
            {
                // Fallback wenn kein Vorlagen-Objek gefunden werden konnten, oder keine gültige Information in der Vorlage liegt
                if (!BeschriftungsSettingSpeicherOptionen.Any())
                    return $"Für alle '{_beschriftungsTypId}' Objekte in der Vorlage '{LabelingTemplate.DisplayName}' speichern.";

                return $"Aktuelle Einstellung in Vorlage '{LabelingTemplate.DisplayName}' speichern";
            }
        }
        /// <summary>
        /// Set to the first option by SetzeZuBeschriftendeEntity, or null when the provider returns
        /// none.
        /// </summary>
        public BeschriftungsSettingSpeicherOption SelectedBeschriftungsSettingSpeicherOption { get; set; }

        public IBeschriftbareEntity ZuBeschriftendeEntity { get; private set; }

        /// <summary>
        /// Validation per column. MerkmalFormat reports the preview's exception message, and every
        /// other column goes to PropertyValidator.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (columnName == "MerkmalFormat")
                {
                    TryGetPreviewText(out var errorMessage);
                    if (errorMessage != null)
                        return errorMessage;
                }

                return PropertyValidator.Validate(columnName);
            }
        }

        /// <summary>
        /// Without a template nothing is stored. Each affected type gets its own converted setting;
        /// otherwise only the current type id is written.
        /// </summary>
        public void SaveSettings()
        {
            if (LabelingTemplate == null)
                return;
            if (AreOptionsEnabled)
            {
                foreach (var beschriftungsTyp in SelectedBeschriftungsSettingSpeicherOption.BetroffeneBeschriftungsTypen)
                {
                    LabelingTemplate.StoreLabelingSetting(beschriftungsTyp, _beschriftungsSettings.AsLabelingSetting(beschriftungsTyp));
                }
            }
            else LabelingTemplate.StoreLabelingSetting(_beschriftungsTypId, _beschriftungsSettings.AsLabelingSetting(_beschriftungsTypId));
            
        }

        public void SetzeZuBeschriftendeEntity(IBeschriftbareEntity zuBeschriftendeEntity)
        {
            ZuBeschriftendeEntity = zuBeschriftendeEntity;
            // The entity must be a CadEntity; its handle is the key for every provider lookup.
            _beschriftungsTypId = _labelingDataProvider.TryGetBeschriftungsObjektTypName((string)((CadEntity)ZuBeschriftendeEntity).Handle);
            // An empty type id means there is no labeling data, so the dialog cannot continue.
            if (string.IsNullOrEmpty(_beschriftungsTypId))
               throw new InvalidUserOperationException("Für das gewählte Objekt stehen in dem aktuellen Gewerk derzeit keine Beschriftungsdaten zur Verfügung. (Ist das richtige Gewerk aktiv und ist die Zeichnung erfasst und berechnet?", false); 

            BeschriftungsSettingSpeicherOptionen = _labelingDataProvider.GetBeschriftungsTypSpeicherOptionen(_beschriftungsTypId).ToArray();

            SelectedBeschriftungsSettingSpeicherOption = BeschriftungsSettingSpeicherOptionen.FirstOrDefault();
            HeaderText = $"Beschriftung bearbeiten von: {_beschriftungsTypId}";
            // Unhooks the old settings object so it no longer refreshes this preview after being
            // replaced.
            _beschriftungsSettings.PropertyChanged -= _BeschriftungsSettings_PropertyChanged;
            // Uses the entity's own settings first, then the template's stored setting for the
            // type, then new defaults. Edits go to the clone, not the source.
            _beschriftungsSettings = (ZuBeschriftendeEntity.Beschriftung.Settings ?? ((CadLabelingSetting)LabelingTemplate?.GetLabelingSetting(_beschriftungsTypId))?.AsBeschriftungsSetting() ?? new BeschriftungsSetting())
                .Clone();
            _beschriftungsSettings.PropertyChanged += _BeschriftungsSettings_PropertyChanged;

            AvailableTextStyles = new BeschriftungsTextStyles().Select(ts => ts.StyleID).ToList();
            AvailablePositions = Enum.GetValues(typeof(BeschriftungsPosition)).Cast<BeschriftungsPosition>().ToList();
            AvailableTextOrientations = Enum.GetValues(typeof(TextOrientation)).Cast<TextOrientation>().ToList();

            // All variables available for the entity, sorted by description for the selection
            // list.
            LabelingVariable[] allItems = _labelingDataProvider.GetAvailableBeschriftungsMerkmale((string)((CadEntity)ZuBeschriftendeEntity).Handle).OrderBy(a => a.Description).ToArray();

            // Restores the saved order of selected variables from the separator-joined Merkmale
            // string.
            var beschriftungsValues = ConvertString2BeschriftungsValues(_beschriftungsSettings.Merkmale.Split(DefaultSeparator), allItems);

            MerkmalEditorViewModel = new SortedSelectionViewModel(allItems, beschriftungsValues)
            {
                NotSelectedItemsTitle = "Verfügbare Merkmale:",
                SelectedItemsTitle = "Beschriftete Merkmale:",
            };

            // From here on, selection edits rewrite Merkmale and propose a new format.
            MerkmalEditorViewModel.SelectionChanged += MerkmalEditor_SelectionChanged;

            PreviewText = TryGetPreviewText(out var errorMessage) ?? errorMessage;
        }

        /// <summary>
        /// Builds the same format suggestion that a selection change would produce, from the
        /// current selection.
        /// </summary>
        internal string GetDefaultFormatString() =>
            GetFormatString(MerkmalEditorViewModel.SelectedItems.Cast<LabelingVariable>());



        /// <summary>
        /// OK stays disabled while building the preview throws.
        /// </summary>
        protected override bool CanOk()
        {
            TryGetPreviewText(out var errorMessage);
            if (errorMessage != null)
                return false;

            return base.CanOk();
        }

        /// <summary>
        /// Not saving as default marks the label as individual. Template storage happens before the
        /// base class closes the dialog.
        /// </summary>
        protected override void Ok()
        {
            _beschriftungsSettings.IsIndividualLabel = !SaveAsDefault;
            _beschriftungsSettings.IsIndividualPosition = false;

            // Speicher in die Templates.
            if (SaveAsDefault) SaveSettings();
            base.Ok();
        }

        /// <summary>
        /// Unknown names are dropped and order is kept: values ["A","X","B"] with variables A and B
        /// give [A,B]. SingleOrDefault throws if two variables share a PropertyName.
        /// </summary>
        private static LabelingVariable[] ConvertString2BeschriftungsValues(string[] values, IEnumerable<LabelingVariable> allItems)
        {
            return values
                .Select(item => new
                {
                    item, // Name des LabelingElements           
                    beschriftungValue = allItems.SingleOrDefault(i => i.PropertyName == item)
                }).
                Where(a => a.beschriftungValue != null)
                .Select(a => a.beschriftungValue)
                .ToArray();
        }

        private void _BeschriftungsSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PreviewText = TryGetPreviewText(out var errorMessage) ?? errorMessage;
        }

        /// <summary>
        /// Numbers the variables by position. For example, LAENGE with no format, then
        /// LAENGE_EINHEIT, then D with "D={0:0.0}" gives ";{0}", " {1}" and ";D={2:0.0}". After
        /// trimming this becomes "{0} {1};D={2:0.0}". A null or empty sequence yields an empty
        /// string.
        /// </summary>
        private string GetFormatString(IEnumerable<LabelingVariable> beschriftungsVariablen)
        {
            if (beschriftungsVariablen == null)
                return string.Empty;

            var format = string.Empty;
            int idx = 0;
        

            // A variable's own format string refers to its value as index 0; every occurrence is
            // renumbered to the variable's position.
            const string startOfVariable = "{0";

            foreach (LabelingVariable labelingVariable in beschriftungsVariablen)
            {
                var valueIDX = $"{{{idx}";

                // Bei einzel Elementen  beschreibt ein einfaches `0` den Wert
                // Wobei bei mehreren Variablen aber auch einzelne BeschriftungsValues vorhanden sind, die alle durchnummeriert werden können, wenn der FormatString bereits solche Elemente enthält.
                if (labelingVariable.FormatString != null && labelingVariable.FormatString.Contains(startOfVariable))
                {
                    format += $";{labelingVariable.FormatString.Replace(startOfVariable, valueIDX)}";
                }
                else if (labelingVariable.PropertyName.EndsWith(EinheitExtension))
                {
                    format += $" {{{idx}}}";
                }
                else
                {
                    format += $";{{{idx}}}";
                }
                idx++;
            }
            // Removes the leading separator added before the first variable.
            return format.Trim(new [] {DefaultSeparator, ' '});
        }

        /// <summary>
        /// Passes the Merkmale list and MerkmalFormat to the provider. Before an entity is set, the
        /// handle access throws and TryGetPreviewText turns that into an error message.
        /// </summary>
        private string GetPreviewText()
        {
            var handle = (string)((CadEntity)ZuBeschriftendeEntity).Handle;
            var format = _beschriftungsSettings.Merkmale;
            var setting = MerkmalFormat;
            return _labelingDataProvider.GetBeschriftungsText(handle, format, setting, true);
        }

        /// <summary>
        /// A non-empty selection overwrites Merkmale and replaces any hand-edited format with a
        /// fresh suggestion.
        /// </summary>
        private void MerkmalEditor_SelectionChanged(object sender, EventArgs e)
        {
                var selectedItems = MerkmalEditorViewModel.SelectedItems.Cast<LabelingVariable>().ToArray();

                if (selectedItems.Any())
                {
                    // Ändere den Merkmal String in den Settings
                    _beschriftungsSettings.Merkmale = string.Join(DefaultSeparator.ToString(), selectedItems.Select(i => i.PropertyName));
                    // Bestimme den neuen FormatString als Vorschlag.
                    MerkmalFormat = GetFormatString(selectedItems);
                    PreviewText =  TryGetPreviewText(out var errorMessage) ?? errorMessage;
                }
                else PreviewText = MerkmalFormat = _beschriftungsSettings.Merkmale = string.Empty;

        }

        /// <summary>
        /// Returns the preview, or null with the exception message, so callers can write "??
        /// errorMessage" to show the error in the preview.
        /// </summary>
        private string TryGetPreviewText(out string errorMessage)
        {
            errorMessage = null;
            try
            {
                return GetPreviewText();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }

            return null;
        }
    }
}
