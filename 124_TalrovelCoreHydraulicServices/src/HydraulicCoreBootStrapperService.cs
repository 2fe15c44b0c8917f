/*
 * Registers the hydraulic core services in a Unity container for one pair of option types. It maps
 * the dimensioning, heat-loss, component-id and network validation interfaces to their
 * implementations. It then adds the rule types that RegisterTypesAssignableFrom finds in the
 * assembly declaring INetworkValidationRule.
 */
using System.Reflection;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Services
{
    public static class HydraulicCoreBootStrapperService
    {
        /// <summary>
        /// Must run on the container before any of these interfaces is resolved; TOptions must
        /// derive from ErfassungsOptionen, while TDimensioningOptions has no constraint.
        /// </summary>
        public static void RegisterGewerkServices<TOptions, TDimensioningOptions>(this IUnityContainer gewerkUnityContainer)
            where TOptions : ErfassungsOptionen
        {
            gewerkUnityContainer.RegisterType<IAuslegungsService<TOptions, TDimensioningOptions>, AuslegungsService<TOptions,TDimensioningOptions>>();
            gewerkUnityContainer.RegisterType<IWärmeVerlusteBerechnungsService, WärmeVerlusteBerechnungsService>();
            gewerkUnityContainer.RegisterType<IBauteilIdErmittlungsRegel, BauteilIdErmittlungsRegel>();
            gewerkUnityContainer.RegisterType<IHydraulikNetzwerkValidierungsService, HydraulikNetzwerkValidierungsService>();
            gewerkUnityContainer.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(INetworkValidationRule).Assembly);
            gewerkUnityContainer.RegisterTypesAssignableFrom<IBauteilValidationRule>(typeof(INetworkValidationRule).Assembly);
        }
    }
}
