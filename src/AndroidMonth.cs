using UnityEngine;

/// <summary>
/// Months int values are 0-based. Unlike System.DateTime!
/// </summary>
public enum AndroidMonth : int {
	JANUARY = 0,
	FEBRUARY = 1,
	MARCH = 2,
	APRIL = 3,
	MAY = 4,
	JUNE = 5,
	JULY = 6,
	AUGUST = 7,
	SEPTEMBER = 8,
	OCTOBER = 9,
	NOVEMBER = 10,
	DECEMBER = 11
}
