/*
 * Tests the login button's path: an empty club stops with a message, a club lookup reply points
 * the client at a server where the user is then checked, and a failed lookup is reported in the
 * message popup.
 */
using Xunit;

public class LoginTests : SceneTest
{
	[Fact]
	public void EmptyClubShowsItsMessageAndSendsNoLookup()
	{
		using (TestServer server = new TestServer(url => "NOSI"))
		{
			AppConfig.BaseLink = server.Url;
			LoginPanel login = Get<LoginPanel>();
			login.ClubInput.text = string.Empty;

			login.doLogin();
			scene.Wait(1f);

			Assert.Equal("Associado não informado", login.StatusLabel.text);
			Assert.Equal(0, server.Count);
			Assert.False(Get<BingoGame>().MessagePopup.gameObject.activeSelf);
		}
	}

	[Fact]
	public void LookupAnswerSignsInOnItsServer()
	{
		TestServer server = null;
		// The variable is declared first so that the reply function can read server.Url; the
		// function only runs when requests arrive, after construction.
		server = new TestServer(url => url == "/club7" ? server.Url + "Hfantasy" : "NOSI");
		using (server)
		{
			LoginPanel login = Get<LoginPanel>();
			login.ClubInput.text = server.Url + "club7";
			login.UserInput.text = "ana";

			login.doLogin();

			Assert.True(scene.RunUntil(() => Get<BingoGame>().IsRejected, 5f));
			Assert.Equal("/club7", server.Requests[0]);
			// The lookup reply begins with the server's own URL, which becomes the prefix for the
			// user request that follows.
			Assert.Equal(server.Url, AppConfig.ServerPrefix);
			Assert.StartsWith("/ana", server.Requests[1]);
			Assert.False(login.LoginButtons[0].interactable);
			Assert.Equal("fantasyQHwg" + server.Url + "club7", login.ClubInput.text);
			Assert.True(Get<BingoGame>().MessagePopup.gameObject.activeSelf);
		}
	}

	[Fact]
	public void RefusedLookupShowsTheErrorInThePopup()
	{
		LoginPanel login = Get<LoginPanel>();
		login.ClubInput.text = TestServer.ClosedUrl();

		login.doLogin();

		Assert.True(scene.RunUntil(() => Get<BingoGame>().MessagePopup.gameObject.activeSelf, 10f));
		Assert.StartsWith(LocalizedText.GetLocalizedText09() + "SA==", Get<BingoGame>().MessagePopup.MessageText.text);
		// The socket error text is expected to appear in the message.
		Assert.Contains("refused", Get<BingoGame>().MessagePopup.MessageText.text);
	}
}
