/*
 * Checks the reply classes filled from JSON text, and the hash and number helpers of AppConfig,
 * against fixed expected strings.
 */
using Xunit;

public class ConfigTests
{
	[Fact]
	public void DecodeClassesFillTheirFields()
	{
		decodeJSON reply = decodeJSON.FromJson("{\"error\":3,\"data\":\"ok\"}");
		decodeData data = decodeData.FromJson("{\"rhu\":\"a\",\"rvl\":\"d\",\"result_sorts\":[\"1\",\"2\"],\"result_balance\":2.5,\"winner\":\"w\",\"value\":9,\"parts\":{}}");

		Assert.Equal(3, reply.error);
		Assert.Equal("ok", reply.data);
		Assert.Equal("a", data.rhu);
		Assert.Equal("d", data.rvl);
		Assert.Equal(new[] { "1", "2" }, data.result_sorts);
		Assert.Equal(2.5f, data.result_balance);
		Assert.Equal("w", data.winner);
		Assert.Null(data.parts);
		// Both keys are present in the text, yet parts is expected to stay null and value at its
		// default 0.
		Assert.Equal(0m, data.value);
	}

	[Fact]
	public void HashesAndNumbersAreBuiltAsWritten()
	{
		// The standard SHA-1 digest of abc, written as lowercase hex bytes joined by hyphens.
		Assert.Equal("a9-99-3e-36-47-06-81-6a-ba-3e-25-71-78-50-c2-6c-9c-d0-d8-9d", AppConfig.HashSha1("abc"));
		Assert.Equal(AppConfig.HashSha1("abc"), AppConfig.HashWithSalt("abc"));
		Assert.Equal("tA==", AppConfig.FormatNumber(12.5f));
	}
}
