/*
 * Copies selected heating-load objects (components, building data, floor frames and reference
 * points) from a base point to an insertion point. It can also replace their building unit,
 * room-number increase and the floor and ceiling U-values. OnStartingCommand builds the option
 * lists and loads saved options, and GetUserInput collects the base point, the selection and the
 * insertion point. ExecuteNonInteractive hands everything to the provider's CopyEntities, and
 * OnTerminatingCommand saves the options. Floor and ceiling choices are stored as single strings
 * joined by the separator and split again when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Optionen;
using Talrovel.Studio.Heizlast.ViewModels;
using Teigha.Geometry;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
  [CommandRegistration("CopyHeatingLoadComponents", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
  public class CopyHeizlastEntitiesCommand : HeizlastCommand
  {
    #region Private Fields

    /// <summary>
    /// The "leave unchanged" choice: it heads every list built in OnStartingCommand and is read
    /// back as null.
    /// </summary>
    private const string STR_NichtErsetzen = "Nicht ersetzen";
    /// <summary>
    /// Building-unit choice that ExecuteNonInteractive turns into an empty name, as distinct from
    /// null for "Nicht ersetzen".
    /// </summary>
    private const string STR_OhneEinheit = "Ohne Einheit";
    /// <summary>
    /// Joins a component type name and its U-value in one list entry: the text before it is the
    /// type name, the text after it is the U-value.
    /// </summary>
    private const string STR_SEPARATOR = " -- ";
    private HeizlastBauteilTypNamen _heizlastBauteiTypNamen;
    /// <summary>
    /// Starts empty so GetUserInput asks for a selection on its first call; once filled, later
    /// calls on this instance reuse it.
    /// </summary>
    private IEnumerable<CadEntity> _selectedHeizlastEntities = new List<CadEntity>();
    private Point3d? _basePoint;
    private Point3d? _insertionPoint;

    #endregion

    #region Public Constructors

    public CopyHeizlastEntitiesCommand()
    {
      IsAutoRepeatCommand = true;
    }

    #endregion

    #region Public Properties

    public CopyHeizlastEntitiesOptionenViewModel CommandOptions => base.CommandOptions as CopyHeizlastEntitiesOptionenViewModel;

    #endregion

    #region Private Properties

    /// <summary>
    /// Takes the text before the separator, e.g. "Name -- 0.30" gives "Name", and looks it up in
    /// the type-name table.
    /// </summary>
    private BauteilTyp? CurrentBauteilTypBoden
    {
      get { return _heizlastBauteiTypNamen.GetBauteilTyp(CurrentBoden.Split(new string[] { STR_SEPARATOR }, StringSplitOptions.None)[0]); }
    }

    private BauteilTyp? CurrentBauteilTypDecke
    {
      get { return _heizlastBauteiTypNamen.GetBauteilTyp(CurrentDecke.Split(new string[] { STR_SEPARATOR }, StringSplitOptions.None)[0]); }
    }

    private string CurrentBoden
    {
      get { return CommandOptions.CurrentUValueBoden; }
    }

    private string CurrentDecke
    {
      get { return CommandOptions.CurrentUValueDecke; }
    }
    /// <summary>
    /// Takes the text after the separator, e.g. "0.30" for "Name -- 0.30"; the "Nicht ersetzen"
    /// entry has no separator and gives null instead.
    /// </summary>
    private string CurrentUValueBoden
    {
      get
      {
        if (CurrentBoden != STR_NichtErsetzen)
        {
          return CurrentBoden.Split(new string[] { STR_SEPARATOR }, StringSplitOptions.None)[1];
        }
        else
        {
          return null;
        }
      }
    }
    private string CurrentUValueDecke
    {
      get
      {
        if (CurrentDecke != STR_NichtErsetzen)
        {
          return CurrentDecke.Split(new string[] { STR_SEPARATOR }, StringSplitOptions.None)[1];
        }
        else
        {
          return null;
        }
      }
    }

    #endregion

    #region Public Methods

    public override void ExecuteNonInteractive()
    {
      string NameGebaeudeeinheitTemp;
      // Gives null for "Nicht ersetzen" and an empty string for "Ohne Einheit"; any other choice
      // is passed on as the unit name.
      switch (CommandOptions.CurrentGebaeudeEinheit)
      {
        case STR_NichtErsetzen:
          NameGebaeudeeinheitTemp = null;
          break;
        case STR_OhneEinheit:
          NameGebaeudeeinheitTemp = "";
          break;
        default:
          NameGebaeudeeinheitTemp = CommandOptions.CurrentGebaeudeEinheit;
          break;
      }

      int ErhoehungRaumnummer = Convert.ToInt32(CommandOptions.ErhoeheRaumNummer);
      string uValueStringBoden = CurrentUValueBoden;
      BauteilTyp? bauteilTypBoden = CurrentBauteilTypBoden;
      string uValueStringDecke = CurrentUValueDecke;
      BauteilTyp? bauteilTypDecke = CurrentBauteilTypDecke;
      HeizlastGewerkViewModelAlt.HeizlastProvider.CopyEntities(_selectedHeizlastEntities,
        _basePoint.Value,
        _insertionPoint.Value,
        NameGebaeudeeinheitTemp,
        ErhoehungRaumnummer,
        uValueStringBoden,
        bauteilTypBoden,
        uValueStringDecke,
        bauteilTypDecke);
    }

    public override bool GetUserInput()
    {
      // The base point is asked for only while it is unset, so a point from an earlier call on
      // this instance is kept.
      if (!_basePoint.HasValue)
      {
        _basePoint = CadDocument.UserActions.StartOnePointSelection("Bitte wählen Sie den Basispunkt");
      }

      // Cancelling the pick leaves the point unset and ends input with false.
      if (!_basePoint.HasValue)
      {
        return false;
      }

      CadEntityEditor entityEditor = new CadEntityEditor(CadEditor, EntityRepository);

      if (!_selectedHeizlastEntities.Any())
      {
        // Keeps only the four heating-load entity kinds and drops anything else that was picked; a
        // selection with none of them ends input.
        _selectedHeizlastEntities = entityEditor.StartSelectEntities("Heizlastobjekte auswählen. Ihre Auswahl darf maximal einen Etagenrahmen beinhalten.").Where(entity =>
              entity is HeizlastBauteilEntity ||
              entity is GebäudeDatenEntity ||
              entity is EtagenEntity ||
              entity is ReferencePointEntity).ToList();

        if (!_selectedHeizlastEntities.Any())
        {
          return false;
        }
      }

      // More than one floor frame raises a user-facing exception instead of returning false.
      if (_selectedHeizlastEntities.OfType<EtagenEntity>().ToList().Count() > 1)
      {
        throw new InvalidUserOperationException("Sie haben mehr als einen Etagenrahmen ausgewählt. Bitte maximal nur EINEN Etagenagenrahmen auswählen.");
      }

      // The selection is non-empty here, so the first entity sets the box and each later one
      // enlarges it.
      BoundingBox boundingbox = null;
      foreach (var heizlastObject in _selectedHeizlastEntities)
      {
        if (boundingbox == null)
        {
          boundingbox = heizlastObject.GetBoundingBox();
        }
        else
        {
          boundingbox.Add(heizlastObject.GetBoundingBox());
        }
      }

      //transform point coordinates to dragging origin.
      boundingbox = boundingbox.TransformBy(Matrix3d.Displacement(-_basePoint.Value.GetAsVector()));
      // A temporary block holding only the outline of the combined box serves as the drag preview.
      // The box was shifted by the negative base point, so the base point lies at the block origin
      // and the outline moves with the cursor at the same offset.
      var tempBlockDefn = new CadBlock();
      tempBlockDefn.Add(new CadPolyLine(boundingbox.AsPointArray()));
      CadDocument.Drawing.Blocks.Add(tempBlockDefn);
      // Removal happens in finally, so the temporary block leaves the drawing whether the pick
      // succeeds, is cancelled or throws.
      try
      {
        CadBlockReference tempBlockReference = new CadBlockReference(tempBlockDefn, Point3d.Origin, 1.0);
        _insertionPoint = CadDocument.UserActions.StartOnePointSelection("Bitte wählen Sie den Einfügepunkt", tempBlockReference);

        return _insertionPoint.HasValue;
      }
      finally
      {
        CadDocument.Drawing.Blocks.Remove(tempBlockDefn);
      }
    }

    public override void OnStartingCommand()
    {
      // Must exist before the lists are built, since CreateUValuesList reads its Dictionary.
      _heizlastBauteiTypNamen = new HeizlastBauteilTypNamen(EntityRepository);

      List<string> uValuesDecke = new List<string>{ STR_NichtErsetzen };
      // Union keeps "Nicht ersetzen" first and drops duplicate entries; the floor list merges the
      // entries of two component types.
      uValuesDecke = uValuesDecke.Union(CreateUValuesList(BauteilTyp.DE)).ToList();

      List<string> uValuesBoden = new List<string> { STR_NichtErsetzen };
      uValuesBoden = uValuesBoden.Union(CreateUValuesList(BauteilTyp.BA)).Union(CreateUValuesList(BauteilTyp.FB)).ToList();

      var gebaeudeeinheiten = HeizlastGewerkViewModelAlt.HeizlastProvider.Plan.GetGebaeudeeinheiten().ToList();
      // Replaces the plan's first unit entry with the two fixed choices, so "Nicht ersetzen" is at
      // index 0 and "Ohne Einheit" at index 1.
      gebaeudeeinheiten.RemoveAt(0);
      gebaeudeeinheiten.Insert(0, STR_NichtErsetzen);
      gebaeudeeinheiten.Insert(1, STR_OhneEinheit);
      // Assigned through base before FillLists, because the typed CommandOptions property only
      // casts the base value.
      base.CommandOptions = new CopyHeizlastEntitiesOptionenViewModel(ApplicationDataRepository.LoadObject<CopyHeizlastEntitiesOptionen>());
      CommandOptions.FillLists(uValuesDecke, uValuesBoden, gebaeudeeinheiten);
      base.OnStartingCommand();
    }

    public override void OnTerminatingCommand()
    {
      // Saves the last choices so the next start loads them again.
      ApplicationDataRepository.SaveObject(CommandOptions.Model);
      base.OnTerminatingCommand();
    }

    private List<string> CreateUValuesList(BauteilTyp bauteilTyp)
    {
      // Each entry joins the type's name from the name table with its U-value using STR_SEPARATOR,
      // which is the format the Current properties split.
      return HeizlastGewerkViewModelAlt.HeizlastProvider.GetUValues(bauteilTyp, false, _heizlastBauteiTypNamen.Dictionary[bauteilTyp], STR_SEPARATOR).ToList();
    }

    #endregion
  }
}
