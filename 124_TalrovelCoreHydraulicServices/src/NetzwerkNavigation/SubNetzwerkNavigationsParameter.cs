/*
 * Holds an IAnschlussErmittlungsFilter together with an INetworkNavigator. Both are set once in
 * the constructor and exposed through get-only properties, so the pair cannot change after
 * construction.
 */
namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   public class SubNetzwerkNavigationsParameter : ISubNetzwerkNavigationsParameter
   {
      public IAnschlussErmittlungsFilter AnschlussErmittlungsFilter { get; }

      public INetworkNavigator NetworkNavigator { get; }

      public SubNetzwerkNavigationsParameter(IAnschlussErmittlungsFilter anschlussErmittlungsFilter,
                                             INetworkNavigator networkNavigator)
      {
         AnschlussErmittlungsFilter = anschlussErmittlungsFilter;
         NetworkNavigator = networkNavigator;
      }
   }
}
