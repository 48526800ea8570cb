/*
 * Numbers the seven profile columns 0 to 6 in declaration order, id first.
 */
namespace ObdeVik
{
	public enum colProfile
	{
		id = 0,
		Zeitstempel,
		Datum,
		Status,
		Daten,
		Info,
		Anzahl
	}
}
