/*
 * Maps an IFließweg to another IFließweg; IKennlinienViewModelFactory takes one as a parameter.
 */
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  public delegate IFließweg UngünstigsterFließwegGetter(IFließweg fließweg);
}
