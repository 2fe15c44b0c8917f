/*
 * Backs a dialog that edits an existing CAD text. Setting ZuEditierendesObjekt loads its text,
 * height, layer, format and style into the properties, and the user then adjusts them. UpdateText
 * builds a replacement through MultilineCadTextBuildingService, adds and explodes it in the
 * editor's drawing, and erases the original. Scale, plot height and text height are linked:
 * changing one rescales another by the ratio of new to old value through BerechneNeuenWert. Text
 * styles are read from the drawing at construction and reloaded after the style editor has been
 * shown.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Talrovel.Core.CadApi.Ui.ViewModels
{
    public class CadTextEditorViewModel : TalrovelDialogViewModel
    {
        private const string DefaultMaßstab = "1:100";

        private const double DefaultPlothöhe = 1.75;

        private readonly ICadEditor _cadEditor;

        /// <summary>
        /// Maps each scale label to 1 divided by its denominator, for example "1:50" to 0.02. Only
        /// the ratio of two entries is used, when SelectedMaßstab rescales the plot height.
        /// </summary>
        private readonly Dictionary<string, double> _maßstäbe = new Dictionary<string, double>
                                                               {
                                                                   { "1:10", 0.1 },
                                                                   { "1:20", 0.05 },
                                                                   { "1:25", 0.04 },
                                                                   { "1:50", 0.02 },
                                                                   { DefaultMaßstab, 0.01 },
                                                                   { "1:200", 0.005 },
                                                                   { "1:500", 0.002 }
                                                               };

        private readonly MultilineCadTextBuildingService _multilineCadTextBuildingService;

        private readonly double[] _plothöhen = { 1.25, DefaultPlothöhe, 2.5, 3.5, 5.0, 7.0 };

        private List<double> _availablePlothöhen;

        private CadTextStyle _selectedCadTextStyle;

        private string _selectedMaßstab;

        private double _selectedPlothöhe;

        /// <summary>
        /// Starts at 0.175 next to the default plot height of 1.75. The Texthöhe and
        /// SelectedPlothöhe setters rescale each other, so a change to one keeps that ratio of 10
        /// unless the scale is switched.
        /// </summary>
        private double _texthöhe = 0.175;

        private CadText _zuEditierendesObjekt;

        public CadTextEditorViewModel(MultilineCadTextBuildingService multilineCadTextBuildingService, ICadEditor cadEditor)
        {
            OkCommand = new DelegateCommand(Ok);
            CancelCommand = new DelegateCommand(Cancel);
            EditCadTextStyleCommand = new DelegateCommand(EditCadTextStyle);
            _multilineCadTextBuildingService = multilineCadTextBuildingService;
            _cadEditor = cadEditor;

            AvailableMaßstäbe = new List<string>();

            foreach (var maßstab in _maßstäbe)
            {
                AvailableMaßstäbe.Add(maßstab.Key);
            }

            AvailablePlothöhen = new List<double>();
            AvailablePlothöhen.AddRange(_plothöhen);

            AvailableTextStyles = new ObservableCollection<CadTextStyle>();
            LoadAvailableTextStyles();

            // Defaults are written to the fields, not through the setters, so no rescaling runs
            // during construction. The scale must be a key of _maßstäbe because the
            // SelectedMaßstab setter looks the old value up.
            _selectedMaßstab = DefaultMaßstab;
            _selectedPlothöhe = DefaultPlothöhe;
        }

        public List<string> AvailableMaßstäbe { get; set; }

        public List<double> AvailablePlothöhen
        {
            get { return _availablePlothöhen; }

            set
            {
                _availablePlothöhen = value;
                OnPropertyChanged("AvailablePlothöhen");
            }
        }

        public ObservableCollection<CadTextStyle> AvailableTextStyles { get; set; }

        public GraphicPrimitives.CadFormat CadFormat { get; set; }

        public string DefaultTextStyleId { get; set; }

        public ICommand EditCadTextStyleCommand { get; set; }

        public string Layer { get; set; }

        public string MehrzeiligerText { get; set; }

        public double Rotation { get; set; }

        public CadTextStyle SelectedCadTextStyle
        {
            get { return _selectedCadTextStyle; }

            set
            {
                if (_selectedCadTextStyle != value)
                {
                    _selectedCadTextStyle = value;
                    OnPropertyChanged("SelectedCadTextStyle");
                }
            }
        }

        public string SelectedMaßstab
        {
            get { return _selectedMaßstab; }

            set
            {
                var oldValue = _selectedMaßstab;
                _selectedMaßstab = value;

                // Scales the plot height by the ratio of the new factor to the old one: switching
                // from 1:100 (0.01) to 1:50 (0.02) turns 1.75 into 3.5. Both labels must be keys
                // of _maßstäbe, or the lookup throws KeyNotFoundException. The field is written
                // directly, so the text height is not rescaled here.
                _selectedPlothöhe = BerechneNeuenWert(_maßstäbe[oldValue], _maßstäbe[value], _selectedPlothöhe);
                OnPropertyChanged("SelectedPlothöhe");
                OnPropertyChanged("SelectedMaßstab");
            }
        }

        public double SelectedPlothöhe
        {
            get { return _selectedPlothöhe; }

            set
            {
                // Zero is rejected because the stored value later becomes the divisor in
                // BerechneNeuenWert. An unchanged value is ignored, so no notifications fire.
                if (_selectedPlothöhe == value || value == 0)
                {
                    return;
                }

                var oldPlothöhe = _selectedPlothöhe;
                _selectedPlothöhe = value;
                // Keeps the text height proportional: moving from 1.75 to 3.5 doubles 0.175 to
                // 0.35. Both sides write fields directly, so the two setters never call each other
                // back and forth.
                _texthöhe = BerechneNeuenWert(oldPlothöhe, value, _texthöhe);
                OnPropertyChanged("Texthöhe");
                OnPropertyChanged("TexthöheEingabe");
                OnPropertyChanged("SelectedPlothöhe");
            }
        }

        public double Texthöhe
        {
            get { return _texthöhe; }

            set
            {
                if (_texthöhe == value || value == 0)
                {
                    return;
                }

                var oldHöhe = _texthöhe;
                _texthöhe = value;
                // Mirrors SelectedPlothöhe: doubling the text height from 0.175 to 0.35 doubles
                // the plot height from 1.75 to 3.5.
                _selectedPlothöhe = BerechneNeuenWert(oldHöhe, value, _selectedPlothöhe);
                OnPropertyChanged("SelectedPlothöhe");
                OnPropertyChanged("Texthöhe");
            }
        }

        public CadText ZuEditierendesObjekt
        {
            get { return _zuEditierendesObjekt; }

            set
            {
                // Expects a non-null CadText, since its members are read right away. Texthöhe goes
                // through its setter, so loading a height also rescales the plot height. A height
                // of zero, or one equal to the current value, leaves both untouched.
                _zuEditierendesObjekt = value;
                MehrzeiligerText = _zuEditierendesObjekt.Text;
                Texthöhe = _zuEditierendesObjekt.Height;
                Layer = _zuEditierendesObjekt.LayerID;
                CadFormat = _zuEditierendesObjekt.Format;
                // Matches the style by StyleID. If no loaded style matches, the selection becomes
                // null.
                SelectedCadTextStyle = AvailableTextStyles.Where(textStyle => textStyle.StyleID == _zuEditierendesObjekt.Style.StyleID).FirstOrDefault();
            }
        }

        public void UpdateText()
        {
            // Builds the replacement from the edited values, then copies position, layer and
            // rotation from the original, so the original's LayerID overrides the Layer passed in.
            // The new object is added before its handle is exploded, and the original is erased
            // only after the replacement is in the drawing.
            var newCadText = _multilineCadTextBuildingService.CreateMultiLineTextBlockReference(MehrzeiligerText, Texthöhe, SelectedCadTextStyle, CadFormat, Layer);
            newCadText.Position = _zuEditierendesObjekt.Position;
            newCadText.LayerID = _zuEditierendesObjekt.LayerID;
            newCadText.RotationZ = _zuEditierendesObjekt.Rotation;

            _cadEditor.Drawing.CadObjects.Add(newCadText, true);
            _cadEditor.Drawing.ExplodeHandle(newCadText.Handle, true);
            _cadEditor.Drawing.CadObjects.Erase(_zuEditierendesObjekt.Handle);
        }

        /// <summary>
        /// Scales alteHöhe by neuerWert / alterWert. An alterWert of zero would yield infinity or
        /// NaN, which the setters avoid by rejecting zero.
        /// </summary>
        private double BerechneNeuenWert(double alterWert, double neuerWert, double alteHöhe)
        {
            var relation = neuerWert / alterWert;
            var neueHöhe = alteHöhe * relation;
            return neueHöhe;
        }

        private void EditCadTextStyle()
        {
            _cadEditor.ShowTextStyleEditor();
            UpdateTextStyles();
        }

        private void LoadAvailableTextStyles()
        {
            AvailableTextStyles.Clear();

            foreach (var textStyle in _cadEditor.Drawing.TextStyles)
            {
                AvailableTextStyles.Add(textStyle);
            }
        }

        private void UpdateTextStyles()
        {
            _cadEditor.Drawing.TextStyles.SyncWithDocument();
            LoadAvailableTextStyles();
            // Selects the final entry of the reloaded list. Last throws InvalidOperationException
            // if the drawing has no text styles.
            SelectedCadTextStyle = AvailableTextStyles.Last();
            OnPropertyChanged("AvailableTextStyles");
        }
    }
}
