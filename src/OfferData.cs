/*
 * Holds a purchase offer, with a chance value, origin and target product kinds, a reward list and
 * an image URL, and converts it to and from JSON. Deserialize parses a string and passes the
 * object to DeserializeJson, which reads each field with fallbacks; Serialize and SerializeJson
 * write the reverse form and add a type tag. Product kinds travel as enum names run through the
 * non-ASCII encoding helpers in both directions.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boomlagoon.JSON;

public class OfferData
{
    public int chance;
    public PurchaseKind originProductId;
    public PurchaseKind targetProductId;

    public List<Reward> rewards;
    public string imageUrl;

    /// <summary>
    /// Image is neither read nor written by the JSON methods.
    /// </summary>
    internal Texture2D Image { get; set; }

    public OfferData()
    {
    }

    public static OfferData Deserialize(string s)
    {
        return OfferData.DeserializeJson(global::Boomlagoon.JSON.JsonObject.Parse(s));
    }

    public static OfferData DeserializeJson(JsonObject source)
    {
        // A null object yields a null offer rather than an empty one.
        if (source == null)
        {
            return null;
        }
        OfferData offerData = new OfferData();
        offerData.chance = (int)source.GetLong("chance");
        offerData.originProductId = PurchaseKind.None;
        // An empty name leaves None; a name Enum.Parse rejects is logged and also leaves None, so
        // the remaining fields are still read.
        try
        {
            string originId = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("originProductId"));
            if (originId != string.Empty)
            {
                offerData.originProductId = (PurchaseKind)Enum.Parse(typeof(PurchaseKind), originId);
            }
        }
        catch (Exception exception)
        {
            Debug.LogError("Enum parse error " + exception);
        }
        offerData.targetProductId = PurchaseKind.None;
        try
        {
            string targetId = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("targetProductId"));
            if (targetId != string.Empty)
            {
                offerData.targetProductId = (PurchaseKind)Enum.Parse(typeof(PurchaseKind), targetId);
            }
        }
        catch (Exception exception)
        {
            Debug.LogError("Enum parse error " + exception);
        }
        JSONArray array = source.GetArray("rewards");
        // Without a rewards array the list stays null rather than empty, and SerializeJson then
        // leaves the key out.
        if (array != null)
        {
            offerData.rewards = new List<Reward>();
            IEnumerator enumerator = array.GetEnumerator();
            while (enumerator.MoveNext())
            {
                JSONValue value = (JSONValue)enumerator.Current;
                offerData.rewards.Add(Reward.DeserializeJson(value.Obj));
            }
        }
        offerData.imageUrl = source.GetString("imageUrl");

        return offerData;
    }

    public string Serialize()
    {
		return this.SerializeJson ().ToString ();
	}

	public JsonObject SerializeJson()
    {
        JsonObject jsonObject = new JsonObject();
        jsonObject.Add("_t", "OfferData");
        // A chance of 0 is not written, so the key appears only for nonzero values.
        if (this.chance != 0)
        {
            jsonObject.Add("chance", this.chance);
        }
        // Product kinds are always written as enum names, None included, so Enum.Parse in
        // DeserializeJson can read them back.
        jsonObject.Add("originProductId", Utils.EncodeNonAsciiCharacters(this.originProductId.ToString()));
        jsonObject.Add("targetProductId", Utils.EncodeNonAsciiCharacters(this.targetProductId.ToString()));
        if (this.rewards != null)
        {
            JSONArray rewardsArray = new JSONArray();
            using (List<Reward>.Enumerator enumerator = this.rewards.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Reward current = enumerator.Current;
                    // Null entries become JSON nulls, so the array keeps its length and order.
                    if (current != null)
                    {
                        rewardsArray.Add(current.SerializeJson());
                    }
                    else
                    {
						rewardsArray.Add(new JSONValue((JsonObject)null));
                    }
                }
            }
            jsonObject.Add("rewards", rewardsArray);
        }
        if (this.imageUrl != null)
            jsonObject.Add("imageUrl", this.imageUrl);
        return jsonObject;
    }
}
