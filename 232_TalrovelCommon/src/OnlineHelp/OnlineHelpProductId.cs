namespace Talrovel.Common.OnlineHelp;

/// <summary>
/// The product whose online help is opened; its name is a part of the help's address.
/// </summary>
public enum OnlineHelpProductId
{
  None,
  DPNI,
  CalHydra
}
