/*
 * An item kind, colour and count, converted to and from JSON with Boomlagoon.
 */
using System;
using Boomlagoon.JSON;

[Serializable]
public class ItemCount
{
	public ItemKind itemKind = ItemKind.None;
	public ColorKind color = ColorKind.None;
	public int count;

	public ItemCount()
	{
	}

	public static ItemCount DeserializeJson(JsonObject source)
	{
		// A null source gives null, so callers must check the result.
		if (source == null)
		{
			return null;
		}

		var result = new ItemCount();
		result.itemKind = Utils.ParseEnum(source.GetString("itemKind"), ItemKind.None);
		result.color = Utils.ParseEnum(source.GetString("color"), ColorKind.None);
		result.count = (int)source.GetLong("count");
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("itemKind", Utils.EncodeNonAsciiCharacters(itemKind.ToString()));
		json.Add("color", Utils.EncodeNonAsciiCharacters(color.ToString()));
		// A zero count is left out of the JSON, while kind and colour are always written.
		if (count != 0)
		{
			json.Add("count", count);
		}
		return json;
	}
}
