/*
 * Delegate that receives a sequence of Dachfläche objects and returns nothing.
 */
using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate void DachflächenEditedHandler(IEnumerable<Dachfläche> dachflächen);
