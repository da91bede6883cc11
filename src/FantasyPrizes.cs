/// <summary>
/// A plain holder of an on flag and three prize texts.
/// </summary>
public class FantasyPrizes
{
	public bool IsOn { get; set; }

	public string FirstPrize { get; set; }

	public string SecondPrize { get; set; }

	public string ThirdPrize { get; set; }
}
