using UnityEngine;

/// <summary>
/// Adroid activity result codes.
/// http://developer.android.com/reference/android/app/Activity.html#RESULT_OK
/// </summary>
public enum AdroidActivityResultCodes {
    /// <summary>
    /// Same values as the Android Activity result constants; OK is -1, not 0.
    /// </summary>
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1
}
