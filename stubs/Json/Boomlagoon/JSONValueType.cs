// Stand-in for Boomlagoon.JSON.JSONValueType (Boomlagoon JSON, the project's modified copy): the kind of a JSON value.
namespace Boomlagoon.JSON
{
	public enum JSONValueType
	{
		String,
		Number,
		Object,
		Array,
		Boolean,
		Null
	}
}
