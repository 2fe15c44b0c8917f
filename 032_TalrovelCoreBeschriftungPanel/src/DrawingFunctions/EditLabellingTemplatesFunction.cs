/*
 * Loads the user's labeling templates and the default templates, lets the user edit them and saves
 * the user set when the edit is accepted. The defaults come from the "Configuration" folder under
 * the program data directory. Only the user directory is written.
 */
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Ui;
using System.IO;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class EditLabellingTemplatesFunction : DrawingFunction
{
    private readonly string _programDataDirectory;
    private readonly LabelingTemplatesConfiguration _templatesData;
    private readonly string _userConfigDirectory;

    /// <summary>
    /// No CAD editor is passed to the base class, because this function reads and writes only
    /// template files.
    /// </summary>
    public EditLabellingTemplatesFunction(
        string userConfigDirectory,
        string programDataDirectory,
        LabelingTemplatesConfiguration templatesData) : base(null)
    {
        _userConfigDirectory = userConfigDirectory;
        _programDataDirectory = programDataDirectory;
        _templatesData = templatesData;
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        var defaultLabelingTemplatesDir = Path.Combine(_programDataDirectory, "Configuration");

        var templates = LabelingPersistence.LoadTemplatesFromDirectory<CadLabelingSetting>(_userConfigDirectory);
        var defaultTemplates = LabelingPersistence.LoadTemplatesFromDirectory<CadLabelingSetting>(defaultLabelingTemplatesDir);

        // The user templates are saved only when the editor returns true; the run returns Success
        // either way.
        if (LabelingEditors.EditTemplates(_templatesData, templates, defaultTemplates))
        {
            LabelingPersistence.SaveTemplatesToDirectory(_userConfigDirectory, templates);
        }
        return DrawingFunctionReturnValue.Success;
    }
}
