using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.UI.Common.Events;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Analyse
{
    /// <summary>
    /// The analyses view: offers the rules of a repository, runs the selected one, shows its result
    /// items as the legend, hands the result to the drawing's legend and colours the components of
    /// the items through Accentuate.
    /// </summary>
    public class AnalyseViewModel : INotifyPropertyChanged
    {
        private readonly Action<AnalyticalResult> _createAnalyseLegend;
        private IAnalyseRegel _selectedRule;
        private AnalyseErgebnisItem[] _legende;

        public AnalyseViewModel(IAnalyseRuleRepository analyseRuleRepository, Action<AnalyticalResult> createAnalyseLegend)
        {
            _createAnalyseLegend = createAnalyseLegend;
            Rules = analyseRuleRepository?.GetRules().ToArray() ?? new IAnalyseRegel[0];
        }

        public event Action<AccentuationEventArgs> Accentuate;
        public event PropertyChangedEventHandler PropertyChanged;

        public IAnalyseRegel[] Rules { get; }

        /// <summary>
        /// Selecting a rule runs it.
        /// </summary>
        public IAnalyseRegel SelectedRule
        {
            get => _selectedRule;
            set
            {
                _selectedRule = value;
                OnPropertyChanged();
                Refresh();
            }
        }

        public AnalyseErgebnisItem[] Legende
        {
            get => _legende;
            private set
            {
                _legende = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Runs the selected rule again on the current network; a rule that cannot run now leaves
        /// an empty legend and no accentuation.
        /// </summary>
        public void Refresh()
        {
            if (_selectedRule == null)
            {
                return;
            }

            var items = _selectedRule.CanExecute ? _selectedRule.Execute()?.Items ?? new AnalyseErgebnisItem[0] : new AnalyseErgebnisItem[0];
            Legende = items;
            _createAnalyseLegend?.Invoke(new AnalyticalResult(_selectedRule.Name, items, true));
            AccentuateItems(items);
        }

        /// <summary>
        /// Colours the components of the given items with each item's colour; a component in
        /// several items keeps the colour of the first.
        /// </summary>
        public void AccentuateItems(IEnumerable<AnalyseErgebnisItem> items)
        {
            var accentuations = new Dictionary<string, System.Drawing.Color?>();
            foreach (var item in items)
            {
                System.Drawing.Color? color = item.Color.HasValue ? System.Drawing.Color.FromArgb(item.Color.Value.A, item.Color.Value.R, item.Color.Value.G, item.Color.Value.B) : (System.Drawing.Color?)null;
                foreach (var objectId in item.ObjectIds ?? Enumerable.Empty<string>())
                {
                    if (!accentuations.ContainsKey(objectId))
                    {
                        accentuations.Add(objectId, color);
                    }
                }
            }

            Accentuate?.Invoke(new AccentuationEventArgs(accentuations));
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
