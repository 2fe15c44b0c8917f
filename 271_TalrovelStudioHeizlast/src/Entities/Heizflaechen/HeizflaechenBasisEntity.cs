namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Linq;
  using System.Text;
  using System.Xml.Serialization;

  using Talrovel.Interface.DHCI;
  using Talrovel.Interface.Global;
  using Talrovel.Services;
  using Talrovel.Studio.CadApi.GraphicPrimitives;
  using Talrovel.Studio.CadApi.ISM;
  using Talrovel.Studio.Engine.DocumentModel;
  using Talrovel.Studio.Engine.NavigatorModel;
  using Talrovel.Studio.EntityModel;
  using Talrovel.Studio.EntityModel.Commands;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Entities;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Entities.Unterstation;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Enums;
  using Talrovel.Studio.Haustechnik.Rohrnetz.ISM;
  using Talrovel.Studio.Heizlast.Converters;
  using Talrovel.Studio.Heizlast.Logic;
  using Talrovel.Studio.Heizlast.Properties;
  using Talrovel.Studio.UiComponents.TreeViews;
  using Talrovel.Symbols;
  using Talrovel.Util.Commands;

  using Microsoft.Practices.Unity;

  /// <summary>
  /// Der Basisentity für Heizflächen.
  /// </summary>
  [CadEntityRegistration("HeizflaechenBasisEntity", "HeizflächenBasisEntity")]
  public class HeizflaechenBasisEntity : RohrnetzEntity
  {
    #region HeizflaechenTyp

    /// <summary>
    /// Der Heizflächen Typ.
    /// </summary>
    HeizflaechenTyp _HeizflaechenTyp;

    #endregion

    #region HeizflaechenNummer

    /// <summary>
    /// Die Heizflächen Nummer.
    /// </summary>
    HeizflaechenNummer _HeizflaechenNummer;

    #endregion

    #region Zugeordnet

    /// <summary>
    /// Der Zugeordnet Flag.
    /// </summary>
    bool _Zugeordnet;

    #endregion

    #region Druckverlust

    /// <summary>
    /// Der Druckverlust.
    /// </summary>
    double _Druckverlust;

    #endregion

    #region Leistung

    /// <summary>
    /// Die Leistung.
    /// </summary>
    double _Leistung;

    #endregion

    #region Massenstrom

    /// <summary>
    /// Der Massenstrom.
    /// </summary>
    double _Massenstrom;

    #endregion

    #region ReduzierteLeistung

    /// <summary>
    /// Die RedizierteLeistung.
    /// </summary>
    double _ReduzierteLeistung;

    #endregion

    #region Spreizung

    /// <summary>
    /// Die Spreizung.
    /// </summary>
    double _Spreizung;

    #endregion

    #region Vorlauftemperatur

    /// <summary>
    /// Die Vorlauftemperatur.
    /// </summary>
    double _Vorlauftemperatur;

    #endregion

    #region Wasserinhalt

    /// <summary>
    /// Der Wasserinhalt.
    /// </summary>
    double _Wasserinhalt;

    #endregion

    #region Zeta

    /// <summary>
    /// Der Zeta Wert.
    /// </summary>
    double _Zeta;

    #endregion

    #region AnschlussDN

    /// <summary>
    /// DN des Anschlusses an den ÜG
    /// </summary>
    int _AnschlussDN;

    #endregion

    #region Beschreibung

    /// <summary>
    /// Die Beschreibung.
    /// </summary>
    string _Beschreibung;

    #endregion

    #region GraphischerTyp

    /// <summary>
    /// Das Graphische Typ.
    /// </summary>
    string _GraphischerTyp;

    #endregion

    #region RaumBezeichnung

    /// <summary>
    /// Die Raum Bezeichung.
    /// </summary>
    string _RaumBezeichnung;

    #endregion

    #region Verteiler

    /// <summary>
    /// Der Verteiler Name.
    /// </summary>
    string _Verteiler;

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="HeizflaechenBasisEntity"/> class.
    /// </summary>
    public HeizflaechenBasisEntity()
    {
    }

    #region AnschlussDN

    /// <summary>
    /// Erhält oder setzt AnschlussDN.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("AnschlussDN", "{0}")]
    [Description("Die DN des Anschlusses")]
    [DisplayName("Anschluss DN")]
    public int AnschlussDN
    {
      get
      {
        return this._AnschlussDN;
      }

      set
      {
        this._AnschlussDN = value;
      }
    }

    #endregion

    #region Beschreibung

    /// <summary>
    /// Erhält oder setzt Beschreibung.
    /// </summary>
    [Category("Heizfläche")]
    [TechnicalDataSerialization("Beschreibung", "{0}")]
    [Description("Beschreibung")]
    [DisplayName("Beschreibung")]
    public string Beschreibung
    {
      get
      {
        return this._Beschreibung;
      }

      set
      {
        this._Beschreibung = value;
      }
    }

    #endregion

    #region Druckverlust

    /// <summary>
    /// Erhält oder setzt Druckverlust.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("DPG", "{0:0.00}")]
    [DisplayName("Druckverlust (Pa)")]
    [Description("Druckverlust in (Pa)")]
    public double Druckverlust
    {
      get
      {
        return this._Druckverlust;
      }

      set
      {
        this._Druckverlust = value;
      }
    }

    #endregion

    #region GraphischerTyp

    /// <summary>
    /// Erhält oder setzt GraphischerTyp.
    /// </summary>
    [Browsable(false)]
    [ReadOnly(true)]
    [Category("Technische Daten")]
    public string GraphischerTyp
    {
      get
      {
        return this._GraphischerTyp;
      }

      set
      {
        this._GraphischerTyp = value;
      }
    }

    #endregion

    #region HeizflaechenNummer

    /// <summary>
    /// Erhält oder setzt HeizflaechenNummer.
    /// </summary>
    [Category("Heizfläche")]
    [TypeConverter(typeof(HeizflaechenNummerConverter))]
    [TechnicalDataSerialization("Raum", "{0}")]
    [Description("Heizflaechennummer")]
    [DisplayName("Heizflaechennummer")]
    public HeizflaechenNummer HeizflaechenNummer
    {
      get
      {
        return this._HeizflaechenNummer;
      }

      set
      {


        this._HeizflaechenNummer = value;
      }
    }

    #endregion

    #region HeizflaechenTyp

    /// <summary>
    /// Erhält oder setzt HeizflaechenTyp.
    /// </summary>
    [XmlIgnore]
    [ReadOnly(true)]
    [Category("Heizfläche")]
    [DisplayName("Heizflächentyp")]
    [Description("Heizflächentyp")]
    public HeizflaechenTyp HeizflaechenTyp
    {
      get
      {
        return this._HeizflaechenTyp;
      }

      set
      {


        this._HeizflaechenTyp = value;
      }
    }

    #endregion

    #region HeizflaechenTypForSerialization

    /// <summary>
    /// Erhält oder setzt HeizflaechenTypForSerialization.
    /// </summary>
    [XmlElement("HeizflaechenTyp")]
    [Browsable(false)]
    [TechnicalDataSerialization("Typ", "{0}")]
    public int HeizflaechenTypForSerialization
    {
      get
      {
        return (int)this._HeizflaechenTyp;
      }

      set
      {
        this._HeizflaechenTyp = (HeizflaechenTyp)value;
      }
    }
    #endregion

    #region Leistung

    /// <summary>
    /// Erhält oder setzt Leistung.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("Leistung", "{0:0.00}")]
    [DisplayName("Leistung (W)")]
    [Description("Leistung in (W)")]
    public double Leistung
    {
      get
      {
        return this._Leistung;
      }

      set
      {
        this._Leistung = value;
      }
    }

    #endregion

    #region Massenstrom

    /// <summary>
    /// Erhält oder setzt Masssenstrom.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("Massenstrom", "{0:0.00}")]
    [DisplayName("Massenstrom (kg/h)")]
    [Description("Massenstrom in (kg/h)")]
    public double Massenstrom
    {
      get
      {
        return this._Massenstrom;
      }

      set
      {
        this._Massenstrom = value;
      }
    }

    #endregion

    #region RaumBezeichnung

    /// <summary>
    /// Erhält oder setzt RaumBezeichnung.
    /// </summary>
    [Category("Heizfläche")]
    [DisplayName("Raumbezeichnung")]
    [Description("Raumbezeichnung")]
    public string RaumBezeichnung
    {
      get
      {
        return this._RaumBezeichnung;
      }

      set
      {
        this._RaumBezeichnung = value;
      }
    }

    #endregion

    #region ReduzierteLeistung

    /// <summary>
    /// Erhält oder setzt ReduzierteLeistung.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("ReduzierteLeistung", "{0:0.00}")]
    [DisplayName("Reduzierte Leistung (W)")]
    [Description("Reduzierte Leistung in (W) aufgrund eingeschränkter Beheizung")]
    public double ReduzierteLeistung
    {
      get
      {
        return this._ReduzierteLeistung;
      }

      set
      {
        this._ReduzierteLeistung = value;
      }
    }

    #endregion

    #region RootDocument

    /// <summary>
    /// Erhält RootDocument.
    /// </summary>
    [Browsable(true)]
    [ReadOnly(true)]
    [XmlIgnore]
    [Category("Heizfläche")]
    [DisplayName("Herkunft")]
    [Description("Das Dokument mit der zugehörigen Heizflächenauslegung.")]
    public string RootDocument
    {
      get
      {
        var doc = GetDocument();

        var hlastDocument = doc as HlastDocument;
        if (hlastDocument != null)
        {
          return hlastDocument.DhciDokument.Szenarien.First().Blätter.First().AblageSet.RaumheizungSet.HeizflAuslegungSet.Anlagendaten.Name;
        }

        return null;
      }
    }
    #endregion

    #region SymbolId

    /// <summary>
    /// Erhält SymbolId.
    /// </summary>
    public override string SymbolId
    {
      get
      {
        return Settings.Default.SymbolVerbraucher + "/" + BezeichnungsHelper.GetBezeichnung(HydStrangRolle.Einspeisung);
      }
    }

    #endregion

    #region Spreizung

    /// <summary>
    /// Erhält oder setzt Spreizung.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("Spreizung", "{0:0.00}")]
    [DisplayName("Spreizung (K)")]
    [Description("Spreizung in (K)")]
    public double Spreizung
    {
      get
      {
        return this._Spreizung;
      }

      set
      {
        this._Spreizung = value;
      }
    }

    #endregion

    #region Verteiler

    /// <summary>
    /// Erhält Verteiler.
    /// </summary>
    [ReadOnly(true)]
    [Category("Technische Daten")]
    [DisplayName("Verteiler")]
    [Description("Verteiler aus der Heizflächenauslegung")]
    public string Verteiler
    {
      get
      {
        var doc = GetDocument();

        var hlastDocument = doc as HlastDocument;
        if (hlastDocument != null)
        {
          return hlastDocument.DhciDokument.Szenarien.First().Blätter.First().AblageSet.RaumheizungSet.HeizflAuslegungSet.HeizflAuslegung.VerteilerName;
        }

        return _Verteiler;
      }
    }
    #endregion

    #region Vorlauftemperatur

    /// <summary>
    /// Erhält oder setzt Vorlauftemperatur.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("Temperatur", "{0:0.00}")]
    [DisplayName("Vorlauftemperatur (°C)")]
    [Description("Vorlauftemperatur in (°C)")]
    public double Vorlauftemperatur
    {
      get
      {
        return this._Vorlauftemperatur;
      }

      set
      {
        this._Vorlauftemperatur = value;
      }
    }

    #endregion

    #region Wasserinhalt

    /// <summary>
    /// Erhält oder setzt Wasserinhalt.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("Wasserinhalt", "{0:0.00}")]
    [DisplayName("Wasserinhalt (l)")]
    [Description("Wasserinhalt in (l)")]
    public double Wasserinhalt
    {
      get
      {
        return this._Wasserinhalt;
      }
      set
      {
        this._Wasserinhalt = value;
      }
    }
    #endregion

    #region Zeta

    /// <summary>
    /// Erhält oder setzt Zeta.
    /// </summary>
    [Category("Technische Daten")]
    [TechnicalDataSerialization("Zeta", "{0:0.00}")]
    [DisplayName("Zeta-Wert (-)")]
    [Description("Zeta-Wert in (-)")]
    public double Zeta
    {
      get
      {
        return this._Zeta;
      }

      set
      {
        _Zeta = value;
      }
    }

    #endregion

    #region Zugeordnet

    /// <summary>
    /// Erhält oder setzt Zugeordnet.
    /// </summary>
    [Category("Heizfläche")]
    [DisplayName("Zugeordnet")]
    [Description("Gibt an, ob eine eine Zuordnung zu einer Heizfläche in der Heizflächenauslegung besteht.")]
    public bool Zugeordnet
    {
      get
      {
        return this._Zugeordnet;
      }

      set
      {
        this._Zugeordnet = value;
      }
    }

    #endregion

    #region CreateObjectLink

    /// <summary>
    /// Erstellt einen Objektlink zwischen dem Heizflächenentity und dem heizflächenobjekt aus der HA
    /// </summary>
    /// <returns>Gibt einen Objektlink zurück</returns>
    public ObjectLink CreateObjectLink()
    {
      ObjectLink objectLink = new ObjectLink();

      objectLink.Id = this.CreateDhciId(); 
      objectLink.Typ = (int)ObjektTypen.Heizflaeche;

      return objectLink;
    }

    #endregion

    #region CreateDhciId

    /// <summary>
    /// Erstellt einen Id für die Raumheizung im Format ( IDHCI:rth|||0 )
    /// </summary>
    /// <returns>Gibt einen Id zurück</returns>
    public string CreateDhciId()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("IDHCI:");
      sb.Append(DHCIConstants.DHCI_PRE_ROHRNETZBASIS);
      sb.Append("|||");
      sb.Append(this.HeizflaechenNummer.Id);

      return sb.ToString();
    }

    #endregion

    #region Equals

    /// <summary>
    /// Prüft, ob 2 Objekte gleich sind.
    /// </summary>
    /// <param name="obj">Das Objekt.</param>
    /// <returns>Gibt true oder false zurück.</returns>
    public override bool Equals(object obj)
    {
      var other = obj as HeizflaechenBasisEntity;
      return other != null && Equals(other.GUID, this.GUID);
    }

    #endregion

    #region EraseSmart
    /// <summary>
    /// Löscht die Heizfläche und Kinder. Hängende Heizflächen werden nicht gelöscht.
    /// </summary>
    public override void EraseSmart(SmartEraseOptions smartEraseOptions)
    {
      if (smartEraseOptions == null)
      {
        throw new ArgumentNullException("smartEraseOptions");
      }

      var allEntities = CadDrawingSession.Instance.GetAllForModelSpace(true).ToList();

      var children = allEntities.ToList();
      DeleteEntity(this, smartEraseOptions);

      var anbindungsForDeletion = new List<Anbindung>();

      //// Alle Children löschen
      foreach (var child in children)
      {
        var type = child.GetType();

        if (type == typeof(Anbindung) && smartEraseOptions.DeleteAnbindung)
        {
          var anbindung = (Anbindung)child;
          if (anbindung.Endpunkt1.ParentEntity != null &&
              anbindung.Endpunkt1.ParentEntity as HeizflaechenBasisEntity != null &&
              ReferenceEquals(((HeizflaechenBasisEntity)anbindung.Endpunkt1.ParentEntity).GUID, GUID))
          {
            anbindung.IsDeleted = true;
            CadDrawingSession.Instance.UpdateEntity(anbindung.GUID, anbindung);

            anbindungsForDeletion.Add(anbindung);
          }
          else if (anbindung.Endpunkt2.ParentEntity != null &&
                   anbindung.Endpunkt2.ParentEntity as HeizflaechenBasisEntity != null &&
                   ReferenceEquals(((HeizflaechenBasisEntity)anbindung.Endpunkt2.ParentEntity).GUID, GUID))
          {
            anbindung.IsDeleted = true;
            CadDrawingSession.Instance.UpdateEntity(anbindung.GUID, anbindung);

            anbindungsForDeletion.Add(anbindung);
          }
        }
      }

      //// Erst nachdem alle Children gelöscht wurden die Anbindung löschen
      foreach (var anbindung in anbindungsForDeletion)
      {
        // Löschen Flag muss entfernt werden, ansonsten erhält man eine InvalidOperationException
        anbindung.IsDeleted = false;
        CadDrawingSession.Instance.UpdateEntity(anbindung.GUID, anbindung);

        DeleteEntity(anbindung, smartEraseOptions);
        DocumentSession.SessionFromCadDoc(anbindung.GetDocument(), null).FolderEntityHandler.DeleteEntity(anbindung.GUID);
        DMNavigatorSession.Instance.DeleteNode(anbindung.GUID);
      }
    }
    #endregion

    #region DeleteEntity
    /// <summary>
    /// Löscht einen Entity.
    /// </summary>
    /// <param name="zuLöschendesEntity">Das rohrnetzentity.</param>
    void DeleteEntity(RohrnetzBaseEntity zuLöschendesEntity, SmartEraseOptions smartEraseOptions)
    {
      // Übergebener Entity ist noch nicht gelöscht, somit muss das ischange invalidated werden!
      zuLöschendesEntity.IsDeleted = true;
      CadDrawingSession.Instance.UpdateEntity(zuLöschendesEntity.GUID, zuLöschendesEntity);
      CadDrawingSession.Instance.DeleteEntity(zuLöschendesEntity.GUID);

      if (smartEraseOptions.DeleteSymbolVerketer)
      {
        var heizflaeche = zuLöschendesEntity as Heizflaeche;
        if (heizflaeche != null && heizflaeche.Verbrauchersymbol != null)
        {
          CadDrawingSession.Instance.DeleteSymbol(heizflaeche.Verbrauchersymbol.GUID);
        }
      }

      // Clear Cach  
      var folderEntity = DocumentSession.SessionFromCadDoc(zuLöschendesEntity.GetDocument(), null).FolderEntityHandler;
      if (folderEntity == null)
      {
        throw new ArgumentNullException("folderEntity");
      }

      folderEntity.DeleteEntity(zuLöschendesEntity.GUID);
      DMNavigatorSession.Instance.DeleteNode(zuLöschendesEntity.GUID);
    }
    #endregion

    #region GetBoundingLine2d
    /// <summary>
    /// Gibt eine BoundingLine zurück.
    /// </summary>
    /// <returns>Gibt eine BoundingLine zurück.</returns>
    public override CadPolyLine GetBoundingLine2d()
    {
      var drawingTypeId = GetDocument();

      if (drawingTypeId == null)
      {
        return null;
      }

      var polyLine = new CadPolyLine(drawingTypeId);

      var maxXPoint = new CadVertex(this.XMax, this.YMax);
      var minXPoint = new CadVertex(this.XMin, this.YMax);
      var maxYPoint = new CadVertex(this.XMax, this.YMin);
      var minYPoint = new CadVertex(this.XMin, this.YMin);

      polyLine.AddVertex(maxXPoint);
      polyLine.AddVertex(minXPoint);
      polyLine.AddVertex(minYPoint);
      polyLine.AddVertex(maxYPoint);

      return polyLine;
    }

    #endregion

    #region GetContextMenu
    /// <summary>
    /// Gibt einen Kontextmenue.
    /// </summary>
    /// <returns>Gibt eine Clontextmenue zurück.</returns>
    public override ObservableCollection<Command> GetContextMenu()
    {
      var contextMenu = base.GetContextMenu();
      var heizflaechenGui = new HeizflaechenGUI();

      var oradioCommand = new ObservableCollection<Command>(heizflaechenGui.GetCommandsAuslegungsdaten(this));

      if (base.GetContextMenu().Any(implementedContextMenu => implementedContextMenu.Text.Contains("Gruppieren")))
      {
        var enabled = oradioCommand.FirstOrDefault(x => x.Text == "Heizfläche aus der Auslegung entfernen");
        var gruppierungsCommand = base.GetContextMenu().FirstOrDefault(c => c.Text.Contains("Gruppieren"));
        contextMenu.Remove(gruppierungsCommand);
        contextMenu.Insert(0, gruppierungsCommand);
        contextMenu.Insert(1, new Command("Gruppierung auflösen", (Action<object>)(delegate(object entity) { new HeizflaechenGUI().RemoveAnbindung((CadObject)entity); })) { IsEnabled = !enabled.IsEnabled });
      }

      contextMenu.Insert(0, new Command(Resources.ContextMenuTextErmittleVerbrauchszeiten, x => new VBZBetriebszeitenGUI().ErmittleVerbrauchszeiten_Click(this)) { IsSeparator = false });

      foreach (var command in oradioCommand)
      {
        contextMenu.Insert(0, command);
      }

      return new ObservableCollection<Command>(contextMenu);
    }

    #endregion

    #region GetHashCode

    /// <summary>
    /// Gibt den HashCode zurück
    /// </summary>
    /// <returns>Gibt einen HashCode zurück.</returns>
    public override int GetHashCode()
    {
      return this.GUID.GetHashCode();
    }

    #endregion

    #region IsEqualSymbol
    /// <summary>
    /// Prüft, ob der Symbol gleich ist.
    /// </summary>
    /// <param name="heizflaechenEntityClone">Das heizflaechenEntityClone.</param>
    /// <returns>Gibt true oder false zurück.</returns>
    public virtual bool IsEqualSymbol(HeizflaechenBasisEntity heizflaechenEntityClone)
    {
      if (heizflaechenEntityClone == null)
      {
        throw new ArgumentNullException("heizflaechenEntityClone");
      }

      return ObjectEquals.Compare(heizflaechenEntityClone, this);
    }
    #endregion

    #region MoveEntity
    /// <summary>
    /// Bewegt einen Entity.
    /// </summary>
    /// <param name="originalBlockRef">Das originalBlockRef.</param>
    /// <param name="movedBlockRef">Das movedBlockRef.</param>
    public override void MoveEntity(CadBlockReference originalBlockRef, CadBlockReference movedBlockRef)
    {
      if (originalBlockRef == null)
      {
        throw new ArgumentNullException("originalBlockRef");
      }

      if (movedBlockRef == null)
      {
        throw new ArgumentNullException("movedBlockRef");
      }

      if (!HatGebaeudeHuelle(GetDocument()))
      {
        return;
      }

      if (CadDrawingSession.Instance.GetDocumentById(GetDocument().Id) == null)
      {
        return;
      }

      if (AutoupdatePosition)
      {
        base.MoveEntity(originalBlockRef, movedBlockRef);
      }
    }
    #endregion

    #region OverrideHeizflaeche
    /// <summary>
    /// Sendet Änderungen an alle Heizflächen mit der gleichen Heizflächennummer.
    /// </summary>
    /// <param name="dhciHeizflaeche">DHCIHeizfläche for IsChecked im Tooltip.</param>
    /// <param name="newHeizflaechenEntity">Das neu HeizflaechenEntity.</param>
    /// <param name="drawingType">Das drawingType.</param>
    /// <param name="erlaubeMehrfachZuordnungen">Gibt an, ob mehrere Zuweisungen auf eine Heizfläche erlaubt sind.
    /// <remarks>VORSICHT! Läuft auch über Heizflächen, welche nicht in diesem Dokument liegen! Also immer nur im Haupt aufrufen!</remarks></param>
    public void OverrideHeizflaeche(IDHCIObjHeizflaechenBasisDaten dhciHeizflaeche, HeizflaechenBasisEntity newHeizflaechenEntity, string drawingType, bool erlaubeMehrfachZuordnungen)
    {
      if (dhciHeizflaeche == null && erlaubeMehrfachZuordnungen == false)
      {
        // Hier wird eine Heizflächenzuordnung aufgehoben
        ResetZuordnung();
        DemarkiereVerbraucher();
        return;
      }

      // Heizflächentyp muss immer gesetzt werden
      HeizflaechenTyp = newHeizflaechenEntity.HeizflaechenTyp;

      if (dhciHeizflaeche != null)
      {
        this.SetDhciDaten(dhciHeizflaeche);
      }

      // Graphischer Typ anpassen
      GraphischerTyp = newHeizflaechenEntity.GraphischerTyp;

      // Symbol tauschen / anpassen
      var symbolId = GraphischerTyp;

      SymbolVariables variablen = new SymbolVariables();
      SymbolString symbolString = new SymbolString();
      symbolString.IsRoot = true;
      symbolString.KeyValue = "1";
      variablen.Add(symbolString);

      InsertBlock(symbolId, variablen, drawingType);

      // Istchanged muss am Schluss auch gesetzt werden, da die Symbole und auch der eigene Block erstetzt wird
      // Ansonsten werden die Änderungen auf andere Seiten sporadisch nicht übertragen
      IsChanged = true;
    }
    #endregion

    #region DemarkiereVerbraucher

    /// <summary>
    /// Demarkiert den Verbraucher.
    /// </summary>
    public void DemarkiereVerbraucher()
    {
      ///
      /// 1. Hole alle Verbraucher
      /// 2. Überprüfe für alle Verbraucher ob der Verbraucher korrekt referenziert ist
      ///   3. Wenn der Verbraucher korrekt referenziert ist, dann soll die Referenz auf den Verbraucher entfernt werden
      ///   4. Graphischer Typ muss auf den neuen zugewiesen werden!            
      ///
      var doc = GetDocument();
      var cadHelper = new CadDrawingSession();

      var verbraucher = from d in cadHelper.GetAllByEntityTypeForModelSpace<Heizflaeche>(doc, true)
                        where d.HeizflaechenNummer.Id == HeizflaechenNummer.Id
                        select d;

      var anbindungsForDeletion = new List<CadObject>();

      ///
      ///2. Überprüfe für alle Verbraucher ob der Verbraucher korrekt referenziert ist
      ///   
      foreach (var vb in verbraucher)
      {
        if (vb.Verbrauchersymbol == null)
        {
          continue;
        }

        if (!IsSameWithEntities(vb))
        {
          continue;
        }

        ///
        ///3. Referenz auf den Verbraucher entfernen.
        ///
        var anbindungen = (from an in cadHelper.GetAllByEntityTypeForModelSpace<Anbindung>(doc, true)
                           where (ReferenceEquals(vb, an.Endpunkt1.ParentEntity))|| ReferenceEquals(vb, an.Endpunkt2.ParentEntity) 
                           select an).ToList();

        foreach (var anbindung in anbindungen)
        {
          anbindungsForDeletion.Add(anbindung);
        }

        vb.Verbrauchersymbol = null;
        vb.Beschreibung = string.Empty;

        ///
        ///4. Graphischer Typ anpassen.

        string graphischerTyp = Settings.Default.SymbolVerbraucher + "/1/VB_Heizkoerper1";

        vb.GraphischerTyp = graphischerTyp;
        vb.SymbolId = ((HeizflaechenBasisEntity)vb).SymbolId;

        var symbolId = graphischerTyp;

        SymbolVariables variablen = new SymbolVariables();
        SymbolString symbolString = new SymbolString();
        symbolString.IsRoot = true;
        symbolString.KeyValue = "1";
        variablen.Add(symbolString);

        vb.InsertBlock(symbolId, variablen, doc);
        vb.IsChanged = true;
      }

      foreach (var anbindung in anbindungsForDeletion)
      {
        var myObject = anbindung as EntityModel.Entity;
        if (myObject != null && myObject.IsDeleted == false)
        {
          var node = DMNavigatorSession.Instance.Find(an => ReferenceEquals((myObject).GUID, an.Id));
          if (node != null)
          {
            TreeNavigatorHelper.DeleteNode(node);
          }
          CadDrawingSession.Instance.DeleteEntity(((EntityModel.Entity)anbindung).GUID);
        }
      }
    }

    #endregion

    #region ResetZuordnung
    /// <summary>
    /// Setzt die Zuordnung zurück.
    /// </summary>
    public virtual void ResetZuordnung()
    {
      Zugeordnet = false;
    }
    #endregion

    #region SetDhciDaten

    /// <summary>
    /// Setzt die Heizflächendaten aus DHCI.
    /// </summary>
    /// <param name="item">Das DHCIObjHeizflaechenBasisDaten.</param>
    public virtual void SetDhciDaten(IDHCIObjHeizflaechenBasisDaten item)
    {
      this.GraphischerTyp = Settings.Default.SymbolVerbraucher + "/" + BezeichnungsHelper.GetBezeichnung(HydStrangRolle.Heizkoerper);
      this.Beschreibung = item.Beschreibung;
      this.Leistung = item.Leistung;
      this.ReduzierteLeistung = item.ReduzierteLeistung;
      this.Druckverlust = item.Druckverlust;
      this.Vorlauftemperatur = item.Vorlauftemperatur;
    }
    #endregion

    #region AddCheckedMarker
    /// <summary>
    /// Fügt einen CheckedMarker Symbol hinzu.
    /// </summary>
    /// <param name="drawingType">Das drawingType.</param>
    void AddCheckedMarker(string drawingType)
    {
      string templateSymbol = Settings.Default.SymbolVerbraucher + "/GT_VB_CheckedSymbol";

      ISMStringVariable[] variablen = this.CreateSymbolVariablesOhneAbgang();

      var checkedMarker = CadDrawingSession.Instance.CreateAndPlaceTemplateSymbol(templateSymbol, variablen, -1, CadObject.GetBlockId(drawingType), -1, X, Y, 1) as CadBlockReference;
      if (checkedMarker == null)
      {
        throw new ArgumentNullException("checkedMarker");
      }

      checkedMarker.Kind = EntityKind.Haustechnik;
      checkedMarker.VertSimethod = VerticalAlign.Centered;
      checkedMarker.HorzSimethod = HorizontalAlign.Centered;
      checkedMarker.Visible = false;

      var x = XAxisAlign;
      var y = YAxisAlign;

      checkedMarker.GroupRef = GUID;
      checkedMarker.ParentEntityGUID = this.GUID;

      this.GetChildren().Add(checkedMarker.GUID);

      ////Erkennbarkeit des Symbols anpassen.
      checkedMarker.XAxisAlign = -x;
      checkedMarker.YAxisAlign = -y;
    }
    #endregion

    #region SetZuordnung

    /// <summary>
    /// Setzt die Zuordnung.
    /// </summary>
    /// <param name="drawingType">Das drawingType.</param>
    public void SetZuordnung(string drawingType)
    {
      Zugeordnet = true;
      AddCheckedMarker(drawingType);           
    }


    #endregion

    #region UseAutoUpdatePosition
    /// <summary>
    /// Gibt an ob das AutoupdatePosition verwendet wird.
    /// </summary>
    /// <returns>Gibt true or false zurück</returns>
    public virtual bool UseAutoUpdatePosition()
    {
      return false;
    }
    #endregion

    #region OnZuordnungsRelevanteDatenChanged

    /// <summary>
    /// Kennzeichnet den VBZ als nicht zugeordnet falls wichtige Daten geändert wurden.
    /// </summary>
    protected void OnZuordnungsRelevanteDatenChanged()
    {
      Zugeordnet = false;
      GraphischerTyp = Settings.Default.SymbolVerbraucher + "/" + BezeichnungsHelper.GetBezeichnung(HydStrangRolle.Einspeisung);

      SymbolVariables variablen = new SymbolVariables();
      SymbolString symbolString = new SymbolString();
      symbolString.IsRoot = true;
      symbolString.KeyValue = "1";
      variablen.Add(symbolString);

      InsertBlock(GraphischerTyp, variablen, GetDocument());

      var document = GetDocument();

      var allBlockChildren = GetChildren();
      if (allBlockChildren != null && allBlockChildren.Count > 0)
      {
        var checkedMarker = CadDrawingSession.Instance.GetAllByEntityTypeForModelSpace<CadBlockReference>(document, true).Where(x => x.Name.Contains("GT_VB_CheckedSymbol")).FirstOrDefault(x => allBlockChildren.Contains(x.GUID));
        if (checkedMarker != null)
        {
          checkedMarker.Erase();
        }
      }

      EraseAnbindung();
    }
    #endregion

    #region ErstelleAnbindung
    /// <summary>
    /// Erstellt einen Verbindung zum Heizsystementity
    /// </summary>
    public void ErstelleAnbindung()
    {
      CadDrawingSession cadHelper = new CadDrawingSession();
      var doc = cadHelper.CreateDocumentAllLayer(GetDocument());

      //Sucht die HeizkreisEntity und die HataGebäudeEntity zu der Heizfläche.
      IEnumerable<Heizkreis> heizkreis = null;
      IEnumerable<HATAGebaeudeEntity> hataGebEnt = null;
      var allEntities = cadHelper.GetAllForModelSpace(doc, true).ToList();
      var heizfläche = allEntities.FirstOrDefault(c => ReferenceEquals(c.GUID, GUID));
      if (heizfläche != null && heizfläche as Heizkreis == null)
      {
        var parentEntityGuid = ((HeizflaechenBasisEntity)heizfläche).ParentEntityGUID;
        heizkreis = allEntities.OfType<Heizkreis>().Where(ty => ReferenceEquals(ty.GUID, parentEntityGuid));
        if (heizkreis == null || heizkreis.Any() == false)
        {
          return;
        }

        //// Sortiert die Heizkreisentities nach dem HATAGebaeudeEntity.
        hataGebEnt = allEntities.OfType<HATAGebaeudeEntity>().Where(x => x.GUID.ToString().Equals(heizkreis.FirstOrDefault().Einspeisung));
        if (hataGebEnt == null)
        {
          return;
        }
      }

      bool schonAngebunden = allEntities.OfType<Anbindung>().Any(x =>  ReferenceEquals(x.Endpunkt1.ParentEntity, heizfläche) || ReferenceEquals(x.Endpunkt2.ParentEntity, heizfläche));
      if (schonAngebunden == true)
      {
        return;
      }

      if (hataGebEnt == null || hataGebEnt.Any() == false) return;
      var HATAGEbaeudeEntity = hataGebEnt.FirstOrDefault();

      Heizflaeche verbrauchersymbol;
      if (heizfläche != null)
      {
        verbrauchersymbol = ((Heizflaeche)heizfläche);
        // Einfügepunkte ermittlen:
        var snapPoint = verbrauchersymbol.AttachmentPoint;

        var ep1 = EndpunktFactory.CreateEndpunkt(heizfläche as RohrnetzEntity, snapPoint);

        IdGenerator iDEnerator = IdGeneratorOperations.MoveToHeizsystemAttributeIdGenerator(heizkreis.FirstOrDefault().HeizkreisNummer.IdGenerator);
        iDEnerator.Nummer = 0;
        iDEnerator.NummerUpdateMode = IdGeneratorNummerUpdateMode.NummerUpdateDisabled;
        var heizsystemNummer = new HeizsystemNummer("Heizsystem", iDEnerator.Bezeichnung, iDEnerator);

        // Objekt erstellen
        // Endpunkt 1 von Anbindung auf Verbraucher setzen
        var neueAnbindung = new Anbindung(heizsystemNummer, ep1);

        // 5. Endpunkt von Anbindung auf HATA WVersorgerEntity Grundplatte setzen
        PortAssoziationsByPointAnbindungHandler.ZeichnePortAssoziationUndAnbindung(HATAGEbaeudeEntity, neueAnbindung, doc, new[] { HATAGEbaeudeEntity, heizfläche });

        //// 7. Objekt an DOM übergeben

        CadDrawingSession.Instance.AddMissingSymbolTo(doc);     

        // Navigator Node von Anbindung einhängen
        UiComponents.TreeViews.TreeNavigatorHelper.ZeichneNavigatorNode(neueAnbindung, doc);

        SetParentEntityGUID(heizkreis.FirstOrDefault().GUID);
        heizkreis.FirstOrDefault().GetChildren().Add(GUID);
      }

    }
    #endregion

    #region HatGebaeudeHuelle

    /// <summary>
    /// Prüft, ob das übergebene Dokument eine Gebäudehülle enthält.
    /// </summary>
    /// <param name="doc">Das Dokument in der die Gebäudehülle liegt.</param>
    /// <returns>True, falls die Gebäudehülle vorhanden ist, sonst false.</returns>
    bool HatGebaeudeHuelle(IDocument doc)
    {
      DocumentSession session = DocumentSession.SessionFromCadDoc(doc, null);
      if (session == null)
      {
        return false;
      }

      if (session.FolderEntityHandler.ResolvableFolderExists(typeof(GebaeudeHuelleEntity)) == false)
      {
        return false;
      }

      IFolderEntity folder = session.FolderEntityHandler.GetResolvableFolder(typeof(GebaeudeHuelleEntity));
      if (folder == null)
      {
        return false;
      }

      return true;
    }

    #endregion  
  }
}
