/// <summary>
/// Colour codes as bracketed six-digit hex RGB; RED, [FF0000], is full red with zero green and
/// blue.
/// </summary>
public class TextColor {

	public const string WHITE = "[FFFFFF]";
	public const string RED = "[FF0000]";
	public const string GREEN = "[7BED69]";
	public const string BLUE = "[3BAAFF]";
	public const string PURPLE ="[CB17E3]";
	public const string YELLOW = "[EBC351]";
	public const string TIPBLUE ="[24fcff]";
}
