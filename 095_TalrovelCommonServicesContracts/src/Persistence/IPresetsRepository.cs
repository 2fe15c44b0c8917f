/*
 * Defines preset files. The non-generic part covers the file name, extension, editability checks
 * and saving; SaveChanges returns an int and SaveChangesAs takes a target file name. The generic
 * part adds the typed Preset and Load by file name.
 */
namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Interface für das Speichern mehrerer Container
    /// - Es gibt ein Default für die Programminstallation
    /// - Der Benutzer kann Presets zufügen -> Jedes Preset ist dann Editierbar
    /// </summary>
    public interface IPresetsRepository
    {
        void SaveChangesAs(string filename);

        string Extension { get; }
        string FileName { get; set; }
        
        string DefaultFilename { get; }
        bool IsEditable { get; }

        bool IsEditablePath(string path);

        int SaveChanges();
    }
    public interface IPresetsRepository<TPreset> : IPresetsRepository
    {
        TPreset Load(string filename);
        TPreset Preset { get; set; }
    }
}
