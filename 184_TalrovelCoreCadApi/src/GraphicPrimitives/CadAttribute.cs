/*
 * Text object that also carries a tag and a reference to a data source; the tag can be recomputed
 * from that source's handle through an injected function.
 */
namespace Talrovel.Core.CadApi.GraphicPrimitives
{
  using System;

  using Talrovel.Common.DomainTypes;
  using Talrovel.Core.CadApi.CadFormat;

  using Teigha.DatabaseServices;
  using Teigha.Geometry;

  using TDb = Teigha.DatabaseServices;

  public class CadAttribute : CadText
  {
    #region Constants and Fields

    public const CadObjectType CADOBJECT_TYPE = CadObjectType.Attribute;

    public Func<string, string> TagUpdater;

    #endregion

    #region Constructors and Destructors
    public CadAttribute()
    {
    }

    /// <summary>
    /// A null value becomes an empty string, and no text style is passed to the base.
    /// </summary>
    public CadAttribute(string tagtext, string valuetext, Point3d position, double height = 0.175)
      : base(valuetext ?? string.Empty, position, height, (CadTextStyle)null)
    {
      this.TagText = tagtext;
    }
    #endregion

    #region Public Properties
    public string TagText { get; set; }

    public string DatasourceHandle { get; set; }

    public string DatasourceProperty { get; set; }

    #endregion

    #region Public Methods

    public void UpdateTagText()
    {
      // Without an updater the tag stays as it is; otherwise it is replaced by the updater's
      // result for DatasourceHandle, which may itself be null.
      if (this.TagUpdater != null)
      {
        this.TagText = this.TagUpdater.Invoke(DatasourceHandle);
      }
    }

    #endregion
  }
}
