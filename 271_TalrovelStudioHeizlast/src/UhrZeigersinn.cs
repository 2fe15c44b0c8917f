/*
 * Rotation sense: Mit is clockwise, Gegen counterclockwise, marked serializable.
 */
using System;

namespace Talrovel.Studio.Heizlast
{
  [Serializable]
  public enum UhrZeigersinn
  {
    Mit,
    Gegen,
  }
}
