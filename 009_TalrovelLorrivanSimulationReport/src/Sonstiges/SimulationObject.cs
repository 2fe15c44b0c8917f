/*
 * Report item whose Name is copied from a simulation result at construction, with the remaining
 * fields filled in later by callers.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Lorrivan.Simulation.Ui.Model;

namespace Talrovel.Lorrivan.Simulation.Reporting.Sonstiges
{
  public class SimulationObject : System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Starts as DatanormLink.Empty rather than null, and only subclasses can replace it.
    /// </summary>
    public DatanormLink DatanormLink { get; protected set; } = DatanormLink.Empty;

    public SimulationObject(ExtendedSimulationResult extendedSimulationResult)
    {
      // Only Name is taken from the result, so Id, Handle and Oks stay null until assigned.
      this.Name = extendedSimulationResult.Name;
    }

    #region LORRIVAN Properties

    public string Oks { get; set; }

    #endregion LORRIVAN Properties

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// No value is assigned here, so it is null unless a subclass overrides it.
    /// </summary>
    public virtual string Description { get; }
    public string Handle { get; set; }
    public string Id { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// When called from a setter, CallerMemberName supplies that property's name, and the null
    /// check skips raising when nobody has subscribed.
    /// </summary>
    protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
      this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
  }
}
