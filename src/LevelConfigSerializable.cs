/*
 * Defines the level-configuration data model and its hand-written JSON mapping: board rows of
 * cells, per-cell settings with optional teleports, boosters, candy weights, edge gates,
 * checkpoints, win targets, and scripted test moves with expected cell results. Every class has
 * the same four entry points: Deserialize(string) parses text and hands the JsonObject to
 * DeserializeJson, and Serialize() turns SerializeJson() into text. Nested objects and lists call
 * the child type's own SerializeJson/DeserializeJson, so a Row's JSON holds CellConfig objects,
 * which may hold a TeleportConfig. Enums are stored by name through Utils.EncodeNonAsciiCharacters
 * and read back through the matching decode plus Enum.Parse. Zero, false and null values are
 * mostly left out when writing.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

/// <summary>
/// One board row: an ordered list of cell settings, one per column.
/// </summary>
[Serializable]
public class Row
{
	public List<CellConfig> cells;

	public Row()
	{
	}

	/// <summary>
	/// Builds maxColumnCount cells from LevelConfigBoard.GetDefaultCell(); when item has a value it
	/// is written into each cell's startItem. For example, maxColumnCount 3 with ItemKind.Chocolate
	/// yields three default cells that all start with chocolate. A count of zero or less leaves an
	/// empty list.
	/// </summary>
	public Row(int rowNumber, int maxColumnCount, ItemKind? item = null)
	{
		cells = new List<CellConfig>();
		for (var columnNumber = 0; columnNumber < maxColumnCount; columnNumber++)
		{
			var cell = LevelConfigBoard.GetDefaultCell();
			if (item == null)
			{
				cells.Add(cell);
			}
			else
			{
				cell.startItem = item.Value;
				cells.Add(cell);
			}
		}
	}

	/// <summary>
	/// Parses the text first, then maps the resulting object; a null JsonObject makes the result
	/// null.
	/// </summary>
	public static Row Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static Row DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		// The parameterless constructor leaves cells null, so a source without a "cells" array
		// yields a Row whose cells is null, not an empty list.
		var result = new Row();
		var cellsArray = source.GetArray("cells");
		if (cellsArray != null)
		{
			result.cells = new List<CellConfig>();
			foreach (var arrayValue in cellsArray)
			{
				// Each element's Obj goes to CellConfig.DeserializeJson, which returns null for a
				// null object, so a null written by SerializeJson comes back as a null slot at the
				// same index.
				var cellItem = CellConfig.DeserializeJson(arrayValue.Obj);
				result.cells.Add(cellItem);
			}
		}
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	/// <summary>
	/// The "cells" key is written only when the list exists; null entries become explicit JSON
	/// nulls so column positions are kept.
	/// </summary>
	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (cells != null)
		{
			var cellsArray = new JSONArray();
			foreach (var value in cells)
			{
				if (value != null)
				{
					cellsArray.Add(value.SerializeJson());
				}
				else
				{
					cellsArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("cells", cellsArray);
		}
		return json;

	}
}

/// <summary>
/// A booster kind paired with a count.
/// </summary>
[Serializable]
public class BoosterCount
{
	public SpellKind spellKind;
	public int count;

	public BoosterCount()
	{
	}

	public static BoosterCount Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static BoosterCount DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new BoosterCount();
		// The default is set before the try block so that a missing, empty or unparsable name
		// leaves SpellKind.None in place; parse failures are logged and do not stop the rest of
		// the object from loading.
		result.spellKind = SpellKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("spellKind"));
			if(sourceString != string.Empty)
			{
				// This Enum.Parse overload is case-sensitive, and it also accepts a numeric
				// string, which gives that number as the enum value even if no member is defined
				// for it.
				result.spellKind = (SpellKind)Enum.Parse(typeof(SpellKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		// The long from the JSON is cast to int; in an unchecked context a value above int range
		// keeps only its low 32 bits, so 4294967297 becomes 1.
		result.count = (int)source.GetLong("count");
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		// The enum name is always written, even for None, while count is written only when
		// non-zero.
		json.Add("spellKind", Utils.EncodeNonAsciiCharacters(spellKind.ToString()));
		if (count != 0)
		{
			json.Add("count", count);
		}
		return json;

	}
}

/// <summary>
/// Settings of a single board cell. The initializers give the values of a cell created in code, but
/// DeserializeJson overwrites every field from the source.
/// </summary>
[Serializable]
public class CellConfig
{
	public bool isAvalable;
	/// <summary>
	/// Starts as true in code, yet SerializeJson writes it only when true and DeserializeJson
	/// always reads it with GetBoolean, so a false value is stored by leaving the key out.
	/// </summary>
	public bool isPassable = true;
	public ItemKind startItem = ItemKind.None;
	public ColorKind startColor = ColorKind.None;
	public CellKind cellKind = CellKind.Normal;
	public bool cage = false;
	public bool collector = false;
	public TeleportConfig teleport;
	public SpellKind bonusBooster = SpellKind.None;
	public GravityDirection gravity = GravityDirection.Down;
	public GeneratorState generator = GeneratorState.Default;
	public int lives = 0;
	public bool wall;
	public bool wallHorizontal;
	public bool changeling;
	public int checkpoint;

	public const int ColorOffset = 1;

	public CellConfig()
	{
	}

	public static CellConfig Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static CellConfig DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new CellConfig();
		// Booleans and integers are read unconditionally; they are omitted on write when false or
		// zero, so a round trip depends on an absent key reading as false or zero.
		result.isAvalable = source.GetBoolean("isAvalable");
		result.isPassable = source.GetBoolean("isPassable");
		result.startItem = ItemKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("startItem"));
			if(sourceString != string.Empty)
			{
				result.startItem = (ItemKind)Enum.Parse(typeof(ItemKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.startColor = ColorKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("startColor"));
			if(sourceString != string.Empty)
			{
				result.startColor = (ColorKind)Enum.Parse(typeof(ColorKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.cellKind = CellKind.Normal;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("cellKind"));
			if(sourceString != string.Empty)
			{
				result.cellKind = (CellKind)Enum.Parse(typeof(CellKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.cage = source.GetBoolean("cage");
		result.collector = source.GetBoolean("collector");
		// A missing or null "teleport" object leaves teleport null, which TeleportEnabled treats
		// as no teleport.
		var teleportObject = source.GetObject("teleport");
		if (teleportObject != null)
		{
			result.teleport = TeleportConfig.DeserializeJson(teleportObject);
		}
		result.bonusBooster = SpellKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("bonusBooster"));
			if(sourceString != string.Empty)
			{
				result.bonusBooster = (SpellKind)Enum.Parse(typeof(SpellKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.gravity = GravityDirection.Down;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("gravity"));
			if(sourceString != string.Empty)
			{
				result.gravity = (GravityDirection)Enum.Parse(typeof(GravityDirection), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.generator = GeneratorState.Default;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("generator"));
			if(sourceString != string.Empty)
			{
				result.generator = (GeneratorState)Enum.Parse(typeof(GeneratorState), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.lives = (int)source.GetLong("lives");
		result.wall = source.GetBoolean("wall");
		result.wallHorizontal = source.GetBoolean("wallHorizontal");
		result.changeling = source.GetBoolean("changeling");
		result.checkpoint = (int)source.GetLong("checkpoint");
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (isAvalable)
		{
			json.Add("isAvalable", isAvalable);
		}
		if (isPassable)
		{
			json.Add("isPassable", isPassable);
		}
		// Enum fields are always written by name, including None and Normal defaults, so they
		// never depend on how a missing key reads.
		json.Add("startItem", Utils.EncodeNonAsciiCharacters(startItem.ToString()));
		json.Add("startColor", Utils.EncodeNonAsciiCharacters(startColor.ToString()));
		json.Add("cellKind", Utils.EncodeNonAsciiCharacters(cellKind.ToString()));
		if (cage)
		{
			json.Add("cage", cage);
		}
		if (collector)
		{
			json.Add("collector", collector);
		}
		if (teleport != null)
		{
			json.Add("teleport", teleport.SerializeJson());
		}
		json.Add("bonusBooster", Utils.EncodeNonAsciiCharacters(bonusBooster.ToString()));
		json.Add("gravity", Utils.EncodeNonAsciiCharacters(gravity.ToString()));
		json.Add("generator", Utils.EncodeNonAsciiCharacters(generator.ToString()));
		if (lives != 0)
		{
			json.Add("lives", lives);
		}
		if (wall)
		{
			json.Add("wall", wall);
		}
		if (wallHorizontal)
		{
			json.Add("wallHorizontal", wallHorizontal);
		}
		if (changeling)
		{
			json.Add("changeling", changeling);
		}
		if (checkpoint != 0)
		{
			json.Add("checkpoint", checkpoint);
		}
		return json;
	}

	/// <summary>
	/// Resets item, color, cell kind, cage, collector, teleport, booster, gravity, generator and
	/// walls to their plain values. isAvalable, isPassable, lives and checkpoint are left
	/// unchanged.
	/// </summary>
	public void Clear()
	{
		cage = false;
		collector = false;
		teleport = null;
		cellKind = CellKind.Normal;

		startItem = ItemKind.None;
		startColor = ColorKind.None;

		if (teleport != null)
		{
			teleport.Disable();
		}
		bonusBooster = SpellKind.None;
		gravity = GravityDirection.Down;
		generator = GeneratorState.Default;
		wall = false;
		wallHorizontal = false;
		changeling = false;
	}

	/// <summary>
	/// Clear runs first, then the cell is made available with startItem set to ItemKind.Normal
	/// instead of the None that Clear leaves.
	/// </summary>
	public void SetDefault()
	{
		Clear();

		isAvalable = true;
		cellKind = CellKind.Normal;
		startItem = ItemKind.Normal;
		startColor = ColorKind.None;
	}

	/// <summary>
	/// True only when a teleport exists and its enabled flag is set.
	/// </summary>
	public bool TeleportEnabled()
	{
		return teleport != null && teleport.Enabled();
	}

	/// <summary>
	/// Returns false for every cell.
	/// </summary>
	public bool IsCellOverCandy()
	{
		return false;
	}

	/// <summary>
	/// True only for the MovingJelly cell kind.
	/// </summary>
	public bool IsJellyOverCandy()
	{
		return cellKind == CellKind.MovingJelly;
	}

	/// <summary>
	/// True when the cell kind is one of the four jelly levels and the starting item is chocolate,
	/// a chocolate generator, any of the four creme levels, or cake; for example Jelly2 under
	/// Creme3 gives true, Jelly2 under a Normal item gives false.
	/// </summary>
	public bool IsJellyInvisible()
	{
		return
			(cellKind == CellKind.Jelly1 ||
			 cellKind == CellKind.Jelly2 ||
			 cellKind == CellKind.Jelly3 ||
			 cellKind == CellKind.Jelly4) &&
			(startItem == ItemKind.Chocolate ||
			 startItem == ItemKind.ChocolateGenerator ||
			 startItem == ItemKind.Creme1 ||
			 startItem == ItemKind.Creme2 ||
			 startItem == ItemKind.Creme3 ||
			 startItem == ItemKind.Creme4 ||
			 startItem == ItemKind.Cake);
	}
}

/// <summary>
/// A teleport link: a target column and row plus an on/off flag.
/// </summary>
[Serializable]
public class TeleportConfig
{
	public int column;
	public int row;
	public bool enabled;

	public TeleportConfig()
	{
	}

	public static TeleportConfig Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static TeleportConfig DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		return new TeleportConfig
		{
			column = (int)source.GetLong("column"),
			row = (int)source.GetLong("row"),
			enabled = source.GetBoolean("enabled")
		};
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	/// <summary>
	/// Each field is written only when non-zero or true, so a disabled teleport at column 0, row 0
	/// serializes as an empty object.
	/// </summary>
	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (column != 0)
		{
			json.Add("column", column);
		}
		if (row != 0)
		{
			json.Add("row", row);
		}
		if (enabled)
		{
			json.Add("enabled", enabled);
		}
		return json;
	}

	public void Disable()
	{
		enabled = false;
	}

	public bool Enabled()
	{
		return enabled;
	}

	/// <summary>
	/// Sets the flag on; only the exact pair (-1, -1) is replaced by (0, 0), while a pair such as
	/// (-1, 4) is kept.
	/// </summary>
	public void Enable()
	{
		enabled = true;
		if (column == -1 && row == -1)
		{
			column = 0;
			row = 0;
		}
	}
}

/// <summary>
/// One candy kind and color with an integer weight.
/// </summary>
[Serializable]
public class CandyWeight
{
	public ItemKind candy;
	public ColorKind color;
	public int weight;

	public CandyWeight()
	{
	}

	public static CandyWeight Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static CandyWeight DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}
		var result = new CandyWeight();
		result.candy = ItemKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("candy"));
			if(sourceString != string.Empty)
			{
				result.candy = (ItemKind)Enum.Parse(typeof(ItemKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.color = ColorKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("color"));
			if(sourceString != string.Empty)
			{
				result.color = (ColorKind)Enum.Parse(typeof(ColorKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.weight = (int)source.GetLong("weight");
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("candy", Utils.EncodeNonAsciiCharacters(candy.ToString()));
		json.Add("color", Utils.EncodeNonAsciiCharacters(color.ToString()));
		if (weight != 0)
		{
			json.Add("weight", weight);
		}
		return json;
	}
}

/// <summary>
/// A gate on one edge of the board: side picks the edge, coord is the position along that edge, and
/// section is carried through serialization only.
/// </summary>
[Serializable]
public class Gate
{
	public int coord;
	public int section;
	public GateSide side;

	public Gate()
	{
	}

	public static Gate Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static Gate DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new Gate();
		result.coord = (int)source.GetLong("coord");
		result.section = (int)source.GetLong("section");
		// Up is the fallback when the side name is missing or cannot be parsed.
		result.side = GateSide.Up;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("side"));
			if(sourceString != string.Empty)
			{
				result.side = (GateSide)Enum.Parse(typeof(GateSide), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (coord != 0)
		{
			json.Add("coord", coord);
		}
		if (section != 0)
		{
			json.Add("section", section);
		}
		json.Add("side", Utils.EncodeNonAsciiCharacters(side.ToString()));
		return json;
	}

	/// <summary>
	/// Checks whether (x, y) is the cell one step beyond the board where this gate sits, using an
	/// outside offset of 1 on both axes. With coord 3, Up matches (3, -1) and Left matches (-1, 3).
	/// </summary>
	public bool FitCoords(int width, int height, int x, int y)
	{
		int cellX, cellY;
		GetShiftedCoords(width, height, 1, 1, out cellX, out cellY);
		return x == cellX && y == cellY;
	}

	/// <summary>
	/// Up and Left place the point beforeY or beforeX cells before index 0; Right and Down place it
	/// at width or height, one past the last index. For a width-8, height-9 board with coord 2: Up
	/// gives (2, -beforeY), Right (8, 2), Down (2, 9), Left (-beforeX, 2).
	/// </summary>
	public void GetShiftedCoords(int width, int height, int beforeX, int beforeY, out int x1, out int y1)
	{
		switch (side)
		{
			case GateSide.Up:
				x1 = coord;
				y1 = -beforeY;
				break;

			case GateSide.Right:
				x1 = width;
				y1 = coord;
				break;

			case GateSide.Down:
				x1 = coord;
				y1 = height;
				break;

			case GateSide.Left:
				x1 = -beforeX;
				y1 = coord;
				break;

			// A side value outside the four named ones throws instead of returning coordinates.
			default:
				throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Up and Down share the unrotated orientation, Right turns 90 degrees about the z axis and
	/// Left turns -90; any other side value also returns identity rather than throwing as
	/// GetShiftedCoords does.
	/// </summary>
	public UnityEngine.Quaternion GetRotation()
	{
		switch (side)
		{
			case GateSide.Up:
				return UnityEngine.Quaternion.identity;
			case GateSide.Right:
				return UnityEngine.Quaternion.Euler(0, 0, 90);
			case GateSide.Down:
				return UnityEngine.Quaternion.identity;
			case GateSide.Left:
				return UnityEngine.Quaternion.Euler(0, 0, -90);
		}

		return UnityEngine.Quaternion.identity;
	}
}

/// <summary>
/// Holds a single move count, written only when non-zero.
/// </summary>
[Serializable]
public class Checkpoint
{
	public int setMoves;

	public Checkpoint()
	{
	}

	public static Checkpoint Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static Checkpoint DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		return new Checkpoint
		{
			setMoves = (int)source.GetLong("setMoves")
		};
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (setMoves != 0)
		{
			json.Add("setMoves", setMoves);
		}
		return json;
	}
}

/// <summary>
/// Scripted test data: required score, a sequence of moves, expected rows of cell results, and a
/// time limit.
/// </summary>
[Serializable]
public class Test
{
	public int needScores;
	public List<TestMove> moves = new List<TestMove>();
	public List<TestRow> rows = new List<TestRow>();
	/// <summary>
	/// The 30 here holds only for objects built in code; DeserializeJson always replaces it with
	/// the value read, and SerializeJson omits it when it is zero.
	/// </summary>
	public int timeLimit = 30;

	public Test()
	{
	}

	public static Test Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static Test DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new Test();
		result.needScores = (int)source.GetLong("needScores");
		// When "moves" or "rows" is absent, the empty lists from the initializers remain, so these
		// lists come back non-null after a load.
		var movesArray = source.GetArray("moves");
		if (movesArray != null)
		{
			result.moves = new List<TestMove>();
			foreach (var arrayValue in movesArray)
			{
				var movesItem = TestMove.DeserializeJson(arrayValue.Obj);
				result.moves.Add(movesItem);
			}
		}
		var rowsArray = source.GetArray("rows");
		if (rowsArray != null)
		{
			result.rows = new List<TestRow>();
			foreach (var arrayValue in rowsArray)
			{
				var rowsItem = TestRow.DeserializeJson(arrayValue.Obj);
				result.rows.Add(rowsItem);
			}
		}
		result.timeLimit = (int)source.GetLong("timeLimit");
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (needScores != 0)
		{
			json.Add("needScores", needScores);
		}
		if (moves != null)
		{
			var movesArray = new JSONArray();
			foreach (var value in moves)
			{
				if (value != null)
				{
					movesArray.Add(value.SerializeJson());
				}
				else
				{
					movesArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("moves", movesArray);
		}
		if (rows != null)
		{
			var rowsArray = new JSONArray();
			foreach (var value in rows)
			{
				if (value != null)
				{
					rowsArray.Add(value.SerializeJson());
				}
				else
				{
					rowsArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("rows", rowsArray);
		}
		if (timeLimit != 0)
		{
			json.Add("timeLimit", timeLimit);
		}
		return json;
	}

	/// <summary>
	/// A test counts as present when it has at least one move; expected rows and the score are not
	/// considered.
	/// </summary>
	public bool Exists()
	{
		return moves.Count > 0;
	}
}

/// <summary>
/// One scripted move given as two coordinates, followed by a delay.
/// </summary>
[Serializable]
public class TestMove
{
	public Coords combo1;
	public Coords combo2;
	public float waitAfter;

	public TestMove()
	{
	}

	public static TestMove Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static TestMove DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new TestMove();
		var combo1Object = source.GetObject("combo1");
		if (combo1Object != null)
		{
			result.combo1 = Coords.DeserializeJson(combo1Object);
		}
		var combo2Object = source.GetObject("combo2");
		if (combo2Object != null)
		{
			result.combo2 = Coords.DeserializeJson(combo2Object);
		}
		// GetNumber returns a double that is narrowed to float; a NaN result leaves waitAfter at
		// 0.
		var waitAfterValue = (float)source.GetNumber("waitAfter");
		if (!Single.IsNaN(waitAfterValue))
		{
			result.waitAfter = waitAfterValue;
		}
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (combo1 != null)
		{
			json.Add("combo1", combo1.SerializeJson());
		}
		if (combo2 != null)
		{
			json.Add("combo2", combo2.SerializeJson());
		}
		// waitAfter is written only when non-zero, and combo1 or combo2 only when set.
		if (waitAfter != 0)
		{
			json.Add("waitAfter", waitAfter);
		}
		return json;
	}
}

/// <summary>
/// One row of expected test cell results.
/// </summary>
[Serializable]
public class TestRow
{
	public List<TestCell> cells = new List<TestCell>();

	public TestRow()
	{
	}

	/// <summary>
	/// Fills the row with maxColumnCount new TestCell objects using their field defaults.
	/// </summary>
	public TestRow(int rowNumber, int maxColumnCount)
	{
		cells = new List<TestCell>();
		for (var columnNumber = 0; columnNumber < maxColumnCount; columnNumber++)
		{
			cells.Add(new TestCell());
		}
	}

	public static TestRow Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static TestRow DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		// Unlike Row, the initializer already gives an empty list, so a source without "cells"
		// yields an empty row rather than a null list.
		var result = new TestRow();
		var cellsArray = source.GetArray("cells");
		if (cellsArray != null)
		{
			result.cells = new List<TestCell>();
			foreach (var arrayValue in cellsArray)
			{
				var cellItem = TestCell.DeserializeJson(arrayValue.Obj);
				result.cells.Add(cellItem);
			}
		}
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (cells != null)
		{
			var cellsArray = new JSONArray();
			foreach (var value in cells)
			{
				if (value != null)
				{
					cellsArray.Add(value.SerializeJson());
				}
				else
				{
					cellsArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("cells", cellsArray);
		}
		return json;
	}
}

/// <summary>
/// Integer x and y coordinates; each is written only when non-zero, so (0, 0) serializes as an
/// empty object.
/// </summary>
[Serializable]
public class Coords
{
	public int x;
	public int y;

	public Coords()
	{
	}

	public static Coords Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static Coords DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		return new Coords
		{
			x = (int)source.GetLong("x"),
			y = (int)source.GetLong("y")
		};
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		if (x != 0)
		{
			json.Add("x", x);
		}
		if (y != 0)
		{
			json.Add("y", y);
		}
		return json;
	}

	/// <summary>
	/// For x 2 and y 5 this returns "X: 2, Y: 5".
	/// </summary>
	public override string ToString()
	{
		return string.Format("X: {0}, Y: {1}", x, y);
	}
}

/// <summary>
/// Expected state of one cell after a test: result kind, item, lives, cell kind and a boolean flag.
/// </summary>
[Serializable]
public class TestCell
{
	public TestCellResult result = TestCellResult.None;
	public ItemKind itemKind = ItemKind.None;
	public int lives = 0;
	public CellKind cellKind = CellKind.Normal;
	public bool boolean;

	public TestCell()
	{
	}

	public static TestCell Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static TestCell DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new TestCell();
		// Each enum is reset to its default and parsed in its own try block, so one bad name does
		// not affect the others.
		result.result = TestCellResult.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("result"));
			if(sourceString != string.Empty)
			{
				result.result = (TestCellResult)Enum.Parse(typeof(TestCellResult), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.itemKind = ItemKind.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("itemKind"));
			if(sourceString != string.Empty)
			{
				result.itemKind = (ItemKind)Enum.Parse(typeof(ItemKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.lives = (int)source.GetLong("lives");
		result.cellKind = CellKind.Normal;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("cellKind"));
			if(sourceString != string.Empty)
			{
				result.cellKind = (CellKind)Enum.Parse(typeof(CellKind), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		result.boolean = source.GetBoolean("boolean");
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("result", Utils.EncodeNonAsciiCharacters(result.ToString()));
		json.Add("itemKind", Utils.EncodeNonAsciiCharacters(itemKind.ToString()));
		if (lives != 0)
		{
			json.Add("lives", lives);
		}
		json.Add("cellKind", Utils.EncodeNonAsciiCharacters(cellKind.ToString()));
		if (boolean)
		{
			json.Add("boolean", boolean);
		}
		return json;
	}
}

/// <summary>
/// The level's win condition with its list of target item counts.
/// </summary>
[Serializable]
public class WinTarget
{
	public WinCondition WinCondition = WinCondition.None;
	public List<ItemCount> TargetCandies = new List<ItemCount>();

	public WinTarget()
	{
	}

	public static WinTarget Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static WinTarget DeserializeJson(JsonObject source)
	{
		if (source == null)
		{
			return null;
		}

		var result = new WinTarget();
		// global:: refers to the enum type explicitly, since the field declared in this class has
		// the same name.
		result.WinCondition = global::WinCondition.None;
		try
		{
			var sourceString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("WinCondition"));
			if(sourceString != string.Empty)
			{
				result.WinCondition = (WinCondition)Enum.Parse(typeof(WinCondition), sourceString);
			}
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("Enum parse error " + ex);
		}
		// A missing "TargetCandies" array keeps the initialized empty list; each present element
		// is read by ItemCount.DeserializeJson, and null elements stay as null entries.
		var TargetCandiesArray = source.GetArray("TargetCandies");
		if (TargetCandiesArray != null)
		{
			result.TargetCandies = new List<ItemCount>();
			foreach (var arrayValue in TargetCandiesArray)
			{
				var TargetCandiesItem = ItemCount.DeserializeJson(arrayValue.Obj);
				result.TargetCandies.Add(TargetCandiesItem);
			}
		}
		return result;
	}

	public string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("WinCondition", Utils.EncodeNonAsciiCharacters(WinCondition.ToString()));
		if (TargetCandies != null)
		{
			var TargetCandiesArray = new JSONArray();
			foreach (var value in TargetCandies)
			{
				if (value != null)
				{
					TargetCandiesArray.Add(value.SerializeJson());
				}
				else
				{
					TargetCandiesArray.Add(new JSONValue((JsonObject)null));
				}
			}
			json.Add("TargetCandies", TargetCandiesArray);
		}
		return json;
	}
}
