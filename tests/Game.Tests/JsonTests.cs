/*
 * Tests the Leguar.TotalJSON types: parsing of objects, arrays, strings and numbers, the
 * exceptions raised on bad text or misuse, building and changing values, compact and indented
 * writing, read-only freezing, and conversion to and from plain C# objects.
 */
using System.Collections.Generic;
using Leguar.TotalJSON;
using Xunit;

public class JsonTests
{
	/// <summary>
	/// Plain field classes for the conversion test; the written JSON keeps their declaration order.
	/// </summary>
	public class Prize
	{
		public string name;
		public int count;
	}

	public class Round
	{
		public string id;
		public float price;
		public List<int> balls;
		public Prize prize;
	}

	[Fact]
	public void ParsesObjectsArraysStringsAndNumbers()
	{
		JSON json = JSON.Parse(" {\"id\": \"r\\\"1\\n\\u0041\\/\", \"price\": -2.5e1, \"balls\": [3, 7, {\"x\": 0}], \"empty\": {}}");

		Assert.Equal("r\"1\nA/", json.GetString("id"));
		Assert.Equal(-25f, json.GetFloat("price"));
		JArray balls = json.GetArray("balls");
		Assert.Equal(3, balls.Count());
		Assert.Equal(7, balls.GetInt(1));
		Assert.Equal(0, balls.GetObject(2).GetInt("x"));
		Assert.Equal(0, json.GetObject("empty").Count());
		Assert.Equal(new[] { "a", "b" }, JArray.Parse("[\"a\" , \"b\"]").ToStringArray());
		// Exponents work in either case: 1e3 is 1000 and -2.5E-2 is -0.025.
		Assert.Equal(new[] { 1000m, -0.025m }, JArray.Parse("[1e3, -2.5E-2]").ToDecimalArray());
	}

	[Fact]
	public void ParsingFromAnOffsetReadsOnlyTheRest()
	{
		JsonFormatOptions options = new JsonFormatOptions { StartIndex = 2 };

		Assert.Equal(1, JSON.ParseWithOptions("x {\"a\":1}", options).GetInt("a"));
		// From index 2 only spaces remain, so parsing fails at the end of the five-character text,
		// and the message is that position, 5.
		Assert.Equal("5", Assert.Throws<JsonParseException>(() => JSON.ParseWithOptions("{}   ", options)).Message);
	}

	[Theory]
	[InlineData("{\"a\" 1}")]
	[InlineData("{\"a\":\"\\q\"}")]
	[InlineData("{\"a\":\"\\u12G4\"}")]
	[InlineData("{\"a\":@}")]
	[InlineData("{\"a\":1} x")]
	[InlineData("{\"a\":1")]
	[InlineData("   ")]
	public void MalformedTextThrowsParseException(string text)
	{
		Assert.Throws<JsonParseException>(() => JSON.Parse(text));
	}

	[Fact]
	public void BuildsAndChangesObjectsAndArrays()
	{
		JSON json = new JSON();
		json.Add("a", 1);
		json.Add("b", "x");
		json.Set("b", "y");
		json.Set("c", new List<object> { 1, "two" });
		json.Replace("a", 2.5);
		JArray array = json.GetArray("c");
		array.Add(3L);
		array.ReplaceAt(0, "one");
		array.Remove("two");

		Assert.Equal(2.5f, json.GetFloat("a"));
		Assert.Equal("y", json.GetString("b"));
		// Keys keep the order in which they were first added, even after a is replaced.
		Assert.Equal(new[] { "a", "b", "c" }, json.Keys());
		Assert.Equal("one", array.GetString(0));
		// Remove drops the element equal to two, so the long 3 moves to index 1.
		Assert.Equal(3, array.GetInt(1));
		Assert.True(array.Contains(new JString("one")));

		json.Remove("b");
		Assert.False(json.HasKey("b"));
		Assert.Throws<ArgumentMessageException>(() => json.Add("a", 1));
		Assert.Throws<JSONKeyNotFoundException>(() => json.GetInt("missing"));
		// Replace changes only an existing key, unlike Set, which added c.
		Assert.Throws<JSONKeyNotFoundException>(() => json.Replace("missing", 1));
		Assert.Throws<CastFailureException>(() => json.GetString("a"));
		Assert.Throws<JsonUnexpectedValueException>(() => json.Add("d", new object()));
		Assert.Throws<NullArgumentException>(() => new JString(null));
	}

