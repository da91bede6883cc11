public class i : e
{
	public void w(string message)
	{
		base.d(message);
	}
}
