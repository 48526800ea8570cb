/*
 * Numbers the seven password columns 0 to 6 in declaration order, id first.
 */
namespace ObdeVik
{
	public enum colPass
	{
		id = 0,
		Passwort1,
		Passwort2,
		PIN,
		MeterId,
		Hersteller,
		Typ
	}
}