	[Fact]
	public void WritesCompactTextThatParsesBack()
	{
		JSON json = new JSON();
		json.Add("name", "a\"b\\c/\u00e9\t");
		json.Add("values", new JArray(new List<object> { 1, 2.5f }));
		json.Add("inner", new JSON(new Dictionary<string, object> { { "n", 0 } }));

		string text = json.ToJsonString();

		Assert.Equal("{\"name\":\"a\\\"b\\\\c/\\u00e9\\t\",\"values\":[1,2.5],\"inner\":{\"n\":0}}", text);
		// Equality compares by content, so the reparsed object equals the original.
		Assert.Equal(json, JSON.Parse(text));
		Assert.Contains("\\/", json.ToJsonString(new JsonWriterOptions { EscapeSlashes = true }));
	}

	[Fact]
	public void WritesPrettyText()
	{
		JSON json = new JSON();
		json.Add("a", 1);
		json.Add("b", new JArray(new List<object> { 2 }));
		string nl = System.Environment.NewLine;

		// Two spaces per level, a space after each colon, and Environment.NewLine between lines.
		Assert.Equal("{" + nl + "  \"a\": 1," + nl + "  \"b\": [" + nl + "    2" + nl + "  ]" + nl + "}", json.ToPrettyString());
		Assert.Equal("[" + nl + "  2" + nl + "]", json.GetArray("b").ToIndentedString());
	}

	[Fact]
	public void FrozenValuesRefuseChanges()
	{
		JSON json = JSON.Parse("{\"a\":{\"b\":1},\"c\":[1]}");
		json.Freeze();

		Assert.Throws<JsonReadOnlyException>(() => json.Add("x", 1));
		// Freeze reaches nested objects and arrays too.
		Assert.Throws<JsonReadOnlyException>(() => json.GetObject("a").Set("b", 2));
		Assert.Throws<JsonReadOnlyException>(() => json.GetArray("c").Add(2));
		JArray array = new JArray();
		array.MarkReadOnly();
		Assert.Throws<JsonReadOnlyException>(() => array.Add(1));
	}

	[Fact]
	public void ConvertsObjectsBothWays()
	{
		Round round = new Round { id = "R7", price = 1.5f, balls = new List<int> { 4, 9 }, prize = new Prize { name = "line", count = 2 } };

		JSON json = JSON.FromObject(round);
		Round back = JSON.Parse(json.ToJsonString()).Deserialize<Round>();

		Assert.Equal("{\"id\":\"R7\",\"price\":1.5,\"balls\":[4,9],\"prize\":{\"name\":\"line\",\"count\":2}}", json.ToJsonString());
		Assert.Equal("R7", back.id);
		Assert.Equal(1.5f, back.price);
		Assert.Equal(new List<int> { 4, 9 }, back.balls);
		Assert.Equal("line", back.prize.name);
		Assert.Equal(2, back.prize.count);
		Assert.Equal(new[] { 4, 9 }, JArray.FromObject(new[] { 4, 9 }).ToObject<int[]>());
		// A number cannot fill the string field id, and with RejectExtraKeys set an unknown key x
		// is refused.
		Assert.Throws<ReflectionArgumentException>(() => JSON.Parse("{\"id\":3}").Deserialize<Round>());
		Assert.Throws<ReflectionArgumentException>(() => JSON.Parse("{\"x\":1}").Deserialize<Round>(new JsonReaderOptions { RejectExtraKeys = true }));
	}
}
