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
		if (source == null)
		{
			return null;
		}

		var result = new ItemCount();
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
		result.count = (int)source.GetLong("count");
		return result;
	}

	public JsonObject SerializeJson()
	{
		var json = new JsonObject();
		json.Add("itemKind", Utils.EncodeNonAsciiCharacters(itemKind.ToString()));
		json.Add("color", Utils.EncodeNonAsciiCharacters(color.ToString()));
		if (count != 0)
		{
			json.Add("count", count);
		}
		return json;
	}
}
