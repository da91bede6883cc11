/// <summary>
/// Holds two public string arrays, Keys and Values, with nothing in the class tying their lengths
/// or order together.
/// </summary>
public class LookupTable
{
	public string[] Keys;
	public string[] Values;
}
