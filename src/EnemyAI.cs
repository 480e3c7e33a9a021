using UnityEngine;

/// <summary>
/// The chase flag is the only state kept here, and the radar reads it per enemy.
/// </summary>
public class EnemyAI : MonoBehaviour {
	
	public bool isChasing = false;		//the radar shows a chasing enemy with blipChasing
}
