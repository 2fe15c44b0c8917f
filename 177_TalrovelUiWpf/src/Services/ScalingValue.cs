/*
 * Process-wide display zoom value with a default instance created on first access. Set jumps to
 * any value; Increase and Decrease step to the next larger or smaller entry of
 * AvailableScalingFactors and stay put at the ends. Reads and changes happen under a lock, and
 * ScalingChanged is raised after the lock is released, with a null sender and the old and new
 * values.
 */
using System;
using System.Linq;

namespace Talrovel.Ui.Wpf.Services;

public class ScalingValue
{
    private static ScalingValue _instance;
    private readonly object _lockObject = new();
    public static ScalingValue DefaultInstance => _instance ??= new ScalingValue();
    /// <summary>
    /// Stepping relies on ascending order, and on no entry being 0, because FirstOrDefault's 0
    /// means no entry found.
    /// </summary>
    private static readonly double[] DefaultScalingFactors = { 0.50, 0.67, 0.75, 0.8, 0.9, 1.0, 1.10, 1.25, 1.50, 1.75, 2.0 };

    /// <summary>
    /// Replacing the array changes the steps for later Increase and Decrease calls.
    /// </summary>
    public double[] AvailableScalingFactors { get; set; } = DefaultScalingFactors;
    

    private double _currentScale = 1.0;

    public event EventHandler<ScalingChangedEventArgs> ScalingChanged;

    private double CurrentScale
    {
        get => _currentScale;
        set
        {
           
            // Assignments within double.Epsilon of the current value are ignored.
            if (Math.Abs(_currentScale - value) > double.Epsilon)
            {
                _currentScale = value; // Wert setzen
            }
        }
    }

    public double Get()
    {
        lock (_lockObject)
        {
            return CurrentScale;
        }
    }

    public void Set(double value)
    {
        double oldScaling;
        double currentScale;
        lock (_lockObject)
        {
            // An unchanged value returns early and raises no event.
            if (Math.Abs(CurrentScale - value) < double.Epsilon) return;
            oldScaling = CurrentScale;
            CurrentScale = value;
            currentScale = CurrentScale;
        }

        // Raised outside the lock, so handlers run without holding it.
        ScalingChanged?.Invoke(null, new ScalingChangedEventArgs(oldScaling, currentScale));
    }

    public void Increase()
    {
        double oldScaling;
        double result;
        lock (_lockObject)
        {
            oldScaling = CurrentScale;
            // At 1.0 this gives 1.10; after Set(1.03) it also gives 1.10. At 2.0 no entry is
            // larger, so 0 comes back and the last entry, 2.0, is used.
            result = AvailableScalingFactors.FirstOrDefault(f => f > oldScaling); // Holen Sie den größeren Wert
            if (result == 0)
            {
                result = AvailableScalingFactors.Last(); // Bei Überlauf zurücksetzen auf den letzten Wert
            }

            CurrentScale = result; // Setze den neuen Wert
        }

        // Raised even when the value stayed at the top; old and new are then equal.
        ScalingChanged?.Invoke(null, new ScalingChangedEventArgs(oldScaling, result));
    }

    public void Decrease()
    {
        double oldScaling;
        double result;
        lock (_lockObject)
        {
            oldScaling = CurrentScale;
            // At 1.0 this gives 0.9; at 0.50 no entry is smaller, so the first entry, 0.50, is
            // kept and the event still fires.
            result = AvailableScalingFactors.Reverse() // Umkehren, um kleinere Werte zuerst zu suchen
                .FirstOrDefault(f => f < oldScaling); // Holen Sie den kleineren Wert
            if (result == 0)
            {
                result = AvailableScalingFactors.First(); // Bei Überlauf zurücksetzen auf den ersten Wert
            }

            CurrentScale = result; // Setze den neuen Wert
        }

        ScalingChanged?.Invoke(null, new ScalingChangedEventArgs(oldScaling, result));
    }
}

/// <summary>
/// Immutable pair of the scale before and after a change.
/// </summary>
public class ScalingChangedEventArgs
{
    public double OldScaling { get; }
    public double NewScaling { get; }

    public ScalingChangedEventArgs(double oldScaling, double newScaling)
    {
        OldScaling = oldScaling;
        NewScaling = newScaling;
    }
}
