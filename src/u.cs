public class u
{
	private bool isOn;

	private string firstPrize;

	private string secondPrize;

	private string thirdPrize;

	public bool et()
	{
		return this.isOn;
	}

	public void set_isOn(bool value)
	{
		this.isOn = value;
	}

	public string eu()
	{
		return this.firstPrize;
	}

	public void ev(string value)
	{
		this.firstPrize = value;
	}

	public string ew()
	{
		return this.secondPrize;
	}

	public void ex(string value)
	{
		this.secondPrize = value;
	}

	public string ey()
	{
		return this.thirdPrize;
	}

	public void ez(string value)
	{
		this.thirdPrize = value;
	}
}
