/*
 * Models a ring line as one Hardy-Cross loop: the ring pipes form a chain of nodes in series, and
 * a passthrough pipe closes the chain back to its start, with the downstream flow applied at the
 * two ends. BerechneInduziertenRingVolumenstrom builds that network, runs the solver and reads
 * back the ring's flow. HatRingTurbulenteStrömung tests every ring pipe at that flow. The search
 * method doubles and then bisects the downstream flow to find the smallest one that makes the ring
 * turbulent. Each call rebuilds the shared map and network fields, so one calculation must finish
 * before another starts on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Services;
using Talrovel.Common.HardyCross.Warnings;
using Talrovel.Common.Physics.Exceptions;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.Hydraulics
{
	public class RingBerechnungsService
	{
		private readonly HardyCrossCalculation _hardyCrossCalculation;
		private Dictionary<Pipe, RingPipeData> _pipeToPipeData;
		private Dictionary<RingPipeData, Pipe> _pipeDataToPipe;
		private Dictionary<RingPipeData, int> _pipeIds;
		private Network _network;

		public RingBerechnungsService(HardyCrossCalculation hardyCrossCalculation)
		{
			_hardyCrossCalculation = hardyCrossCalculation;
		}

		public Volumenstrom BerechneInduziertenRingVolumenstrom(
			IFluid fluid,
			Volumenstrom nachgeschalteterVolumenstrom,
			RingPipeData durchgangsRingPipeData,
			IEnumerable<RingPipeData> ringPipeDatas)
		{
			CreateNetwork(nachgeschalteterVolumenstrom, durchgangsRingPipeData, ringPipeDatas);

			try
			{
				// Solver warnings are discarded.
				_hardyCrossCalculation.Run(_network, warning => { });
			}
			catch (HardyCrossException e)
			{
				// Root-not-found is rethrown unchanged so the search below can count it as a
				// non-turbulent result; all other solver errors are wrapped.
				if (e is HardyCrossRootNotFoundException)
					throw;
				throw new RingBerechnungsServiceException(
					@"Der induzierte Volumenstrom konnte nicht berechnet werden. Ursache siehe Innerexception.", e);
			}

			// Inner chain nodes get no external flow, so every ring pipe carries the same flow and
			// the first one stands for the ring; First() needs at least one ring pipe.
			return _pipeDataToPipe[ringPipeDatas.First()].Volumenstrom;
		}

		public RingleitungsBerechnungsErgebnis FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(
			IFluid fluid,
			RingPipeData durchgangsRingPipeData,
			IEnumerable<RingPipeData> ringPipeDatas)
		{
			// Materialized once so the repeated enumerations below see the same pipes in the same
			// order.
			ringPipeDatas = ringPipeDatas.ToArray();
			var ergebnis = new RingleitungsBerechnungsErgebnis(Volumenstrom.Zero, Volumenstrom.Zero, false);
			var untereVolumenstromGrenze = Volumenstrom.Zero;
			// Doubling phase: the upper bound goes 0.1, 0.2, 0.4 … L/s until the ring turns
			// turbulent, and each non-turbulent value becomes the lower bound.
			var obereVolumenstromGrenze = Volumenstrom.FromLtrProSek(0.1);
			bool turbulent;
			do
			{
				try
				{
					ergebnis = HatRingTurbulenteStrömung(fluid, obereVolumenstromGrenze, durchgangsRingPipeData,
						ringPipeDatas.ToArray());
					turbulent = ergebnis.Turbulent;
				}
				catch (HardyCrossRootNotFoundException)
				{
					// A solver failure counts as non-turbulent while the bound is at most 10 L/s;
					// the first bound above that is 12.8 L/s, where the failure propagates.
					if (obereVolumenstromGrenze > Volumenstrom.FromLtrProSek(10))
						throw;
					turbulent = false;
				}

				if (!turbulent)
				{
					untereVolumenstromGrenze = obereVolumenstromGrenze;
					obereVolumenstromGrenze *= 2;
				}
			} while (!turbulent);

			Volumenstrom mittlererVolumenstrom;
			// Latest turbulent result, seeded with the one that ended the doubling phase, so a
			// turbulent result is returned even if no bisection step is turbulent.
			var turbulentesErgebnis = ergebnis;
			do
			{
				// Bisection runs until the bracket width is at most 2 % of the midpoint; for
				// example, bounds 0.2 and 0.4 L/s give a midpoint of 0.3 L/s and a ratio of 0.33
				// after the first step.
				mittlererVolumenstrom = (untereVolumenstromGrenze + obereVolumenstromGrenze) * 0.5;

				try
				{
					ergebnis = HatRingTurbulenteStrömung(fluid, mittlererVolumenstrom, durchgangsRingPipeData,
						ringPipeDatas.ToArray());
					turbulent = ergebnis.Turbulent;
				}
				catch (HardyCrossRootNotFoundException)
				{
					// Unlike in the doubling phase, failures here always count as non-turbulent
					// and are never rethrown.
					turbulent = false;
				}

				if (turbulent)
				{
					obereVolumenstromGrenze = mittlererVolumenstrom;
					turbulentesErgebnis = ergebnis;
				}
				else
					untereVolumenstromGrenze = mittlererVolumenstrom;
			} while ((obereVolumenstromGrenze.InLtrProH - untereVolumenstromGrenze.InLtrProH) /
			         mittlererVolumenstrom.InLtrProH > 0.02);

			return turbulentesErgebnis;
		}

		public RingleitungsBerechnungsErgebnis HatRingTurbulenteStrömung(
			IFluid fluid,
			Volumenstrom nachgeschalteterVolumenstrom,
			RingPipeData durchgangsRingPipeData,
			RingPipeData[] ringPipeDatas)
		{
			var inzuzierterRingVolumenstrom = BerechneInduziertenRingVolumenstrom(fluid, nachgeschalteterVolumenstrom,
				durchgangsRingPipeData, ringPipeDatas);

			// The ring counts as turbulent only if all its pipes are turbulent at the one induced
			// flow.
			var turbulent = ringPipeDatas.All(pipeData => pipeData.GetIstTurbulent(inzuzierterRingVolumenstrom));

			// The downstream flow is stored as the total, so DurchgangsVolumenstrom is that total
			// minus the ring flow.
			return new RingleitungsBerechnungsErgebnis(nachgeschalteterVolumenstrom, inzuzierterRingVolumenstrom,
				turbulent);
		}

		private void CreateNetwork(Volumenstrom nachgeschalteterVolumenstrom, RingPipeData durchgangsRingPipeData,
			IEnumerable<RingPipeData> ringPipeDatas)
		{
			// The pipe data objects are dictionary keys, so a duplicate entry, or the passthrough
			// data also appearing in the ring list, makes Add throw.
			_pipeToPipeData = new Dictionary<Pipe, RingPipeData>();
			_pipeDataToPipe = new Dictionary<RingPipeData, Pipe>();
			_pipeIds = new Dictionary<RingPipeData, int>();
			var pipeId = 0;

			foreach (var pipeData in ringPipeDatas)
				_pipeIds.Add(pipeData, pipeId++);
			_pipeIds.Add(durchgangsRingPipeData, pipeId);

			// The solver gets pressure losses through this callback, which maps each Pipe back to
			// its RingPipeData.
			_network = new Network(volumenströme => BerechneDruckVerluste(volumenströme));
			var ringPipeDataArray = ringPipeDatas.ToArray();


			// For n ring pipes _pipeIds.Count is n + 1, so ring pipe i runs from node i to node
			// i+1; two ring pipes give 0→1 and 1→2.
			for (var i = 0; i < _pipeIds.Count - 1; i++)
			{
				var firstNode = CreateOrSetNode(i.ToString());
				var secondNode = CreateOrSetNode((i + 1).ToString());
				var pipe = _network.CreatePipe(firstNode, secondNode, _pipeIds[ringPipeDataArray[i]].ToString());
				_pipeToPipeData.Add(pipe, ringPipeDataArray[i]);
				_pipeDataToPipe.Add(ringPipeDataArray[i], pipe);
			}

			{
				// The passthrough pipe closes the loop from node n back to node 0; node n gets the
				// negated downstream flow and node 0 the flow itself, so the external flows sum to
				// zero.
				var firstNode = CreateOrSetNode((_pipeIds.Count - 1).ToString(), nachgeschalteterVolumenstrom * -1);
				var secondNode = CreateOrSetNode(0.ToString(), nachgeschalteterVolumenstrom);
				var pipe = _network.CreatePipe(firstNode, secondNode,
					_pipeIds[durchgangsRingPipeData].ToString());
				_pipeToPipeData.Add(pipe, durchgangsRingPipeData);
				_pipeDataToPipe.Add(durchgangsRingPipeData, pipe);
			}

			// The single loop lists the ring pipes in input order, followed by the passthrough
			// pipe.
			_network.Loops = new[] {ConvertRingleitungToLoop(durchgangsRingPipeData, ringPipeDatas)};
		}

		private IDictionary<Pipe, DruckVerlust> BerechneDruckVerluste(
			IDictionary<Pipe, Volumenstrom> volumenströme) =>
			volumenströme.ToDictionary(keyValue => keyValue.Key,
				keyValue => _pipeToPipeData[keyValue.Key].GetDruckverlust(keyValue.Value));

		private Loop ConvertRingleitungToLoop(RingPipeData durchgangsRingPipeData, IEnumerable<RingPipeData> ringPipeDatas)
		{
			return new Loop(ringPipeDatas
				.Concat(new[] {durchgangsRingPipeData})
				.Select(pipeData => _network.GetPipe(_pipeIds[pipeData].ToString()))
				.ToList());
		}

		private Node CreateOrSetNode(string nodeId, Volumenstrom? externerVolumenstrom = null)
		{
			// Existing nodes are reused because each inner node is shared by two consecutive pipes
			// and node 0 is revisited to close the ring; the node's external flow is overwritten
			// only when a flow is given.
			var node = _network.HasNode(nodeId) ? _network.GetNode(nodeId) : _network.CreateNode(nodeId);
			if (externerVolumenstrom.HasValue)
				node.ExternalVolumeFlow = externerVolumenstrom.Value;

			return node;
		}
	}

	public class RingleitungsBerechnungsErgebnis
	{
		public Volumenstrom GesamtVolumenstrom { get; }
		public Volumenstrom RingVolumenstrom { get; }
		public bool Turbulent { get; }
		/// <summary>
		/// Share of the total flow that takes the passthrough pipe rather than the ring.
		/// </summary>
		public Volumenstrom DurchgangsVolumenstrom => GesamtVolumenstrom - RingVolumenstrom;

		public RingleitungsBerechnungsErgebnis(Volumenstrom gesamtVolumenstrom, Volumenstrom ringVolumenstrom,
			bool turbulent)
		{
			GesamtVolumenstrom = gesamtVolumenstrom;
			RingVolumenstrom = ringVolumenstrom;
			Turbulent = turbulent;
		}
	}

	/// <summary>
	/// Supplies one pipe's pressure loss and turbulence test as functions of flow; the service
	/// calls them with solver flows and with the induced ring flow.
	/// </summary>
	public class RingPipeData
	{
		public RingPipeData(Func<Volumenstrom, DruckVerlust> getDruckverlust, Func<Volumenstrom, bool> getIstTurbulent)
		{
			GetDruckverlust = getDruckverlust;
			GetIstTurbulent = getIstTurbulent;
		}

		public Func<Volumenstrom, DruckVerlust> GetDruckverlust { get; }
		public Func<Volumenstrom, bool> GetIstTurbulent { get; }
	}
}
