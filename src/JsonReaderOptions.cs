public class JsonReaderOptions
{
	public bool Lenient = false;

	public bool Trim = false;

	public bool Strip = false;
}
