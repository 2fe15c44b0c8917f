/*
 * Numeric ids TW, AW, HZ numbered from 1; no member is 0.
 */
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Core.Beschriftung.Services
{
   public  enum LabelingTradeId
   {
       TW=1,
       AW=2,
       HZ=3,
   }
}
