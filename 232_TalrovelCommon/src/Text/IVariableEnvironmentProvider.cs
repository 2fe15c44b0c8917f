/*
 * Supplies the VariableEnvironment currently used for variable values.
 */
namespace Talrovel.Common.Text
{
  public interface IVariableEnvironmentProvider
  {
    VariableEnvironment CurrentEnvironment { get; }
  }
}
