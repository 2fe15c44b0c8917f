/*
 * An exception that carries a consumer component, plus a handler that sets that component's
 * IstSpülrelevant to false, which the base class holds as the attribute adjustment. The static
 * handler is set both by the constructor and by OnDeserialize, so a deserialized instance has it
 * again. The handler throws InvalidCastException for a component that is not an IVerbraucher.
 */
using System;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
  [Serializable]
  public class SpülVerbraucherInRingException : InvalidBauteilMerkmalException, IDeserializable
  {
    public SpülVerbraucherInRingException(IVerbraucher errorObject, DitaText message, String displayNameAktion, string descriptionAktion = null, Exception innerException = null)
        : base(ResetIstSpülrelevant, errorObject, message, displayNameAktion, descriptionAktion, innerException)
    { }

    public void OnDeserialize()
    {
      BauteilMerkmalAnpassenHandler = ResetIstSpülrelevant;
    }

    #region Methode

    private static void ResetIstSpülrelevant(IRohrnetzBauteil bauteil)
    {
      ((IVerbraucher)bauteil).Merkmale.IstSpülrelevant = false;
    }
    #endregion
  }
}
