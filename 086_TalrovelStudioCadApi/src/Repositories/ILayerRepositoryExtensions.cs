/*
 * Moves per-layer state (visibility, frozen, locked, color, line type, line weight) between a
 * layer repository and TalrovelLayers XML, and keeps an in-memory snapshot of that state per
 * document file name. Serialize and StoreCurrentLayerState turn each layer into the same string
 * fields. Deserialize and RestoreSavedLayerState match each entry's ID as a wildcard pattern and
 * apply the entry through ApplySettings. A restore only has an effect after a store for the same
 * file name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Media;
using System.Xml.Serialization;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Repositories.Serialization;

namespace Talrovel.Studio.CadApi.Repositories
{
	using Talrovel.Core.CadApi.CadFormat;
	public static class ILayerRepositoryExtensions
	{
		/// <summary>
		/// Marker value in a stored field meaning "leave this property unchanged". It is compared
		/// case-sensitively.
		/// </summary>
		const string Undefined = "undefined";
		/// <summary>
		/// Static, so snapshots are shared by all repositories and keyed only by
		/// ICadDocument.FileName. Two documents with the same file name share one entry.
		/// </summary>
		static readonly Dictionary<string, List<TalrovelLayersTalrovelLayer>> CurrentLayerStateDict = new Dictionary<string, List<TalrovelLayersTalrovelLayer>>();


		public static void Save(this ILayerRepository layerRepository,
								string fileName)
		{
			if (File.Exists(fileName))
				File.Delete(fileName);

			using (FileStream fs = new FileStream(fileName, FileMode.Create))
			{
				layerRepository.Serialize(fs);
			}
		}

		public static void Load(this ILayerRepository layerRepository,
								string fileName)
		{
			// FileMode.Open throws if the file does not exist. There is no existence check before
			// it.
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				layerRepository.Deserialize(fs);
			}
		}

		public static void AllayersToContinuousLinieType(this ILayerRepository layerRepository,
														 bool setToContinuous)
		{
			// True forces every layer to the continuous line type and keeps its color and weight.
			// False takes the line types from the registered logical layers.
			if (setToContinuous)
			{
				foreach (ICadLayer cadLayer in layerRepository)
				{
					cadLayer.Format = new CadFormat(cadLayer.Format.Color, CadLineTypes.Continuous, cadLayer.Format.LineWeight);
				}
			}
			else
			{
				// ToDictionary throws if two registered layers share a CadLayerID. Layers not
				// found in the registry keep their current line type.
				Dictionary<string, CadLineType> layersToLineTypes = LogicalLayers.Instance.RegisteredLayers.ToDictionary(e => e.CadLayerID, e => e.CadLineType);

				foreach (ICadLayer cadLayer in layerRepository)
				{
					CadLineType lineType;
					if (layersToLineTypes.TryGetValue(cadLayer.LayerId, out lineType))
					{
						cadLayer.Format = new CadFormat(cadLayer.Format.Color, lineType, cadLayer.Format.LineWeight);
					}
				}
			}
		}

		public static void Serialize(this ILayerRepository layerRepository,
									 Stream stream)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(TalrovelLayers));
            // A set, so each layer ID is written once even if the repository yields it more than
            // once. Each layer is then fetched again by its ID.
            HashSet<string> tabelle = new HashSet<string>(layerRepository.Select(l => l.LayerId));

			List<TalrovelLayersTalrovelLayer> talrovelLayers = new List<TalrovelLayersTalrovelLayer>();

			foreach (string id in tabelle)
			{
				ICadLayer layer = layerRepository[id];
				CadFormat cadFormat = layer.Format;

				// Color is stored only as its color map index and the line type as its ID. On
				// reading, these go through the integer branch of ApplySettings and
				// CadLineTypes.FromLineTypeName.
				TalrovelLayersTalrovelLayer talrovelLayer = new TalrovelLayersTalrovelLayer
				{
					CadLayerID = id,
					Visible = ConvertBoolToString(layer.IsVisible),
					Frozen = ConvertBoolToString(layer.IsFrozen),
					Locked = ConvertBoolToString(layer.IsLocked),
					CadColor = ConvertColorToString(cadFormat.Color),
					CadLineType = ConvertLineTypeToString(cadFormat.LineType),
					CadLineWeight = ConvertLineWeightToString(cadFormat.LineWeight)
				};

				talrovelLayers.Add(talrovelLayer);
			}

			TalrovelLayers layers = new TalrovelLayers
			{
				TalrovelLayer = talrovelLayers.ToArray()
			};

			xmlSerializer.Serialize(stream, layers);
		}

		public static void Deserialize(this ILayerRepository layerRepository,
									   Stream stream)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(TalrovelLayers));
			TalrovelLayers talrovelLayers = (TalrovelLayers)xmlSerializer.Deserialize(stream);

			if (talrovelLayers.TalrovelLayer == null)
				return;

			foreach (var intermediateLayer in talrovelLayers.TalrovelLayer)
			{
				// Each stored ID is a wildcard pattern. For example, "Rohr*" becomes ^Rohr.*$ and
				// matches both "Rohr" and "Rohr_2", while an ID without * or ? matches only
				// itself.
				string[] matchingIds = GetMatchingLayerIds(layerRepository, new Regex(WildcardToRegex(intermediateLayer.CadLayerID))).ToArray();

				foreach (string matchingLayerId in FilterMatchingPostfixes(layerRepository, intermediateLayer, matchingIds))
				{
					ICadLayer cadLayer = layerRepository[matchingLayerId];
					ApplySettings(layerRepository, cadLayer, intermediateLayer);
				}
			}
		}

		/// <summary>
		/// Drops each matched ID that ends with the entry's MatchingPostfix and whose base layer
		/// (the ID with its last postfix occurrence cut off) exists and is hidden or frozen.
		/// Example: postfix "_T", matches "Rohr_T" and "Gas_T", layer "Rohr" frozen; only "Gas_T"
		/// is returned. A blank postfix returns all matches unchanged.
		/// </summary>
		static IEnumerable<string> FilterMatchingPostfixes(IEnumerable<ICadLayer> cadLayers,
														   TalrovelLayersTalrovelLayer intermediateLayer,
														   string[] matchingLayerIds)
		{
			string matchingPostfix = intermediateLayer.MatchingPostfix;

			List<string> layersIdsToRemove = new List<string>();

			if (!string.IsNullOrWhiteSpace(matchingPostfix))
			{
				foreach (string matchingLayerId in matchingLayerIds)
				{
					if (matchingLayerId.EndsWith(matchingPostfix))
					{
						string matchingLayerIdWithoutPostfix = matchingLayerId.Substring(0, matchingLayerId.LastIndexOf(matchingPostfix, StringComparison.Ordinal));
						// SingleOrDefault throws if more than one layer carries the base ID. If no
						// base layer exists, the postfixed ID stays in the result.
						ICadLayer layer = cadLayers.SingleOrDefault(d => d.LayerId == matchingLayerIdWithoutPostfix);

						if (layer != null)
						{
							if (!layer.IsVisible
								|| layer.IsFrozen)
							{
								layersIdsToRemove.Add(matchingLayerId);
							}
						}
					}
				}
			}

			return matchingLayerIds.Except(layersIdsToRemove);
		}

		/// <summary>
		/// Regex.Escape turns * and ? into \* and \?, so only those two are turned back into regex
		/// wildcards and every other character stays literal. The ^ and $ anchors force a match of
		/// the whole ID.
		/// </summary>
		static string WildcardToRegex(string pattern)
		{
			return "^" + Regex.Escape(pattern)
							   .Replace("\\*", ".*")
							   .Replace("\\?", ".") + "$";
		}

		public static IEnumerable<string> GetMatchingLayerIds(this ILayerRepository layerRepository,
															  Regex regex)
		{
			// The IDs are collected when this is called, but the regex filter runs only when the
			// result is enumerated.
			return new HashSet<string>(layerRepository.Select(l => l.LayerId)).Where(layerId => regex.IsMatch(layerId));
		}



		/// <summary>
		/// Maps "undefined" to null (no change) and the exact lower-case "true" or "false" to a
		/// value. Any other text, including "True", throws ArgumentException, and a null string
		/// throws inside IsUndefined.
		/// </summary>
		static bool? ConvertStringToNullableBool(string s)
		{
			if (!IsUndefined(s))
			{
				if (s.Equals("true", StringComparison.InvariantCulture))
					return true;
				if (s.Equals("false", StringComparison.InvariantCulture))
					return false;
				throw new ArgumentException("Ungültiger Wert für bool: '" + s + "'");
			}

			return null;
		}

		static bool IsUndefined(string s)
		{
			return s.Equals(Undefined, StringComparison.InvariantCulture);
		}

		/// <summary>
		/// A null value skips the setter, which is how "undefined" fields leave a property
		/// unchanged.
		/// </summary>
		static void CallAction(bool? nullableBool, Action<bool> boolAction)
		{
			if (nullableBool.HasValue)
				boolAction(nullableBool.Value);
		}

		static void CallAction(string s, Action<bool> boolAction)
		{
			CallAction(ConvertStringToNullableBool(s), boolAction);
		}

		/// <summary>
		/// Writes one entry's fields onto a layer in this order: visibility, frozen, locked, line
		/// weight, line type, color. Each field is applied only when it holds a usable value, so a
		/// partial entry changes only some properties.
		/// </summary>
		static void ApplySettings(ILayerRepository layerRepository,
								  ICadLayer cadLayer,
								  TalrovelLayersTalrovelLayer intermediateLayer,
								  bool ignoreLineTypes = false)
		{
			CallAction(intermediateLayer.Visible, b => cadLayer.IsVisible = b);

			// Aktiver Layer darf nie eingefroren werden!
			if (layerRepository.ActiveLayer.LayerId != cadLayer.LayerId)
			{
				CallAction(intermediateLayer.Frozen, b => cadLayer.IsFrozen = b);
			}

			CallAction(intermediateLayer.Locked, b => cadLayer.IsLocked = b);

			// Linienstärke
			int lineWeight;
			// Only integer text is applied. The names "ByLayer", "ByBlock" and "DocumentDefault"
			// written by ConvertLineWeightToString do not parse, so those weights are left as they
			// are.
			if (Int32.TryParse(intermediateLayer.CadLineWeight, out lineWeight))
			{
				cadLayer.Format = cadLayer.Format.WithLineWeight(CadLineWeights.FromLineWeightValue(lineWeight));
			}

			// Linientyp

			if (!ignoreLineTypes)
			{
				string lineTypeName = intermediateLayer.CadLineType;
				if (!IsUndefined(lineTypeName))
				{
					cadLayer.Format = cadLayer.Format.WithLineType(CadLineTypes.FromLineTypeName(lineTypeName));
				}
			}

			// Farbe
			string hexSystemColorOrColorMapIndex = intermediateLayer.CadColor;
			// Color text is either "#" plus hex digits (a system color) or a decimal color map
			// index. Text that fits neither leaves the color unchanged.
			if (!IsUndefined(hexSystemColorOrColorMapIndex))
			{
				Color? color = HexToColor(hexSystemColorOrColorMapIndex);
				if (color != null)
				{
					cadLayer.Format = cadLayer.Format.WithColor(CadColors.FromSystemColor(color.Value));
				}
				else
				{
					int colorMapIndex;
					if (Int32.TryParse(hexSystemColorOrColorMapIndex, NumberStyles.Number, CultureInfo.InvariantCulture, out colorMapIndex))
					{
						cadLayer.Format = cadLayer.Format.WithColor(CadColors.FromColorMapIndex(colorMapIndex));
					}
				}
			}
		}

		static Color? HexToColor(string hexColor)
		{
			if (hexColor[0] != '#')
				return null;

			long hexValue;
			// If parsing fails, null is returned. Example: "#FF102030" gives A=255, R=16, G=32,
			// B=48.
			if (!Int64.TryParse(hexColor.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hexValue))
				return null;

			// The value is read as up to eight hex digits in AARRGGBB order. With only six digits,
			// such as "#102030", the alpha byte is 0, which gives a fully transparent color.
			byte a = (byte)((hexValue & 0xFF000000) >> 24);
			byte r = (byte)((hexValue & 0x00FF0000) >> 16);
			byte g = (byte)((hexValue & 0x0000FF00) >> 8);
			byte b = (byte)((hexValue & 0x000000FF));

			return Color.FromArgb(a, r, g, b);
		}

		static string ConvertColorToString(CadColor color)
		{
			return color.ColorMapIndex.ToString();
		}

		static string ConvertLineTypeToString(CadLineType lineType)
		{
			return lineType.linetypeID;
		}

		static string ConvertLineWeightToString(CadLineWeight value)
		{
			// The three special weights are written by name and all others as their numeric Value.
			if (value == CadLineWeights.DOCUMENTDEFAULT) return "DocumentDefault";
			if (value == CadLineWeights.ByBlock) return "ByBlock";
			if (value == CadLineWeights.ByLayer) return "ByLayer";

			return value.Value.ToString();
		}

		static string ConvertBoolToString(bool b)
		{
			return b ? "true" : "false";
		}

		#region Laden und wieder herstellen

		/// <summary>
		/// Snapshots every layer, in the same string form as Serialize, into the dictionary entry
		/// for the document's file name. The entry is created on first use.
		/// </summary>
		public static void StoreCurrentLayerState(this ILayerRepository layerRepository,
												  ICadDocument cadDocument)
		{
            HashSet<string> tabelle = new HashSet<string>(layerRepository.Select(l => l.LayerId));

			List<TalrovelLayersTalrovelLayer> talrovelLayers;
			if (!CurrentLayerStateDict.TryGetValue(cadDocument.FileName, out talrovelLayers))
			{
				talrovelLayers = new List<TalrovelLayersTalrovelLayer>();
				CurrentLayerStateDict.Add(cadDocument.FileName, talrovelLayers);
			}

			// The existing list is cleared and refilled in place, so an earlier snapshot for the
			// same file name is replaced, not merged.
			talrovelLayers.Clear();

			foreach (string id in tabelle)
			{
				ICadLayer layer = layerRepository[id];
				CadFormat cadFormat = layer.Format;

				TalrovelLayersTalrovelLayer talrovelLayer = new TalrovelLayersTalrovelLayer
				{
					CadLayerID = id,
					Visible = ConvertBoolToString(layer.IsVisible),
					Frozen = ConvertBoolToString(layer.IsFrozen),
					Locked = ConvertBoolToString(layer.IsLocked),
					CadColor = ConvertColorToString(cadFormat.Color),
					CadLineType = ConvertLineTypeToString(cadFormat.LineType),
					CadLineWeight = ConvertLineWeightToString(cadFormat.LineWeight)
				};

				talrovelLayers.Add(talrovelLayer);
			}
		}

		public static void RemoveSavedLayerState(this ILayerRepository layerRepository,
												 ICadDocument cadDocument)
		{
			if (CurrentLayerStateDict.ContainsKey(cadDocument.FileName))
				CurrentLayerStateDict.Remove(cadDocument.FileName);
		}

		public static void RestoreSavedLayerState(this ILayerRepository layerRepository,
												  ICadDocument cadDocument,
												  bool ignoreLineTypes = false)
		{
			List<TalrovelLayersTalrovelLayer> talrovelLayers;
			// Without a stored snapshot for this file name, restoring does nothing.
			if (!CurrentLayerStateDict.TryGetValue(cadDocument.FileName, out talrovelLayers))
				return;

			foreach (var intermediateLayer in talrovelLayers)
			{
				// Stored IDs pass through the same wildcard matching, so an ID containing * or ?
				// would also match other layers. Unlike Deserialize, no postfix filtering is done
				// here.
				foreach (string id in layerRepository.GetMatchingLayerIds(new Regex(WildcardToRegex(intermediateLayer.CadLayerID))))
				{
					ApplySettings(layerRepository, layerRepository[id], intermediateLayer, ignoreLineTypes);
				}
			}
		}
		#endregion
	}
}
