/*
 * Declares an internal class with only an empty constructor and no state.
 */
using UnityEngine;

internal class EmptyPlaceholder
{
	public EmptyPlaceholder()
	{
	}
}
