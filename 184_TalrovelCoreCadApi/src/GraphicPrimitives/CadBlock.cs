namespace Talrovel.Core.CadApi.GraphicPrimitives
{
  using System;
  using System.IO;
  using System.Linq;


  /// <summary>
  /// CadBlock: A block is a named group of Cad graphic objects.
  /// </summary>
  public class CadBlock
  {
    /// <summary>
    /// The cad object type.
    /// </summary>
    public const CadObjectType CADOBJECT_TYPE = CadObjectType.Block;

    /// <summary>
    /// Prefix for generated names; the default constructor appends a GUID in N format, 32 hex
    /// digits without dashes.
    /// </summary>
    public const string CadApiBlockPreFix = "$DEND_";

    #region Public Properties
    /// <summary>
    /// Gets the graphic objects.
    /// </summary>
    public CadGraphicObjectCollection GraphicObjects { get; private set; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name { get; set; }

    public string Handle { get; set; }

    public bool HasAttributes { get; protected set; }
    public double InsUnitScale { get; set; }

    #endregion

    #region Constructors and Destructors

    public CadBlock()
    {
      this.GraphicObjects = new CadGraphicObjectCollection();
      this.HasAttributes = false;
      this.Name = $"{CadApiBlockPreFix}{Guid.NewGuid():N}";
      this.InsUnitScale = 1;
    }

    private static char[] GetInvalidBlockNameChars()
    {
      return Path.GetInvalidFileNameChars();
    }
    #endregion
    /// <summary>
    /// Initializes a new instance of the <see cref="CadBlock"/> class.
    /// </summary>
    /// <param name="blockName">
    /// The name.
    /// </param>
    public CadBlock(string blockName)
      : this()
    {
      this.Name = blockName;
    }

    #region Public Methods
    /// <summary>
    /// Marks the object to skip the adapter scale factor, so block contents are scaled only through
    /// the referencing matrix; any attribute sets HasAttributes.
    /// </summary>
    public void Add(CadGraphicObject co)
    {
      if (co is CadAttribute)
      {
        this.HasAttributes = true;
      }
      co.DoNotUseAdapterScaleFactor = true; 
      this.GraphicObjects.Add(co);

     
    }
    /// <summary>
    /// The add.
    /// </summary>
    /// <param name="cadObjects">
    /// The cad objects.
    /// </param>
    public void Add(System.Collections.Generic.IEnumerable<CadGraphicObject> cadObjects)
    {

        foreach (var co in cadObjects)
        {
          this.Add(co);
        }
    }
    /// <summary>
    /// Each character that is invalid in a file name becomes '_', so length is kept; a null name
    /// throws.
    /// </summary>
    public static string GetValidBlockName(string blockName)
    {
      var invalidChars = GetInvalidBlockNameChars();
      
      var newBlockName = new string(blockName.ToCharArray().Select((blockChar) => new
        {
          blockChar,
          validChar = invalidChars.Where(invalidCh => invalidCh == blockChar).Any() ? '_': blockChar
        }).Select(a => a.validChar).ToArray());
      return newBlockName;
    }
    #endregion
    #region Object Overrides

    /// <summary>
    /// The to string.
    /// </summary>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public override string ToString()
    {
      return string.Format("CadBlock: BlockID={0}, bestehend aus folgenden CadObjecten:\n", this.Name)
             + this.GraphicObjects;
    }
    #endregion

  }
}
