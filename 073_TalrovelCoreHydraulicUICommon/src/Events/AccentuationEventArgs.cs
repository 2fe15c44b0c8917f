/*
 * Carries a map from component key string to an optional colour for an accentuation event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Talrovel.Core.Hydraulic.UI.Common.Events
{
  public class AccentuationEventArgs : EventArgs
  {
    public IReadOnlyDictionary<string, Color?> ComponentAccentuations { get; }

    public AccentuationEventArgs(IReadOnlyDictionary<string, Color?> componentAccentuations)
    {
      ComponentAccentuations = componentAccentuations;
    }
  }
}
