/*
 * Tests round play: the bingo card's marking and scoring, the timer that draws balls onto the
 * boards and ends the last stage, cloned card rows, and the stage, offer and prize indicators.
 * Cards hold fifteen numbers in three groups of five, and the expected scores pin how each group
 * argument is read.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : SceneTest
{
	/// <summary>
	/// Fills the card with first to first+14 and marks through MarkNumber, so numbers not on the
	/// card, like 99, change nothing.
	/// </summary>
	private static BingoCard Card(int first, params int[] marks)
	{
		BingoCard card = new BingoCard();
		for (int i = 0; i < 15; i++)
		{
			card.Numbers[i] = first + i;
		}
		foreach (int number in marks)
		{
			card.MarkNumber(number);
		}
		return card;
	}

	[Fact]
	public void CardCompletesItsPrizePatterns()
	{
		BingoCard card = Card(1, 1, 2, 3, 99);
		Assert.False(card.Row0HasFour);
		Assert.Equal(0, card.GetBestGroup(-1));
		// Group 0 holds the first five numbers; with 1 to 3 marked, 4 and 5 remain.
		Assert.Equal(new[] { "4", "5" }, card.GetUnmarkedInGroup(0));
		Assert.Equal(3, card.GetScore(-1));

		card.MarkNumber(4);
		Assert.True(card.Row0HasFour);
		Assert.False(card.Row0Complete);

		card.MarkNumber(5);
		card.MarkNumber(7);
		Assert.True(card.Row0Complete);
		Assert.False(card.Row1Complete);
		Assert.Equal(5, card.GetScore(0));
		// Marks are 1 to 5 and 7: argument 0 is expected to give the fullest group, 5, and
		// argument 1 the total, 6.
		Assert.Equal(6, card.GetScore(1));
		// Row 1 holds 6 to 10, and 7 is already marked.
		Assert.Equal(new[] { "6", "8", "9", "10" }, card.GetRow1Numbers());
		Assert.False(card.CardFull);

		for (int n = 6; n <= 15; n++)
		{
			card.MarkNumber(n);
		}
		Assert.True(card.CardFull);
		Assert.Empty(card.GetUnmarkedNumbers());
		Assert.True(card.Marked.All(m => m));
	}

	[Fact]
	public void BestGroupAndOrderFollowThePatternInPlay()
	{
		BingoCard empty = Card(1);
		BingoCard spread = Card(1, 1, 2, 6, 7, 8, 11);
		BingoCard grouped = Card(1, 11, 12, 13, 14);

		Assert.Equal(-1, empty.GetBestGroup(-1));
		// Spread has 2, 3 and 1 marks in groups 0 to 2, so group 1 is best; grouped has all four
		// of its marks in group 2.
		Assert.Equal(1, spread.GetBestGroup(-1));
		Assert.Equal(2, grouped.GetBestGroup(0));
		List<BingoCard> before = new[] { spread, empty, grouped }.OrderByDescending(c => c.GetScore(-1)).ThenByDescending(c => c.Prize).ToList();
		List<BingoCard> after = new[] { grouped, empty, spread }.OrderByDescending(c => c.GetScore(1)).ToList();
		// Argument -1 scores the fullest group, so grouped's 4 beats spread's 3 and empty's 0;
		// argument 1 scores total marks, so spread's 6 beats grouped's 4.
		Assert.Equal(new[] { grouped, spread, empty }, before);
		Assert.Equal(new[] { spread, grouped, empty }, after);
	}

	[Fact]
	public void TimerDrawsBallsOnTheBoards()
	{
		BingoGame game = Get<BingoGame>();
		game.DrawnBalls = new[] { "5E1", "17E1" };

		// Each invoke of sortTimer draws the next entry of DrawnBalls; the short waits let the
		// scene run the invoked call.
		game.Invoke("sortTimer", 0f);
		scene.Wait(0.05f);
		game.Invoke("sortTimer", 0f);
		scene.Wait(0.05f);

		BallView[] balls = game.BallTemplate.transform.parent.Cast<Transform>().Select(t => t.GetComponent<BallView>()).Where(b => b != null && b.gameObject.activeSelf).ToArray();
		Assert.Equal(new[] { "5", "17" }, balls.Select(b => b.NumberText.text));
		// The newer ball sits at 0, and the older one is expected 60 to its left.
		Assert.Equal(-60f, ((RectTransform)balls[0].transform).anchoredPosition.x);
		Assert.Equal(0f, ((RectTransform)balls[1].transform).anchoredPosition.x);
		Assert.False(balls[1].IsNew);
		// Boards index by number minus one, so ball 5 is at 4 and ball 17 at 16, as is its
		// announcer clip.
		Assert.True(game.BallDrawer.Balls[4].activeSelf && game.BallDrawer.Balls[16].activeSelf);
		Assert.Equal(2, game.BallDrawer.Balls.Count(b => b.activeSelf));
		Assert.Equal(Color.red, game.NumberBoard.Numbers[16].color);
		Assert.Equal(Color.black, game.NumberBoard.Numbers[15].color);
		Assert.Same(game.Announcer.Zone0Clips[16], game.Announcer.SfxSource.clip);
		Assert.Equal(2, game.DrawIndex);
		Assert.Equal(17, game.LastBall);
	}

	[Fact]
	public void LastStageEndsTheRoundWithAReset()
	{
		BingoGame game = Get<BingoGame>();
		game.TurnStage = 3;
		game.RoundRunning = true;
		game.RoundCounterText.text = "40";

		game.Invoke("sortTimer", 0f);
		Engine.Run(29f);
		Assert.Equal("40", game.RoundCounterText.text);
		// Nothing changes after 29 seconds, but by 31 the counter is reset and the round stops, so
		// the reset falls between them.
		Engine.Run(2f);

		Assert.Equal("LQ==", game.RoundCounterText.text);
		Assert.False(game.RoundRunning);
	}

	[Fact]
	public void CardRowsShowAndMarkTheirNumbers()
	{
		BingoGame game = Get<BingoGame>();
		GameObject row = game.RowFactory.Create(game.RowTemplate);
		BingoCard2 card = row.GetComponent<BingoCard2>();

		Assert.NotSame(game.RowTemplate, row);
		Assert.Same(game.RowTemplate.transform.parent, row.transform.parent);
		card.SetNumber(0, 7);
		card.SetNumber(14, 90);
		card.Mark(90);
		// 8 is not on the card, so only the cell holding 90 takes the mark color.
		card.Mark(8);

		Assert.Equal("7", card.Cells[0].text);
		Assert.Equal(card.MarkColor, card.Cells[14].color);
		Assert.NotEqual(card.MarkColor, card.Cells[0].color);
		// The clone's cells are separate from the template's, which stay empty.
		Assert.Equal(string.Empty, game.RowTemplate.GetComponent<BingoCard2>().Cells[0].text);
		card.Reset();
		Assert.Equal(Color.black, card.Cells[14].color);
	}

	[Fact]
	public void NextDrawSetsPortraitAndStage()
	{
		BingoGame game = Get<BingoGame>();

		// Argument 0 sets portrait 2 and stage 2; argument 4 later gives portrait 3 and stage 3.
		game.ScheduleNextDraw(0);
		Assert.Same(game.LampIndicator.PortraitSprites[2], game.LampIndicator.PortraitRenderer.sprite);
		Assert.Equal(new[] { false, false, true, false }, game.StageIndicator.Stages.Select(s => s.activeSelf));
		Assert.True(Logged("Trying to Invoke method: BingoGame.7G9ydFRpbWVy couldn't be called."));

		game.ScheduleNextDraw(4);
		Assert.Same(game.LampIndicator.PortraitSprites[3], game.LampIndicator.PortraitRenderer.sprite);
		Assert.True(game.StageIndicator.Stages[3].activeSelf);
	}

	[Fact]
	public void IdlePanelRotatesTheOffers()
	{
		BingoGame game = Get<BingoGame>();
		RoundOffer offer = new RoundOffer();
		offer.rodada = "R5";
		offer.RoundTitle = "42";
		offer.PrizeValue = "10.00";
		offer.OfferValue = "12.00";
		offer.FirstValue = "1";
		offer.SecondValue = "2";
		offer.ThirdValue = "3";
		game.PrizeRows.Add(offer);
		AutoMarker idle = game.AutoMarkPanel.GetComponent<AutoMarker>();
		OfferRotator offers = idle.Offers;

		// Show(true) opens the panel and fills it from the first offer in PrizeRows.
		idle.Show(true);
		Assert.True(game.AutoMarkPanel.activeSelf);
		Assert.True(offers.OfferPanel.activeSelf);
		Assert.Equal(LocalizedText.GetLocalizedText14() + "42", offers.Header.text);
		Assert.Equal("10.00", offers.Subtitle.text);
		Assert.Equal("12.00", offers.Detail.text);
		Assert.Equal(new[] { "1", "2", "3" }, offers.Values.Select(v => v.text));
		Assert.EndsWith("R5", offers.RoundText.text);

		idle.Show(false);
		Assert.False(offers.OfferPanel.activeSelf);
		Assert.False(game.AutoMarkPanel.activeSelf);
	}

	[Fact]
	public void PrizeLabelBlinksUntilWonAndBannerHides()
	{
		BingoGame game = Get<BingoGame>();
		PrizeHighlighter blinker = game.PrizeBlinker;

		blinker.piscaPremio(1);
		scene.Wait(0.35f);
		// After 0.35 s the blinking label is off while label 0 is untouched; MarkWon stops the
		// blink and leaves the label on.
		Assert.False(blinker.Labels[1].enabled);
		Assert.True(blinker.Labels[0].enabled);
		blinker.MarkWon(1);
		scene.Wait(0.35f);
		Assert.True(blinker.Labels[1].enabled);

		game.PurchasePanel.hideDelay = 0.2f;
		game.PurchasePanel.ShowItem(2);
		Assert.True(game.PurchasePanel.gameObject.activeSelf);
		Assert.Equal(new[] { false, false, true, false }, game.PurchasePanel.Banners.Select(b => b.activeSelf));
		scene.Wait(0.3f);
		// With hideDelay at 0.2, the panel, shown with only banner 2 active, has hidden by 0.3 s.
		Assert.False(game.PurchasePanel.gameObject.activeSelf);
	}
}
