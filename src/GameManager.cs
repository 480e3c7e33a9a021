using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public int kills = 0;				//how many enemies are dead
	
	/// <summary>
	/// count is added as given, so zero leaves kills unchanged.
	/// </summary>
	public void EnemyCount ( int count ){	//every dead enemy sends us its kill
		kills += count;
	}
}
