/*
 * The panel's settings: the data language and the active assortment, each chosen from a list;
 * Save writes them to the settings of RalmeriaApplication.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.ralmeria.Export.Contracts;

namespace Talrovel.Revit.Ralmeria.ViewModels
{
    /// <summary>
    /// A language code paired with its display name; ToString returns the name, so a list can show
    /// it without an item template.
    /// </summary>
    public class LanguageViewModel
    {
        public LanguageViewModel(string languageId, string displayName)
        {
            LanguageId = languageId;
            DisplayName = displayName;
        }

        public string LanguageId { get; }
        public string DisplayName { get; }

        public override string ToString() => DisplayName;
    }

    /// <summary>
    /// Id and DisplayName read through to the wrapped AssortmentData each time they are accessed.
    /// </summary>
    public class AssortmentViewModel
    {
        public AssortmentViewModel(AssortmentData assortment)
        {
            Assortment = assortment;
        }

        public AssortmentData Assortment { get; }
        public string Id => Assortment.Id;
        public string DisplayName => Assortment.DisplayName;

        public override string ToString() => DisplayName;
    }

    public class SettingsEditorDialogViewModel
    {
        public SettingsEditorDialogViewModel(IEnumerable<AssortmentData> assortments)
        {
            // The two selectable languages are fixed here; the stored language is matched against
            // their ids.
            Languages = new[] { new LanguageViewModel("de", "Deutsch"), new LanguageViewModel("en", "English") };
            Assortments = assortments.Select(a => new AssortmentViewModel(a)).ToArray();
            // A stored language that is unknown or unset falls back to the first entry. For
            // example, a stored "fr" selects "de".
            ActiveLanguage = Languages.FirstOrDefault(l => l.LanguageId == RalmeriaApplication.ActiveDataLanguage) ?? Languages[0];
            // Unlike the language, this can end up null: with an empty assortment list,
            // FirstOrDefault returns null.
            ActiveAssortment = Assortments.FirstOrDefault(a => a.Id == RalmeriaApplication.ActiveAssortmentId) ?? Assortments.FirstOrDefault();
        }

        public IList<LanguageViewModel> Languages { get; }
        public IList<AssortmentViewModel> Assortments { get; }
        public LanguageViewModel ActiveLanguage { get; set; }
        public AssortmentViewModel ActiveAssortment { get; set; }

        public void Save()
        {
            // The language is written unconditionally, so ActiveLanguage must be set. The
            // assortment is written only when one is chosen, so an empty list keeps the previous
            // id.
            RalmeriaApplication.ActiveDataLanguage = ActiveLanguage.LanguageId;
            if (ActiveAssortment != null)
            {
                RalmeriaApplication.ActiveAssortmentId = ActiveAssortment.Id;
            }
        }
    }
}
