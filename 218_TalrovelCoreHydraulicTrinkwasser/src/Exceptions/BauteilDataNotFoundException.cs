namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Exceptions
{
  using Talrovel.Core.PipeNetwork.Model.Bauteile;
  using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
  using Talrovel.Messages.Contracts;
  using System;

  #region Using Directives

  #endregion Using Directives

  /// <summary>
  /// Wird mit dieser Exception markiert, wenn keine Data für dieses Bauteil existiert
  /// </summary>
  [Serializable]
  public class BauteilDataNotFoundException : InvalidBauteilException
  {
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="message">message</param>
    /// <param name="errorObject">errorObject</param>
    public BauteilDataNotFoundException( DitaText message, IRohrnetzBauteil errorObject ) : base( errorObject, message, null )
    {
    }
  }
}
