/*
 * Delegate that receives a single Dachfläche and returns nothing.
 */
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate void DachflächeRemovedHandler(Dachfläche dachfläche);
