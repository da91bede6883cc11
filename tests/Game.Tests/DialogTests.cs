/*
 * Tests the dialogs opened from BingoGame: password change, card purchase from the current round
 * or from a programmed list fetched from a server, replay search, the PIN keypad and the yes/no
 * question. Each test calls the dialog's public methods as its buttons would, then checks the
 * fields, messages and game state left behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogTests : SceneTest
{
	[Fact]
	public void PasswordChangeChecksEachRule()
	{
		BingoGame game = Get<BingoGame>();
		PasswordChangePanel panel = Get<PasswordChangePanel>();
		AppConfig.Password = "secret";
		game.showSenha();

		panel.CurrentPasswordInput.text = "wrong";
		// Each failing rule leaves the inputs and buttons enabled for another try; only the
		// accepted change disables them.
		panel.onChangePass();
		Assert.Equal("a2VuaGEgSW52w6FsaWRhIQ==", panel.MessageText.text);
		Assert.True(panel.NewPasswordInput.enabled);

		panel.CurrentPasswordInput.text = "secret";
		panel.NewPasswordInput.text = "abc";
		panel.onChangePass();
		Assert.StartsWith("cqd/LLd/LL/", panel.MessageText.text);
		Assert.True(panel.CurrentPasswordInput.enabled);

		panel.NewPasswordInput.text = "abcdef";
		panel.ConfirmPasswordInput.text = "abcdeg";
		panel.onChangePass();
		Assert.StartsWith("qg==", panel.MessageText.text);
		Assert.True(panel.ConfirmPasswordInput.enabled);
		Assert.True(panel.ConfirmButtons.All(b => b.interactable));

		panel.ConfirmPasswordInput.text = "abcdef";
		panel.onChangePass();
		Assert.StartsWith("IiIiIiQyMkcm", panel.MessageText.text);
		Assert.True(panel.ConfirmButtons.All(b => !b.interactable));
		Assert.False(panel.NewPasswordInput.enabled);
		// The stub engine does not start a coroutine by that name, so the step after a successful
		// change is seen only through this log line.
		Assert.True(Logged("Coroutine 'THJvY2FTZW5oYQ==' couldn't be started!"));
	}

	/// <summary>
	/// Sets the static session flag and the round, price, balance and prize fields that the
	/// purchase form copies when it opens.
	/// </summary>
	private BingoGame SignedIn()
	{
		BingoGame game = Get<BingoGame>();
		AppConfig.IsSessionReady = true;
		game.Balance = 100f;
		game.CardPrice = "2.5";
		game.RoomName = "R12";
		game.RoundStamp = "2026-12-13 20:00:00";
		game.FirstPrizeText = "10";
		game.SecondPrizeText = "20";
		game.ThirdPrizeText = "30";
		for (int i = 0; i < 3; i++)
		{
			game.PrizeLabels[i].text = "p" + i;
		}
		return game;
	}

	[Fact]
	public void BuyingCardsOpensTheFormAndConfirmsThePurchase()
	{
		BingoGame game = SignedIn();
		CardPurchaseForm form = game.CardPurchaseDialog;

		game.compraCartela();

		Assert.True(form.gameObject.activeSelf);
		Assert.Equal(game.FormatMoney(100f), form.BalanceText.text);
		Assert.Equal(game.FormatMoney(2.5f), form.PriceText.text);
		Assert.Equal("R12", form.RoundText.text);
		Assert.Equal("2026-12-13 20:00:00", form.StampText.text);
		Assert.Equal(new[] { "p0", "p1", "p2" }, form.PrizeTexts.Select(p => p.text));

		form.CountInput.text = "3";
		// The typed count becomes PurchaseCardId, and confirming also copies the prize texts into
		// the game's prize labels.
		form.Confirm();

		Assert.False(form.gameObject.activeSelf);
		Assert.Equal(3, game.PurchaseCardId);
		Assert.Equal(2.5f, game.PurchasePrice);
		Assert.Equal(string.Empty, game.CurrentScreen);
		Assert.Equal(new[] { "10", "20", "30" }, game.PrizeLabels.Select(p => p.text));

		game.fantasia.IsOn = true;
		game.fantasia.SecondPrize = "car";
		game.compraCartela();
		form.Cancel();
		Assert.False(form.gameObject.activeSelf);
		// With fantasia on, its SecondPrize replaces the second prize label when a card is bought.
		game.PurchaseCard(1, 2.5f);
		Assert.Equal("car", game.PrizeLabels[1].text);
	}

	[Fact]
	public void ProgrammedListOpensTheFormForTheChosenEntry()
	{
		using (TestServer server = new TestServer(url => "R20|20:00|3.5|a|b|c\nR21|21:00|4|d|e|f\nbroken"))
		{
			BingoGame game = SignedIn();
			AppConfig.ServerPrefix = server.Url;
			CardListController list = game.PurchaseDialogPanel;

			game.mostraProgramadas();
			Assert.True(list.gameObject.activeSelf);
			// The template is itself a child of that parent, so three children mean two rows, and
			// the short line gave none.
			Assert.True(scene.RunUntil(() => list.Template.transform.parent.childCount == 3, 5f));

			// Entry 1 is the R21 line: its time, its price of 4 and its last prize f fill the
			// form.
			list.Choose(1);

			CardPurchaseForm form = game.CardPurchaseDialog;
			Assert.False(list.gameObject.activeSelf);
			Assert.True(form.gameObject.activeSelf);
			Assert.Equal("R21", form.RoundText.text);
			Assert.Equal("21:00", form.StampText.text);
			Assert.Equal(game.FormatMoney(4f), form.PriceText.text);
			Assert.Equal("f", form.PrizeTexts[2].text);

			form.Confirm();
			Assert.False(form.gameObject.activeSelf);
			// No count is typed this time, so the card id is expected to be 0.
			Assert.Equal(0, game.PurchaseCardId);
		}
	}

	[Fact]
	public void ReplaySearchAsksTheServerAndClosesTheLoading()
	{
		using (TestServer server = new TestServer(url => "NO RECORDS"))
		{
			BingoGame game = Get<BingoGame>();
			game.onReplay();
			// The search text is used as the request URL, so the server sees only the path
			// /round9.
			game.SearchInput.text = server.Url + "round9";

			game.findReplay();
			Assert.True(game.LoadingPanel.activeSelf);
			Assert.False(game.ReplayView.activeSelf);

			Assert.True(scene.RunUntil(() => !game.LoadingPanel.activeSelf, 5f));
			Assert.Equal("/round9", server.Requests[0]);
			Assert.False(game.ErrorPanel.activeSelf);
		}

		// Outside the using block, an address with nothing listening must end in the error panel
		// instead.
		Get<BingoGame>().SearchInput.text = TestServer.ClosedUrl();
		Get<BingoGame>().findReplay();
		Assert.True(scene.RunUntil(() => Get<BingoGame>().ErrorPanel.activeSelf, 10f));
	}

	[Fact]
	public void PinKeypadFillsTheChosenInput()
	{
		PinPanel pin = Get<PinPanel>();
		KeypadInput keypad = Get<KeypadInput>();

		pin.SelectInput(1);
		Assert.True(pin.ConfirmPanel.activeSelf);
		keypad.PressKey("4");
		keypad.PressKey("2");
		Assert.Equal("42", keypad.Display.text);
		keypad.Confirm();
		Assert.Equal("42", pin.CodeInputs[1].text);
		// Only the input chosen by SelectInput receives the keypad's value.
		Assert.Equal(string.Empty, pin.CodeInputs[0].text);

		keypad.PressKey("7");
		keypad.Clear();
		// Clear empties the chosen input even after a new key was pressed.
		Assert.Equal(string.Empty, pin.CodeInputs[1].text);

		pin.onConfirm();
		Assert.False(pin.ConfirmPanel.activeSelf);
		Assert.False(pin.gameObject.activeSelf);
	}

	[Fact]
	public void QuestionDialogAnswersItsListeners()
	{
		NetworkClient question = Get<BingoGame>().Network;
		string heard = null;
		NetworkClient.NetworkCallback listener = (accepted, round, email) => heard = accepted + round + email;
		question.AddListener(listener);

		question.Ask("Join?", "R1", "R2");
		Assert.True(question.gameObject.activeSelf);
		Assert.Equal("Join?", question.QuestionText.text);
		question.Refuse();
		// The listener receives the accepted flag, round and email, concatenated here as False, R1
		// and R2.
		Assert.Equal("FalseR1R2", heard);
		Assert.False(question.gameObject.activeSelf);

		question.RemoveListener(listener);
		question.Ask("Again?", "R3", "R4");
		question.Accept();
		// After RemoveListener the answer no longer reaches the delegate, so heard keeps its old
		// value.
		Assert.Equal("FalseR1R2", heard);
	}
}
