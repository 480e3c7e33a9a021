using UnityEngine;

[System.Serializable]
public class EnemyDie : MonoBehaviour {
	
	public GameObject deadBody;			//just set our dead zombi prefab
	
	public int health = 50;				//helth for our enemi
	
	public AudioClip death;				//zombi death sound;
	
	public void Main () {}

	public void Start () {}

	public void Update () {}

	/// <summary>
	/// The hit that takes health to or under zero reports one kill to the object named GameManager,
	/// which must exist.
	/// </summary>
	public void ApplyDamage ( int damage  ){			//when "rockets" hit the enemy we take some of the health from the enemy
		
		health -= damage;								//take some of the health
		
		
		if(health <= 0 && health + damage > 0){								//count if our enemy is dead zombi :)
			GameObject.Find("GameManager").SendMessage("EnemyCount",1);
		
			AudioSource.PlayClipAtPoint(death,transform.position);//play zombi death sound
			Instantiate(deadBody,gameObject.transform.position,gameObject.transform.localRotation);	//instantiate the dead zombi
			Destroy(gameObject);						//destroy alive zombi ;)
		}
	}
}
