/*
 * Delegate that receives a Dachfläche together with its previous name.
 */
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate void DachflächeRenamedHandler(Dachfläche dachfläche, string alterName);
