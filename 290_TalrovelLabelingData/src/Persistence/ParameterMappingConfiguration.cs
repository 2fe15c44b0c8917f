/*
 * Keeps the parameter mappings and the selected one, notifying only on SelectedTemplate changes.
 * Assign deep-copies another configuration through Clone and carries the selection over by display
 * name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Labeling.Data.Persistence;

public class ParameterMappingConfiguration : INotifyPropertyChanged
{
	private IParameterMapping _selectedTemplate;

	public IList<IParameterMapping> Templates { get; }

	public ParameterMappingConfiguration()
	{
		Templates = new ObservableCollection<IParameterMapping>();
	}
	
	public ParameterMappingConfiguration(IEnumerable<IParameterMapping> templates)
	{
		Templates = new ObservableCollection<IParameterMapping>(templates);
		SelectedTemplate = Templates.FirstOrDefault();
	}
	
    public IParameterMapping SelectedTemplate {
        // Falls back to the first mapping while nothing is selected; for an empty list this is
        // null.
        get => _selectedTemplate ?? Templates.FirstOrDefault();
        set {
            // An equal reference returns early, so no PropertyChanged is raised for a redundant
            // set.
            if (_selectedTemplate == value) return;            
			_selectedTemplate = value;
            OnPropertyChanged();
        } 
    }

	public void Assign(ParameterMappingConfiguration source)
	{
		if (ReferenceEquals(this, source)) return;

		Templates.Clear();
		foreach (var template in source.Templates) Templates.Add(template.Clone());

		// Clones never equal the source objects, so the name is used to find the counterpart. An
		// unmatched or null name yields null here, which reads back as the first mapping.
		SelectedTemplate = Templates.FirstOrDefault(t => t.DisplayName == source.SelectedTemplate?.DisplayName);
	}

	public event PropertyChangedEventHandler PropertyChanged;

	protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
