using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Services.CalculationResult;
using Talrovel.Common.HardyCross.Warnings;
using Serilog;
using Serilog.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrovel.Common.HardyCross.Services
{
	/// <summary>
	/// Represents an object capable of HardyCross-calculation.
	/// </summary>
	public class HardyCrossCalculation
	{
		#region Properties
		/// <summary>
		/// Determines the minimum volume flow delta for the
		/// next change in a loop, in liters per second.
		/// </summary>
		private const double FlowDeltaMinimum = 0.0001;

		private static int _instanceCounter = 0;

		private readonly int _instanceId;

		/// <summary>
		/// Gets or sets the threshold in hPa for a pressure
		/// difference in head loss calculations of a loop that
		/// indicates an error in the calculation. If this
		/// threshold is exceeded and <see cref="CheckForDiscontinuities"/>
		/// is set to true, an exception is thrown.
		/// </summary>
		public double ErrorThresholdInHPa { get; set; } = 5.0;

		/// <summary>
		/// Gets or sets the threshold in hPa for a pressure
		/// difference in head loss calculations of a loop that
		/// triggers a warning. The hardy cross calculation calls the <c>onWarning</c>
		/// callback in <see cref="Run"/>.
		/// </summary>
		public double WarningThresholdInHPa { get;set; } = 1.0;

		/// <summary>
		/// Gets or sets the value that controls how strong the
		/// calculated volume flow change of each iteration are weighted against
		/// the original volume flow of the pipes.
		/// </summary>
		public double RelaxationValue { get;set; } = 0.7;

		/// <summary>
		/// Gets or sets the count of performed iterations before an unsolved
		/// network is abandoned.
		/// </summary>
		public int MaxIterationCount { get;set; } = 10000;

		/// <summary>
		/// Gets or sets a value that indicates if head loss functions are
		/// written as debug information to <see cref="TempPathHardycross"/>.
		/// </summary>
		public bool DebugMode { get; set; } = false;

		/// <summary>
		/// Gets or sets a value that indicates if the algorithm should react upon
		/// discontinuities in head loss calculations of loops. If <c>true</c>, a
		/// <see cref="RootNotFoundException"/> is passed on. If <c>false</c>, the loop
		/// without a solution is invalidated.
		/// </summary>
		public bool CheckForDiscontinuities { get; set; } = false;

		/// <summary>
		/// Gets or sets a value that indicates if the <see cref="PrepareLoops"/>
		/// method should be activated. The method prepares the loops to account
		/// for those pipes that are not exclusively part of a single loop.
		/// </summary>
		public bool EnableLoopPreparation { get; set; } = false;

		/// <summary>
		/// Gets or sets a value that indicates if loops without a solution are
		/// removed from the loops to be solved.
		/// </summary>
		public bool EnableInvalidationOfLoops { get; set; } = true;

		/// <summary>
		/// Gets or sets a value that indicates if the iteration shall use <see cref="Loop.UseAlternativeFlow(Loop)"/>
		/// or not.
		/// </summary>
		public bool EnableModificationOfLoopsDuringIteration { get; set; } = false;

		/// <summary>
		/// Gets or sets a value that indicates if the mathematical solving process during each iteration shall
		/// be restricted to do not enable the gerichteterVolumeflow of a pipe to become zero or even change
		/// its direction.
		/// </summary>
		public bool EnableRangeRestriction { get; set; } = true;

		/// <summary>
		/// Gets the temporary path of the hardy cross to store debug information.
		/// </summary>
		private string TempPathHardycross { get; }

		#endregion
		#region Constructors

		public HardyCrossCalculation()
		{
			this._instanceId = _instanceCounter = _instanceCounter + 1;
			var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			TempPathHardycross = Path.Combine(localAppData, "hardycross_debug_logs", DateTime.Now.ToString("s").Replace(':', '_'), _instanceId.ToString("D4"));
			DebugMode = File.Exists(Path.Combine(localAppData, "hardycross_debug.txt"));

			_volumeFlowInitializer = new LoopBasedVolumeFlowInitializer();
		}
		#endregion
		#region Methods

		private void LogRemainingPressureLosses(Tuple<Loop, DruckVerlust>[] remainingPressureLosses)
		{
			foreach (var remainingPressureLoss in remainingPressureLosses)
			{
				var loop = remainingPressureLoss.Item1;
				var pressureLossInHPa = remainingPressureLoss.Item2.InHPa;
				_telemetry.Add("loop_pressure_" + loop.Description, pressureLossInHPa);
				Logger?.Information("Remaining pressure loss for loop '{LoopId}': {RemainingPressureLoss} hPa", loop.Id, pressureLossInHPa);
			}
		}
		private void DescribeLoops(IEnumerable<Loop> loops)
		{
			var index = 0;
			foreach (var loop in loops)
			{
				loop.Description = (index++).ToString();
			}
		}
		private HashSet<Loop> ApplyLoopModifications(HashSet<Loop> loopsToBeSolved, IEnumerable<Tuple<Loop, Loop>> loopModifications)
		{
			HashSet<Loop> newLoopsToBeSolved = new HashSet<Loop>();
			var dict = loopModifications.ToDictionary(t => t.Item1, t => t.Item2);

			foreach (var loopToBeSolved in loopsToBeSolved)
			{
				if (dict.TryGetValue(loopToBeSolved, out Loop loopIdToUseFlowFrom))
				{
					var loop = loopToBeSolved.UseAlternativeFlow(loopIdToUseFlowFrom);
					Logger?.Information("Using alternative flow of loop '{LoopId}' by use of loop '{OtherLoopId}'", loopToBeSolved.Id, loopIdToUseFlowFrom.Id);
					newLoopsToBeSolved.Add(loop);
				}
				else
				{
					newLoopsToBeSolved.Add(loopToBeSolved);
				}
			}
			return newLoopsToBeSolved;
		}

		private IEnumerable<Tuple<Loop, Loop>> GetLoopModifications(LoopAnalyzerResult[] analyzerResults, IReadOnlyDictionary<Loop, Volumenstrom?> loopAdjustments)
		{
			var unsolvedLoops = loopAdjustments.Where(la => la.Value == null).Select(a => a.Key);
			foreach (var loop in unsolvedLoops)
			{
				var analyzerResult = analyzerResults.FirstOrDefault(ar => ar.Loops.Contains(loop));
				if (analyzerResult != null)
				{
					var otherLoop = analyzerResult.Loops.FirstOrDefault(l => l != loop);
					if (otherLoop != null)
						yield return Tuple.Create(loop, otherLoop);
				}
			}
		}

		private IEnumerable<Loop> PrepareLoops(IEnumerable<Loop> loops)
		{
			var dict = new Dictionary<Pipe, HashSet<Loop>>();
			foreach (var loop in loops)
				foreach (var pipe in loop.Pipes)
				{
					if (!dict.ContainsKey(pipe))
						dict.Add(pipe, new HashSet<Loop>());
					dict[pipe].Add(loop);
				}
			var pipeIdsToConsider = new List<Pipe>();
			foreach (var kvp in dict.Where(x => x.Value.Count > 1))
			{
				var pipe = kvp.Key;
				if (pipe.FluidDirection != FluidDirection.Blocked)
				{
					pipeIdsToConsider.Add(pipe);
				}
			}
			foreach (var pipe in pipeIdsToConsider)
			{
				var loopsToSwitch = dict[pipe].ToArray();
				for (var x = 1; x < loopsToSwitch.Length; x++)
				{
					yield return loopsToSwitch[x].UseAlternativeFlow(loopsToSwitch[0]);
				}

				yield return loopsToSwitch[0];
			}

			foreach (var loop in loops)
			{
				if (loop.Pipes.All(p => p.FluidDirection == FluidDirection.Blocked || dict[p].Count == 1))
					yield return loop;
			}
		}

		private IReadOnlyDictionary<Loop, Volumenstrom?> RunIterationStep(
			Network network,
			Action<HardyCrossWarning> onWarning,
			HashSet<Loop> loopsToBeSolved)
		{
			var loopsToBeRemoved = new List<Loop>();
			var loopDeltas = new List<LoopDelta>();

			var loopAdjustments = new Dictionary<Loop, Volumenstrom?>();

			foreach (var loop in loopsToBeSolved)
			{
				var adjustValue = TrySolveLoop(network, loop, onWarning, l =>
				{
					if(EnableModificationOfLoopsDuringIteration)
					{
						loopAdjustments[loop] = null;
					}
					if(EnableInvalidationOfLoops)
					{
						Logger?.Information("Invalidating loop '{Id}' with nodes '{OrderedNodes}'.", loop.Id, loop.OrderedNodes);
						loopsToBeRemoved.Add(l);
					}
				});
				if (adjustValue != null)
				{
					loopDeltas.Add(new LoopDelta(loop, adjustValue.Value));
				}
			}

			var maxDeltaSum = loopDeltas.Sum(ld => Math.Abs(ld.Delta.InLtrProSek));
			var loopAdjustValues = maxDeltaSum > 0.000001 ?
				loopDeltas.Select(loopDelta => new LoopDelta(loopDelta.Loop, loopDelta.Delta * Math.Abs(loopDelta.Delta.InLtrProSek) / maxDeltaSum)) :
				// If no delta was high enough, the correction is multiplied with the
				// given value.
				loopDeltas.Select(loopDelta => new LoopDelta(loopDelta.Loop, loopDelta.Delta* RelaxationValue));

			foreach (var loopAdjustValue in loopAdjustValues)
			{
				var adjustedLoop = loopAdjustValue.Loop;
				var deltaVolFlow = loopAdjustValue.Delta;

				_telemetry.Add("loop_vs_" + adjustedLoop.Description, deltaVolFlow.InLtrProSek);
				Logger?.Information("Adjusting loop '[{LoopDescription}] {LoopId}' with nodes '{OrderedNodes}'; delta={VolumeFlowDelta} l/s", adjustedLoop.Description, adjustedLoop.Id, adjustedLoop.OrderedNodes, deltaVolFlow.InLtrProSek);
				network.AdjustVolumeFlows(adjustedLoop, deltaVolFlow);

				loopAdjustments.Add(adjustedLoop, deltaVolFlow);
			}

			foreach (var loopToBeRemoved in loopsToBeRemoved)
			{
				loopsToBeSolved.Remove(loopToBeRemoved);
			}
			return loopAdjustments;
		}

		private HardyCrossCalculationResult HandleProgress(int iterationCount)
		{
			if (Callback != null)
			{
				if (!Callback(new HardyCrossCalculationInfo(iterationCount, MaxIterationCount)))
				{
					return new HardyCrossCalculationResultError(ErrorCode.Canceled);
				}
			}
			return null;
		}

		/// <summary>
		/// Tries to calculate the volume flow that needs to be adjusted to make
		/// the sum of head losses of the loop converge towards zero. If no solution
		/// is found, the action <paramref name="invalidateLoop"/> is used to
		/// invalidate the loop.
		/// </summary>
		private Volumenstrom? TrySolveLoop(Network network, Loop loop, Action<HardyCrossWarning> onWarning, Action<Loop> invalidateLoop)
		{
			var volumeFlowsAlongLoop = loop.OrderedNodes.Select((node, i) => loop.GetVolumeFlowAt(node, i)).Select(a => a.InLtrProSek).ToArray();
			var minVolumeFlowAlongLoopInLtrProSek = volumeFlowsAlongLoop.Min();
			var maxVolumeFlowAlongLoopInLtrProSek = volumeFlowsAlongLoop.Max();

			var firstPipe = loop.Pipes[0];

			DruckVerlust Function(Volumenstrom vs)
			{
				var pipeHeadLosses = SavePipesState(network.Pipes).ToArray();
				try
				{
					var beforeVol = loop.GetGerichteterVolumenstrom(firstPipe);
					network.AdjustVolumeFlows(loop, vs - beforeVol);
					var notSolvablePipe = loop.Pipes.FirstOrDefault(p => HasInfinitePressureLoss(p));
					if (notSolvablePipe != null)
					{
						throw new HardyCrossInfiniteVolumeFlowInLoopException($"The volume flow in pipe '{notSolvablePipe.Id}' is infinite.");
					}
					var result = loop.CalculateSumOfHeadLosses();
					return result;
				}
				finally
				{
					RestorePipesState(network.Pipes.ToArray(), pipeHeadLosses);
				}
			}
			Func<double, double> func = (vs) => Function(Volumenstrom.FromLtrProSek(vs)).InHPa;

			var maximumVolumeFlowDelta = CalculateMaxVolumeFlowDelta(loop);

			Interval range = new Interval(
				-maximumVolumeFlowDelta - minVolumeFlowAlongLoopInLtrProSek + loop.GetGerichteterVolumenstrom(firstPipe).InLtrProSek,
				maximumVolumeFlowDelta - maxVolumeFlowAlongLoopInLtrProSek + loop.GetGerichteterVolumenstrom(firstPipe).InLtrProSek);

			if(EnableRangeRestriction)
			{
				var restrictedRange = GetRestrictedRange(loop);
				range = range.IntersectWith(restrictedRange);
			}

			try
			{
				var solution = FindBestApproximationToZero(func, range);
				EvaluateApproximationResult(func, range, onWarning, solution);
				if (solution == null)
				{
					invalidateLoop(loop);
					return null;
				}
				var result = Volumenstrom.FromLtrProSek(solution.Value) - loop.GetGerichteterVolumenstrom(firstPipe);
				return result;
			}
			catch (RootNotFoundException)
			{
				if (CheckForDiscontinuities) throw;
				invalidateLoop(loop);
				return null;
			}
			catch (HardyCrossRootNoLoopException)
			{
			}
			return null;
		}

		/// <summary>
		/// Restricts the range to be solved in the current iteration step
		/// not to enable the volume flow to change its sign.
		/// </summary>
		private Interval GetRestrictedRange(Loop loop)
		{
			return loop.GetRangeRestriction();
		}

		private static IEnumerable<Tuple<string, Volumenstrom, DruckVerlust>> SavePipesState(IEnumerable<Pipe> pipes)
			=> pipes.Select(p => Tuple.Create(p.Id, p.Volumenstrom, p.Druckverlust));

		/// <summary>
		/// Sets the <see cref="Pipe.Volumenstrom"/> and <see cref="Pipe.Druckverlust"/>
		/// of the <paramref name="states"/> respectively onto the <paramref name="pipes"/>
		/// given.
		/// </summary>
		private static void RestorePipesState(Pipe[] pipes, Tuple<string, Volumenstrom, DruckVerlust>[] states)
		{
			if (pipes.Length != states.Length) throw new HardyCrossException("Pipe and states Array Length are not equal.");
			for (var i = 0; i < pipes.Length; i++)
			{
				var pipe = pipes[i];
				var state = states[i];
				if (pipe.Id != state.Item1) throw new HardyCrossException("Order of pipes has been changed.");
				pipe.Volumenstrom = state.Item2;
				pipe.Druckverlust = state.Item3;
			}
		}

		private static bool HasInfinitePressureLoss(Pipe pipe)
		{
			var headLoss = pipe.Druckverlust.InHPa;
			if (double.IsInfinity(headLoss)) return true;
			return false;
		}

		/// <summary>
		/// Sums the volume flows to be considered for positive influence onto
		/// the volume flow in the pipes inside the loop from nodes outside the
		/// <paramref name="loop"/>.
		/// </summary>
		private static double CalculateMaxVolumeFlowDelta(Loop loop)
		{
			var orderedNodes = loop.OrderedNodes;
			return orderedNodes.Select((n, i) => Math.Abs(loop.GetExternalVolumeFlowAt(n, i).InLtrProSek)).Sum();
		}

		private void EvaluateApproximationResult(Func<double, double> func, Interval range, Action<HardyCrossWarning> onWarning, double? root)
		{
			if (root.HasValue)
			{
				var rootUnsolved = func(root.Value);
				if (IsFunctionValueErroneous(rootUnsolved))
				{
					throw new RootNotFoundException(Tuple.Create(root.Value, rootUnsolved), func, range);
				}
				else if (IsFunctionValueToBeWarnedAbout(rootUnsolved))
				{
					onWarning(new RootNotFoundWarning(Volumenstrom.FromLtrProSek(root.Value), DruckVerlust.FromHPa(rootUnsolved)));
				}
			}
		}

		private bool IsFunctionValueErroneous(double pressureInHPa) => Math.Abs(pressureInHPa) > ErrorThresholdInHPa;
		private bool IsFunctionValueToBeWarnedAbout(double pressureInHPa) => Math.Abs(pressureInHPa) > WarningThresholdInHPa;

		private double? FindBestApproximationToZero(Func<double, double> func, Interval interval)
		{
			if (interval.Minimum == null || interval.Maximum == null) return null;
			return FindRootByBisection(
				func,
				interval.Minimum.Value, func(interval.Minimum.Value),
				interval.Maximum.Value, func(interval.Maximum.Value));
		}
		private double? FindRootByBisection(Func<double, double> func, double left, double leftY, double right, double rightY)
		{
			if (Math.Abs(leftY) < 0.001) return left;
			if (Math.Abs(rightY) < 0.001) return right;
			if (Math.Sign(leftY) == Math.Sign(rightY))
			{
				if (Math.Abs(left - right) < 0.000001)
				{
					if (Math.Abs(leftY) < 0.001)
					{
						return left;
					}
					else
						return null;
				}
				else
				{
					DumpFunction("debug-func", func, new Interval(left, right), 200);
					return null;
				}
			}

			var middle = 0.5 * (left + right);
			var middleY = func(middle);
			if (Math.Abs(middleY) < 0.001) return middle;

			// Reached limit of double precision, choose the point
			// closest to zero.
			if (right - left < 0.000001)
			{
				var pairs = new[]
				{
					Tuple.Create(left, leftY),
					Tuple.Create(middle, middleY),
					Tuple.Create(right, rightY)
				};
				var bestRoot = pairs.OrderBy(pt => Math.Abs(pt.Item2)).First();
				var result = bestRoot.Item1;
				if(IsFunctionValueErroneous(func(result)))
				{
					DumpFunction("rootnotfound", func, new Interval(-10, 10), 500);
				}
				return result;
			}

			else if (Math.Sign(leftY) != Math.Sign(middleY))
				return FindRootByBisection(func, left, leftY, middle, middleY);
			else if (Math.Sign(middleY) != Math.Sign(rightY))
				return FindRootByBisection(func, middle, middleY, right, rightY);
			else
				throw new HardyCrossException("Unbekannter Fehler in Ringleitungsberechnung.");
        }

		private string CalculationId => $"{(_runIndex+1000 * _instanceId):0000}";

		private void DumpFunction(string id, Func<double, double> func, Interval range, int steps)
		{
			if (!DebugMode) return;
			var strb = new StringBuilder();

			var delta = (range.Maximum.Value - range.Minimum.Value) / steps;
			for (int i = 0; i < steps; i++)
			{
				var x = range.Minimum.Value + i * delta;
				var y = func(x);
				var line = string.Format(CultureInfo.InvariantCulture, "{0};{1}", x, y);
				strb.AppendLine(line);
			}

			var contents = strb.ToString();

			Directory.CreateDirectory(TempPathHardycross);
			var path = Path.Combine(TempPathHardycross, string.Format("headloss_function_{0}_{1:yyyy-MM-d_hh_mm_ss}_{2}.csv", CalculationId, DateTime.Now, id));
			if (File.Exists(path)) File.Delete(path);

			File.WriteAllText(path, contents);
		}
		#endregion

		private class Telemetry
		{
			private readonly Dictionary<string, List<double>> _values = new Dictionary<string, List<double>>();

			public void Add(string id, double value)
			{
				if (!_values.ContainsKey(id))
				{
					_values.Add(id, new List<double>());
				}
				_values[id].Add(value);
			}
		}
		public Func<HardyCrossCalculationInfo, bool> Callback { get; set; }
		public Logger Logger { get; set; }

		private int _runIndex = 0;
		private readonly IVolumeFlowInitializer _volumeFlowInitializer;

		private Telemetry _telemetry = new Telemetry();

		/// <summary>
		/// Implements the base procedure of head loss calculation
		/// in ring pipe networks according to the Hardy Cross Method.
		/// </summary>
		/// <param name="network">The source of all base information for
		/// head loss calculation in form of a network graph.</param>
		/// <param name="onWarning">Warnings are informed via this delegate.</param>
		/// <returns>The result of the calculation.</returns>
		public HardyCrossCalculationResult Run(Network network, Action<HardyCrossWarning> onWarning)
		{
			_runIndex++;
			Logger?.Information("Starting Run {RunIndex}, CalculationId='{CalculationId}'", _runIndex, CalculationId);
			try
			{
				_volumeFlowInitializer.InitVolumeFlows(network);
				network.CalculateHeadLoss(network.Pipes);

				var loops = network.Loops;

				DescribeLoops(loops);

				var loopsToBeSolved = EnableLoopPreparation ? PrepareLoops(loops) : loops;

				var loopsToBeSolvedHashset = new HashSet<Loop>(loopsToBeSolved);

				var loopAnalyzer = new LoopAnalyzer();

				var analyzerResults = loopAnalyzer.AnalyzeLoops(loops ?? network.GetLoops());

				_telemetry = new Telemetry();

				var iterationCount = 0;
				do
				{
					iterationCount++;

					if (iterationCount > MaxIterationCount)
					{
						return new HardyCrossCalculationResultError(ErrorCode.ReachedMaxIterationCount);
					}

					var loopAdjustments = RunIterationStep(network, onWarning, loopsToBeSolvedHashset);
					if (EnableModificationOfLoopsDuringIteration)
					{
						var loopModifications = GetLoopModifications(analyzerResults, loopAdjustments);
						loopsToBeSolvedHashset = ApplyLoopModifications(loopsToBeSolvedHashset, loopModifications);
					}

					var handleProgressResult = HandleProgress(iterationCount);
					if (handleProgressResult != null)
					{
						return handleProgressResult;
					}

					var remainingPressureLosses = loopsToBeSolvedHashset.Select(l => new Tuple<Loop, DruckVerlust>(l, l.CalculateSumOfHeadLosses())).ToArray();
					LogRemainingPressureLosses(remainingPressureLosses);

					var allDruckverlustSmallerThanWarning = remainingPressureLosses.All(p
						=> Math.Abs(p.Item2.InHPa) <= WarningThresholdInHPa);
					if (allDruckverlustSmallerThanWarning)
					{
						break;
					}

					if (loopAdjustments.Count == 0)
					{
						Logger?.Warning("No adjustments were made during iteration {IterationCount}, but there are still unsolved loops.", iterationCount);
					}
				} while (true);

				return new HardyCrossCalculationResultSuccess(iterationCount);
			}
			catch (RootNotFoundException e)
			{
				DumpFunction("sum", e.Function, e.Range, 100);

				var enlargedInterval = new Interval(e.Range.Minimum.Value * 3, e.Range.Maximum.Value * 3);
				DumpFunction("sum_sanitized", (x) => { e.Function(0); return e.Function(x); }, enlargedInterval, 100);
				foreach (var loop in network.Loops)
				{
					var firstPipe = loop.Pipes[0];
					foreach (var pipe in loop.Pipes)
					{
						var pipe1 = pipe;
						Func<double, double> headLossInPipeFunc = (volumenstromInLtrProSek) =>
						{
							var volumenstrom = loop.GetGerichteterVolumenstrom(firstPipe);
							network.AdjustVolumeFlows(loop, Volumenstrom.FromLtrProSek(volumenstromInLtrProSek) - volumenstrom);
							return pipe1.Druckverlust.InHPa;
						};
						DumpFunction($"{pipe.Id}", headLossInPipeFunc, e.Range, 100);
						DumpFunction($"{pipe.Id}_sanitized_", (x) => { headLossInPipeFunc(0); return headLossInPipeFunc(x); }, enlargedInterval, 100);
					}
				}

				var p = DruckVerlust.FromHPa(e.ClosestPoint.Item2);
				throw new HardyCrossRootNotFoundException($"Ringleitungsberechnung: Keine Nullstelle gefunden (kleinster Wert: {p.InHPa})");
			}
			catch (InternalException)
			{
				throw new HardyCrossException("Unbekannter Fehler in Ringleitungsberechnung.");
			}
		}
	}
}
