namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  using Teigha.Geometry;

  /// <summary>
  /// Raumgrundklasse
  /// </summary>
  public abstract class RoomBaseEntity : CadEntity {
    /// <summary>
    /// Gets or sets the geschoss nummer.
    /// </summary>
    /// <value>
    /// The geschoss nummer.
    /// </value>
    [CadTextAttributeBinding(TagText = "GeschossNummer")]
    public int GeschossNummer { get; set; }

    /// <summary>
    /// Gets or sets the raum nummer.
    /// </summary>
    /// <value>
    /// The raum nummer.
    /// </value>
    [CadTextAttributeBinding(TagText = "RaumNummer")]
    public string RaumNummer { get; set; }

    /// <summary>
    /// Gets or sets the name of the geschoss.
    /// </summary>
    /// <value>
    /// The name of the geschoss.
    /// </value>
    public string GeschossName {
      // GeschossName has no storage of its own. It reads and writes EbenenName, so both always
      // hold the same value.
      get => this.EbenenName;
      set => this.EbenenName = value;
    }

    /// <summary>
    /// Gets or sets the name of the raum.
    /// </summary>
    /// <value>
    /// The name of the raum.
    /// </value>
    [CadTextAttributeBinding(TagText = "RaumName")]
    public string RaumName { get; set; }

    /// <summary>
    /// Ebe nen name
    /// </summary>
    [CadTextAttributeBinding(TagText = "EbenenName")]
    public string EbenenName { get; set; }

    /// <summary>
    /// Gets or sets the gebäude nummer.
    /// </summary>
    /// <value>
    /// The gebäude nummer.
    /// </value>
    [CadTextAttributeBinding(TagText = "GebäudeNummer")]
    public int GebäudeNummer { get; set; }

    /// <summary>
    /// Gets or sets the name of the gebäude.
    /// </summary>
    /// <value>
    /// The name of the gebäude.
    /// </value>
    [CadTextAttributeBinding(TagText = "GebäudeName")]
    public string GebäudeName { get; set; }

    /// <summary>
    /// Initializes new Instance of <see cref="RoomBaseEntity"/>.
    /// </summary>
    protected RoomBaseEntity() {
      
    }

    /// <summary>
    /// Sets the defaults.
    /// </summary>
    public virtual void SetDefaults() {
	    RaumName = string.Empty;
		  RaumNummer = string.Empty;
      GeschossNummer = 0;
		  // This also clears EbenenName, through the shared storage.
		  GeschossName = string.Empty;
		  GebäudeNummer = 1;
		  GebäudeName = string.Empty;	    
    }
  }
}
