/*
 * Declares an empty MonoBehaviour component with no fields or behaviour of its own.
 */
using UnityEngine;
using Holoville.HOTween;

public class WayPointsScriptForSwapnObj : MonoBehaviour {
}
