/*
 * Enumerates four profile image sizes, numbered 0 to 3 by declaration order.
 */
using UnityEngine;


public enum FacebookProfileImageSize {
	large,
	normal,
	small,
	square
}
