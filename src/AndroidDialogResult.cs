/*
 * Names the answers or dismissals that a dialog can report back.
 */
using UnityEngine;


public enum AndroidDialogResult  {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
