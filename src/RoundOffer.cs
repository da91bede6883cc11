/// <summary>
/// A plain holder of one round's offer texts: round id, offer and prize values, three place values,
/// a title and a note.
/// </summary>
public class RoundOffer
{
	public string rodada;

	public string OfferValue { get; set; }

	public string PrizeValue { get; set; }

	public string FirstValue { get; set; }

	public string SecondValue { get; set; }

	public string ThirdValue { get; set; }

	public string RoundTitle { get; set; }

	public string Note { get; set; }
}
