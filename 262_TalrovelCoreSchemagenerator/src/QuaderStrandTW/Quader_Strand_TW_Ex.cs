/*
 * Extends the strand cuboid with predicates over its flags and with a strategy-based Assemble. For
 * thermally decoupled allocation, Assemble builds a StandardAnbindungsStrategie around this
 * instance, adds one Abwicklung for PWC, one for PWH and one for circulation, then runs it. Steps
 * are chosen by access side, ring-line settings, hygiene flags and CircType. Any other allocation
 * falls back to the inherited layout. Strategy steps receive this instance and use its m_rc and
 * predicates.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
	public class Quader_Strand_TW_Ex : Quader_Strand_TW
	{
		#region Namen festlegen

		public const int Faktor = 1;

		#endregion

		#region Konstruktor
		/// <summary>
		/// Forwards every argument unchanged to Quader_Strand_TW; no further state is set up here.
		/// </summary>
		public Quader_Strand_TW_Ex(Quader_Base prevQuader, bool bLast, bool bIsRoof, int nMediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight, int nMediumFlagLeft, int nMediumFlagRight, int nCommonFlag)
			: base(prevQuader, bLast, bIsRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nMediumFlagLeft, nMediumFlagRight, nCommonFlag)
		{
		}

		#endregion

		#region Definiere Milieu-Anbindungsvarianten
		/// <summary>
		/// True for UseCircTWW and UseCircTWW_IL. Assemble combines it with m_hygFlagTWW to choose
		/// the flow-divider PWH steps.
		/// </summary>
		public bool IsRingleitungPwh()
		{
			return m_propDataTW.m_bCircType == CircType.UseCircTWW || m_propDataTW.m_bCircType == CircType.UseCircTWW_IL;
		}

		public bool IsRingleitungPwc()
		{
			return m_propDataTW.m_bUseCircTW;
		}

		/// <summary>
		/// Both last-strand checks test whether m_lastMediumFlag contains the given medium.
		/// </summary>
		public bool IsLetzterStrangPwc()
		{
			return hasMedium(m_lastMediumFlag, Medium.TWK);
		}

		public bool IsLetzterStrangPwh()
		{
			return hasMedium(m_lastMediumFlag, Medium.TWW);
		}

		/// <summary>
		/// Any circulation flag other than NONE and M counts.
		/// </summary>
		public bool HasAnyCircConsumersPwh()
		{
			return (CircFlag != Circ.NONE) && (CircFlag != Circ.M);
		}
		public bool HasAnyLeftSideConsumersPwh()
		{
			return CircFlag == Circ.L || CircFlag == Circ.LRL || CircFlag == Circ.LRR;
		}

		/// <summary>
		/// Each single-consumer check accepts the side flag and its _S form, for example Hyg.R or
		/// Hyg.R_S.
		/// </summary>
		public bool HasSingleRightSideConsumerPwc()
		{
			return HygFlagTW == Hyg.R || HygFlagTW == Hyg.R_S;
		}

		public bool HasSingleLeftSideConsumerPwc()
		{
			return HygFlagTW == Hyg.L || HygFlagTW == Hyg.L_S;
		}

		public bool HasSingleRightSideConsumerPwh()
		{
			return HygFlagTWW == Hyg.R || HygFlagTWW == Hyg.R_S;
		}

		public bool HasSingleLeftSideConsumerPwh()
		{
			return HygFlagTWW == Hyg.L || HygFlagTWW == Hyg.L_S;
		}

		public bool HasSingleLeftSideConsumerPwhC()
		{
			return CircFlag == Circ.L;
		}

		public bool HasSingleRightSideConsumerPwhC()
		{
			return CircFlag == Circ.R;
		}

		/// <summary>
		/// True only on the last TWW strand with UseCircTWW_IL or Inliner circulation.
		/// </summary>
		public bool IsIsLetzterStrangPwhInliner()
		{
			if ((hasMedium(m_lastMediumFlag, Medium.TWW)))
			{
				if (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL || m_propDataTW.m_bCircType == CircType.Inliner)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region Assemble_Methode
		/// <summary>
		/// Returns false without building anything when TestAssemble fails. For thermally decoupled
		/// allocation it runs the strategy and returns true. Every other allocation returns
		/// base.Assemble().
		/// </summary>
		public override bool Assemble()
		{
			if (!TestAssemble())
			{
				return false;
			}

			if (m_propDataTW.m_Allocation == Allocation.thermischEntkoppelt)
			{
				_anbindungsStrategie = new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.StandardAnbindungsStrategie(this);

				// Flow-divider PWC steps are used only with a PWC ring line plus a TW hygiene
				// flag. In every switch, any access other than left or right throws, so mid access
				// never reaches the later switches.
				if (IsRingleitungPwc() && (m_hygFlagTW != Hyg.NONE))
				{
					switch (m_propDataTW.m_Access)
					{
						case Access.accessLeft:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.LinksStrömungsteilerPwc());
							break;
						case Access.accessRight:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.RechtsStrömungsteilerPwc());
							break;
						default:
							throw new NotImplementedException("Keine thermische Entkopplung mit Kreuzstücken im Strang möglich)");
					}
				}
				else
				{
					switch (m_propDataTW.m_Access)
					{
						case Access.accessLeft:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.LinksStandardPwc());
							break;
						case Access.accessRight:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.RechtsStandardPwc());
							break;
						default:
							throw new NotImplementedException("Keine thermische Entkopplung mit Kreuzstücken im Strang möglich)");
					}
				}

				// The PWH step follows the same pattern, keyed on the hot-water ring line and
				// m_hygFlagTWW.
				if (IsRingleitungPwh() && (m_hygFlagTWW != Hyg.NONE))
				{
					switch (m_propDataTW.m_Access)
					{
						case Access.accessLeft:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.LinksStrömungsteilerPwh());
							break;
						case Access.accessRight:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.RechtsStrömungsteilerPwh());
							break;
						default:
							throw new NotImplementedException("Keine thermische Entkopplung mit Kreuzstücken im Strang möglich)");
					}
				}
				else
				{
					switch (m_propDataTW.m_Access)
					{
						case Access.accessLeft:
							_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.LinksStandardPwh());
							break;
						case Access.accessRight:
							// Right access with FlatConnected adds no PWH step. The FlatConnected
							// circulation step added below is the right-side one whatever the
							// access.
							if (m_propDataTW.m_bCircType != CircType.FlatConnected)
							{
								_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.RechtsStandardPwh());
							}
							break;
						default:
							throw new NotImplementedException("Keine thermische Entkopplung mit Kreuzstücken im Strang möglich)");
					}
				}

				// Each listed type adds exactly one circulation step; any other value, such as
				// None, adds none.
				switch (m_propDataTW.m_bCircType)
				{
					case CircType.StrandConnected:
						_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.StrandConnectedPwhc());
						break;
					case CircType.Inliner:
						_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.InlinerStandardPwhc());
						break;
					case CircType.UseCircTWW:
						_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.StrömungsteilerPwhc());
						break;
					case CircType.UseCircTWW_IL:
						_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.InlinerStrömungsteilerPwhc());
						break;
					case CircType.FlatConnected:
						_anbindungsStrategie.AddAbwicklung(new Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.RechtsFlatConnectedPwhc());
						break;
				}

				_anbindungsStrategie.Assemble();

				return true;
			}

			return base.Assemble();
		}

		#endregion

		#region AnbindungsStrategie-Feld
		/// <summary>
		/// Replaced on every thermally decoupled Assemble call; unset before the first one.
		/// </summary>
		private Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien.StandardAnbindungsStrategie _anbindungsStrategie;

		#endregion
	}
}
