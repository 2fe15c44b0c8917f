/*
 * Writes a semicolon-separated overview with one line per componentKind value. Each line holds the
 * kind, then one field per componentTrade value in enum order with the name of the matching type
 * from BauteilKlassenRepository, then the data block type name and the entity name. A missing type
 * or data block type leaves an empty field, so every line has the same number of fields.
 * GetUserInput always returns true; if the save dialog is cancelled, _filename stays null and
 * ExecuteNonInteractive writes nothing.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Exceptions;
using Talrovel.Studio.Engine.CommandModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrovel.Studio.InternalTools.Commands;

[CommandRegistration("WriteComponentKindOverview", Hidden = true)]
internal class WriteComponentKindOverviewCommand : StudioCommand
{
    private readonly IDataBlockTypeMapping _dataBlockTypeMapping;

    private string _filename;

    public WriteComponentKindOverviewCommand(IDataBlockTypeMapping dataBlockTypeMapping)
    {
        _dataBlockTypeMapping = dataBlockTypeMapping;
    }

    public override void ExecuteNonInteractive()
    {
        if (string.IsNullOrEmpty(_filename))
            return;
        var lines = new List<string>();
        foreach (var kind in ((componentKind[])Enum.GetValues(typeof(componentKind))).OfType<componentKind>())
        {
            var zeile = kind + ";";
            var traden = ((componentTrade[])Enum.GetValues(typeof(componentTrade))).OfType<componentTrade>();
            // A trade with no type still adds ";". With two trades and only the second known, the
            // line holds the kind, an empty field, then the second name.
            zeile = traden.Aggregate(zeile, (current, trade) => current + BauteilKlassenRepository.Instance.TryGetBauteilType(kind, trade)?.Name + ";");
            try
            {
                zeile = zeile + _dataBlockTypeMapping.GetDataBlockType(kind)?.Name + ";";
            }
            catch (MissingDataBlockTypeMappingException)
            {
                // A missing mapping adds the same lone separator that a null name would, which
                // keeps the columns aligned.
                zeile += ";";
            }

            zeile += ComponentEntityMapper.GetEntityName(kind);

            lines.Add(zeile);
        }

        // The file is written in ISO-8859-1 and overwritten if it already exists.
        File.WriteAllLines(_filename, lines, Encoding.GetEncoding("iso-8859-1"));
    }

    public override bool GetUserInput()
    {
        var save = new SaveFileDialog
        {
            Title = "ComponentKind-Übersicht",
            DefaultExt = ".csv",
            Filter = "CSV-DAtei (*.csv)|*.csv"
        };
        if (save.ShowDialog().GetValueOrDefault())
        {
            _filename = save.FileName;
        }

        return true;
    }
}
