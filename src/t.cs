public class t
{
	public string rodada;

	private string offerValue;

	private string prizeValue;

	private string firstValue;

	private string secondValue;

	private string thirdValue;

	private string roundTitle;

	private string note;

	public string ef()
	{
		return this.offerValue;
	}

	public void eg(string value)
	{
		this.offerValue = value;
	}

	public string eh()
	{
		return this.prizeValue;
	}

	public void ei(string value)
	{
		this.prizeValue = value;
	}

	public string ej()
	{
		return this.firstValue;
	}

	public void ek(string value)
	{
		this.firstValue = value;
	}

	public string el()
	{
		return this.secondValue;
	}

	public void em(string value)
	{
		this.secondValue = value;
	}

	public string en()
	{
		return this.thirdValue;
	}

	public void eo(string value)
	{
		this.thirdValue = value;
	}

	public string ep()
	{
		return this.roundTitle;
	}

	public void eq(string value)
	{
		this.roundTitle = value;
	}

	public void es(string value)
	{
		this.note = value;
	}
}
