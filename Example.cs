using System;
using UnityEngine;

// Plays the engine's part: makes the scene as a level would, starts it, draws the radar, sends each
// argument as a hit on the first enemy, lets the dead body's time pass, draws again and prints the kills.
public static class Example {

	public static GameObject NewDeadBody(){
		var deadBody = new GameObject("DeadZombie");
		deadBody.AddComponent<destoryTime>();
		deadBody.AddComponent<AudioSource>().clip = new AudioClip { name = "bodyFall" };
		deadBody.AddComponent<Animation>().clip = new AnimationClip { name = "dying" };
		return deadBody;
	}

	public static GameObject NewEnemy(string name, Vector3 position, bool chasing, GameObject deadBody){
		var enemy = new GameObject(name) { tag = "Animal" };
		enemy.transform.position = position;
		enemy.AddComponent<EnemyAI>().isChasing = chasing;
		var die = enemy.AddComponent<EnemyDie>();
		die.deadBody = deadBody;
		die.death = new AudioClip { name = "zombieDeath" };
		return enemy;
	}

	public static GameObject NewRadar(){
		var radar = new GameObject("Radar");
		var script = radar.AddComponent<Radar>();
		script.blip = new Texture { name = "blip" };
		script.blipChasing = new Texture { name = "blipChasing" };
		script.radarBG = new Texture { name = "radarBG" };
		return radar;
	}

	static void Main(string[] args){
		var manager = new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("Player") { tag = "Player" };
		var deadBody = NewDeadBody();
		NewEnemy("Zombie1", new Vector3(30, 0, 60), false, deadBody);
		NewEnemy("Zombie2", new Vector3(60, 0, 60), true, deadBody);
		var radar = NewRadar();

		PlayerPrefs.SetInt("sound", 1);
		foreach(var go in GameObject.scene) if(go != deadBody) go.SendMessage("Start");
		radar.SendMessage("OnGUI");

		foreach(var damage in args) GameObject.Find("Zombie1")?.SendMessage("ApplyDamage", int.Parse(damage));

		Time.time += deadBody.GetComponent<destoryTime>().destroyTime + 1;
		radar.SendMessage("OnGUI");
		Console.WriteLine("Kills: " + manager.kills);
	}
}
