/*
 * Keeps the loaded labeling templates and the selected one. PropertyChanged fires only for
 * SelectedTemplate; edits to the list surface through the ObservableCollection behind Templates.
 * Assign replaces the contents with clones of another configuration's templates and then reselects
 * by name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Labeling.Data.Persistence;

public class LabelingTemplatesConfiguration : INotifyPropertyChanged
{
	private ILabelingTemplate _selectedTemplate;

	public LabelingTemplatesConfiguration()
	{
		Templates = new ObservableCollection<ILabelingTemplate>();
	}
	public LabelingTemplatesConfiguration(IEnumerable<ILabelingTemplate> templates)
	{
		Templates = new ObservableCollection<ILabelingTemplate>(templates);
		SelectedTemplate = Templates.FirstOrDefault();
	}

	public event PropertyChangedEventHandler PropertyChanged;

    public ILabelingTemplate SelectedTemplate {
        // With no explicit selection the first template is returned, or null when the list is
        // empty.
        get => _selectedTemplate ?? Templates.FirstOrDefault();
        set {
            // Reference comparison, so setting the same template again raises no event.
            if (_selectedTemplate == value) return;            
			_selectedTemplate = value;
            OnPropertyChanged();
        } 
    }

	public IList<ILabelingTemplate> Templates { get; }

	public void Assign(LabelingTemplatesConfiguration source)
	{
		if (ReferenceEquals(this, source)) return;

		Templates.Clear();
		foreach (var template in source.Templates) Templates.Add(template.Clone());

		// The clones are new objects, so the selection is matched by DisplayName. With duplicate
		// names the first match wins; with no match the field becomes null and the getter falls
		// back to the first template.
		SelectedTemplate = Templates.FirstOrDefault(t => t.DisplayName == source.SelectedTemplate?.DisplayName);
	}

	protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
