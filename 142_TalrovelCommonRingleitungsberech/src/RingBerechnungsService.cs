/*
 * Builds a single-loop Hardy Cross network from a chain of ring pipes closed by a through pipe. It
 * solves that network with the injected HardyCrossCalculation and reads back the flow induced in
 * the ring. CreateNetwork runs before each solve and replaces the network and the three pipe maps,
 * which the pressure-loss callback and the result lookup then read. HatRingTurbulenteStrömung
 * wraps one solve with a turbulence check.
 * FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung calls it repeatedly to search for
 * the smallest downstream flow that keeps the ring turbulent.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Services;

namespace Talrovel.Common.Ringleitungsberechnung
{
	public class RingBerechnungsService
	{
		/// <summary>
		/// Forwards straight to the injected calculation, so it affects every later solve.
		/// </summary>
		public bool DebugMode
		{
			get => _hardyCrossCalculation.DebugMode;
			set => _hardyCrossCalculation.DebugMode = value;
		}

		public RingBerechnungsService(HardyCrossCalculation hardyCrossCalculation)
		{
			_hardyCrossCalculation = hardyCrossCalculation;
		}

		private readonly HardyCrossCalculation _hardyCrossCalculation;

		/// <summary>
		/// Rebuilt by each CreateNetwork call; these maps let the solver callback and the result
		/// lookup translate between network pipes and the caller's pipe data.
		/// </summary>
		private Dictionary<Pipe, RingPipeData> _pipeToPipeData;
		private Dictionary<RingPipeData, Pipe> _pipeDataToPipe;
		/// <summary>
		/// Ring pipes get ids 0..n-1 in enumeration order and the through pipe gets n; the ids also
		/// serve as network pipe names.
		/// </summary>
		private Dictionary<RingPipeData, int> _pipeIds;
		private Network _network;

		public Volumenstrom BerechneInduziertenRingVolumenstrom(Volumenstrom nachgeschalteterVolumenstrom, RingPipeData durchgangsRingPipeData, IEnumerable<RingPipeData> ringPipeDatas)
		{
			// Erzeugung eines Hardy Cross Netzwerkes mit den Bestandteilen des Ringsystems
			CreateNetwork(nachgeschalteterVolumenstrom, durchgangsRingPipeData, ringPipeDatas);

			// Solver warnings are discarded. A root-not-found failure passes through unchanged so
			// the search below can catch it, while any other HardyCrossException is wrapped.
			try
			{
				// Hardy Cross Berechnung auf das Netzwerk ausführen
				_hardyCrossCalculation.Run(_network, warning => { });
			}
			catch (HardyCrossException exc)
			{
				// HardyCrossRootNotFoundException an den nächsten Handler weiterleiten
				if (exc is HardyCrossRootNotFoundException) throw;

				throw new RingBerechnungsServiceException("Der induzierte Volumenstrom konnte nicht berechnet werden. Ursache siehe Innerexception.", exc);
			}

			// Berechneten Ringleitungsvolumenstrom aus dem Netzwerk extrahieren
			var volumenstrom = _pipeDataToPipe[ringPipeDatas.First()].Volumenstrom;

			// The ring flow is read from the first ring pipe, so ringPipeDatas needs at least one
			// element.
			return volumenstrom;
		}

		public RingleitungsBerechnungsErgebnis FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(RingPipeData durchgangsRingPipeData, IEnumerable<RingPipeData> ringPipeDatas)
		{
			// Materialised once because each solve enumerates the sequence again and needs the
			// same pipes in the same order.
			ringPipeDatas = ringPipeDatas.ToArray();
			RingleitungsBerechnungsErgebnis regelkreisVolumenstromErgebnis = new RingleitungsBerechnungsErgebnis(Volumenstrom.Zero, Volumenstrom.Zero, false);

			// The lower bound, which holds the last non-turbulent guess, starts at zero; the upper
			// bound starts at 0.1 L/s.
			Volumenstrom guteSchaetzungDesRegelkreisVolumenstroms = Volumenstrom.Zero;
			Volumenstrom schlechteSchaetzungDesRegelkreisVolumenstroms = Volumenstrom.FromLtrProSek(0.1);
			bool regelungIstTurbulent;
			// Doubling phase tries 0.1, 0.2, 0.4 ... L/s until the ring is turbulent, and each
			// non-turbulent guess becomes the new lower bound.
			do
			{
				try
				{
					regelkreisVolumenstromErgebnis = HatRingTurbulenteStrömung(schlechteSchaetzungDesRegelkreisVolumenstroms, durchgangsRingPipeData, ringPipeDatas.ToArray());
					regelungIstTurbulent = regelkreisVolumenstromErgebnis.Turbulent;
				}
				catch (HardyCrossRootNotFoundException)
				{
					// A failed solve counts as non-turbulent only up to 10 L/s; in the doubling
					// sequence the first guess above that is 12.8 L/s, where the exception is
					// rethrown.
					if (schlechteSchaetzungDesRegelkreisVolumenstroms > Volumenstrom.FromLtrProSek(10))
						throw;

					// Die Berechnung scheitert. Dann wird mit einer größeren Schätzung weitergerechnet.
					regelungIstTurbulent = false;
				}

				// Wenn noch keine Turbulenz in der Ringleitung vorliegt, dann muss die Schätzung der minimalen Turbulenz
				// erhöht werden.
				if (regelungIstTurbulent == false)
				{
					guteSchaetzungDesRegelkreisVolumenstroms = schlechteSchaetzungDesRegelkreisVolumenstroms;
					schlechteSchaetzungDesRegelkreisVolumenstroms *= 2;
				}
			} while (regelungIstTurbulent == false);

			// Jetzt suchen wir den nach dem minimalen Volumenstrom, der in der Ringleitung noch turbulent ist.
			Volumenstrom regelkreisVolumenstromMittelwert;
			// Starts from the turbulent doubling result, so a turbulent result is returned even if
			// no bisection midpoint is turbulent.
			RingleitungsBerechnungsErgebnis turbulentesErgebnis = regelkreisVolumenstromErgebnis;
			do
			{
				// Bisection: a turbulent midpoint becomes the upper bound and its result is kept,
				// otherwise it becomes the lower bound. The loop continues while the interval
				// width exceeds 2 % of the midpoint; bounds 0.4 and 0.8 give midpoint 0.6 and
				// ratio 0.67.
				regelkreisVolumenstromMittelwert = (guteSchaetzungDesRegelkreisVolumenstroms + schlechteSchaetzungDesRegelkreisVolumenstroms) * 0.5;
				try
				{
					regelkreisVolumenstromErgebnis = HatRingTurbulenteStrömung(regelkreisVolumenstromMittelwert, durchgangsRingPipeData, ringPipeDatas.ToArray());
					regelungIstTurbulent = regelkreisVolumenstromErgebnis.Turbulent;
				}
				catch (HardyCrossRootNotFoundException)
				{
					// Here a failed solve is treated as non-turbulent with no flow limit.
					regelungIstTurbulent = false;
				}

				// Wenn noch keine Turbulenz in der Ringleitung vorliegt, dann muss die Schätzung der minimalen Turbulenz
				// erhöht werden.
				if (regelungIstTurbulent)
				{
					schlechteSchaetzungDesRegelkreisVolumenstroms = regelkreisVolumenstromMittelwert;
					turbulentesErgebnis = regelkreisVolumenstromErgebnis;
				}
				else
					guteSchaetzungDesRegelkreisVolumenstroms = regelkreisVolumenstromMittelwert;
			} while ((schlechteSchaetzungDesRegelkreisVolumenstroms.InLtrProH - guteSchaetzungDesRegelkreisVolumenstroms.InLtrProH) / regelkreisVolumenstromMittelwert.InLtrProH > 0.02);

			// Holds the smallest turbulent flow tested, not the midpoint of the final interval.
			return turbulentesErgebnis;
		}

		public RingleitungsBerechnungsErgebnis HatRingTurbulenteStrömung(Volumenstrom nachgeschalteterVolumenstrom, RingPipeData durchgangsRingPipeData, RingPipeData[] ringPipeDatas)
		{
			var induzierterRingVolumenstrom = BerechneInduziertenRingVolumenstrom(nachgeschalteterVolumenstrom, durchgangsRingPipeData, ringPipeDatas);
			// Only the ring pipes are checked at the induced ring flow; the through pipe is not.
			bool turbulenterLoop = ringPipeDatas.All(pipeData => pipeData.GetIstTurbulent.Invoke(induzierterRingVolumenstrom));

			return new RingleitungsBerechnungsErgebnis(nachgeschalteterVolumenstrom, induzierterRingVolumenstrom, turbulenterLoop);
		}

		private void CreateNetwork(Volumenstrom nachgeschalteterVolumenstrom, RingPipeData durchgangsRingPipeData, IEnumerable<RingPipeData> ringPipeDatas)
		{
			_pipeToPipeData = new Dictionary<Pipe, RingPipeData>();
			_pipeDataToPipe = new Dictionary<RingPipeData, Pipe>();
			_pipeIds = new Dictionary<RingPipeData, int>();

			// PipeIds für die Pipes erstellen, damit HardyCross Pipes anhand der PipeId
			// zuordnen kann
			int pipeId = 0;
			foreach (var ringPipeData in ringPipeDatas)
			{
				// Dictionary.Add throws on a repeated key, so each pipe data object may appear
				// only once, the through pipe included.
				_pipeIds.Add(ringPipeData, pipeId++);
			}
			_pipeIds.Add(durchgangsRingPipeData, pipeId);

			_network = new Network(volumenströme => BerechneDruckVerluste(volumenströme));
			var pipeDatas = ringPipeDatas.ToArray();
			// Ring pipe i runs from node i to node i+1, so n ring pipes use nodes 0..n; three ring
			// pipes give 0→1, 1→2, 2→3.
			for (int i = 0; i < _pipeIds.Count - 1; i++)
			{
				var start = CreateOrSetNode(i.ToString());
				var end = CreateOrSetNode((i + 1).ToString());
				var pipe = _network.CreatePipe(start, end, _pipeIds[pipeDatas[i]].ToString());

				_pipeToPipeData.Add(pipe, pipeDatas[i]);
				_pipeDataToPipe.Add(pipeDatas[i], pipe);
			}

			// The through pipe closes the chain from node n back to node 0. The downstream flow is
			// set at those two nodes with opposite signs: with three ring pipes, node 3 gets -Q
			// and node 0 gets +Q.
			var startEndLeitung = CreateOrSetNode((_pipeIds.Count - 1).ToString(), nachgeschalteterVolumenstrom * -1);
			var endStartLeitung = CreateOrSetNode("0", nachgeschalteterVolumenstrom);
			var pipeDurchgang = _network.CreatePipe(startEndLeitung, endStartLeitung, _pipeIds[durchgangsRingPipeData].ToString());

			_pipeToPipeData.Add(pipeDurchgang, durchgangsRingPipeData);
			_pipeDataToPipe.Add(durchgangsRingPipeData, pipeDurchgang);

			// Loop für Ringleitungssystem erstellen
			_network.Loops = new[] { ConvertRingleitungToLoop(durchgangsRingPipeData, ringPipeDatas) };
		}

		/// <summary>
		/// The solver calls this for pressure losses; each pipe is mapped back to its pipe data,
		/// whose loss function receives the pipe's flow.
		/// </summary>
		private IDictionary<Pipe, DruckVerlust> BerechneDruckVerluste(IDictionary<Pipe, Volumenstrom> volumenströme)
		{
			return volumenströme.ToDictionary(keyValue => keyValue.Key, keyValue => _pipeToPipeData[keyValue.Key].GetDruckverlust.Invoke(keyValue.Value));
		}

		private Loop ConvertRingleitungToLoop(RingPipeData durchgangsRingPipeData, IEnumerable<RingPipeData> ringPipeDatas)
		{
			// Ring pipes come first, then the through pipe, matching the node chain so the loop
			// runs 0→…→n→0.
			List<Pipe> loop = ringPipeDatas.Concat(new RingPipeData[] { durchgangsRingPipeData }).Select(pipeData => _network.GetPipe(_pipeIds[pipeData].ToString())).ToList();
			return new Loop(loop);
		}

		private Node CreateOrSetNode(string nodeId, Volumenstrom? externerVolumenstrom = null)
		{
			// Reusing an existing node lets consecutive pipes share their end node. The external
			// flow is set only when passed, so node 0 from the chain gets its flow later.
			var node = _network.HasNode(nodeId) ? _network.GetNode(nodeId) : _network.CreateNode(nodeId);
			if (externerVolumenstrom != null)
				node.ExternalVolumeFlow = externerVolumenstrom.Value;
			return node;
		}
	}
}
