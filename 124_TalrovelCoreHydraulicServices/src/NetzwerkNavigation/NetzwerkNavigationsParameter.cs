/*
 * Abstract base that stores the sub-network parameter sequence passed to its constructor and
 * exposes that same reference through a get-only property.
 */
namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   using System.Collections.Generic;

   public abstract class NetzwerkNavigationsParameter : INetzwerkNavigationsParameter
   {
      public IEnumerable<ISubNetzwerkNavigationsParameter> SubNetzwerkNavigationsParameter { get; }

      protected NetzwerkNavigationsParameter(
		 IEnumerable<ISubNetzwerkNavigationsParameter> subNetzwerkNavigationsParameter)
		 => this.SubNetzwerkNavigationsParameter = subNetzwerkNavigationsParameter;
   }
}
