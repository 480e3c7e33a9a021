/*
 * Tests the enemy, dead body and radar scripts by building small scenes with the Example helpers,
 * sending messages as the engine would, and checking captured console lines, kills and scene
 * lookups; Time.time is set by hand to make timed destroys come due.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// xUnit makes a new instance per test, so this resets the static scene, prefs and clock
	/// between tests.
	/// </summary>
	public GameTests(){
		GameObject.scene.Clear();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
	}

	/// <summary>
	/// Captures what play prints; empty entries are dropped, so silence gives an empty array.
	/// </summary>
	static string[] Output(Action play){
		var console = new StringWriter();
		Console.SetOut(console);
		play();
		return console.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	static GameObject RadarScene(float yaw, params Vector3[] enemies){
		new GameObject("Player") { tag = "Player" }.transform.eulerAngles = new Vector3(0, yaw, 0);
		// Positive x marks an enemy as chasing; no enemy dies here, so it gets no dead body.
		foreach(var position in enemies) Example.NewEnemy("Zombie", position, position.x > 0, null);
		var radar = Example.NewRadar();
		radar.SendMessage("Start");
		return radar;
	}

	[Fact]
	public void EnemyReportsOneKillAndLeavesItsBodyOnlyWhenHealthRunsOut(){
		var manager = new GameObject("GameManager").AddComponent<GameManager>();
		var enemy = Example.NewEnemy("Zombie", new Vector3(1, 0, 2), false, Example.NewDeadBody());

		// Two hits of 30 are needed: the first leaves the enemy alive and silent.
		Assert.Empty(Output(() => enemy.SendMessage("ApplyDamage", 30)));
		Assert.Equal(0, manager.kills);
		Assert.Same(enemy, GameObject.Find("Zombie"));

		Assert.Equal(new[] { "One shot audio plays zombieDeath", "Dead Body Name: DeadZombie(Clone)" }, Output(() => enemy.SendMessage("ApplyDamage", 30)));
		Assert.Equal(1, manager.kills);
		Assert.Null(GameObject.Find("Zombie"));
		Assert.Equal(new Vector3(1, 0, 2), GameObject.Find("DeadZombie(Clone)").transform.position);
	}

	[Fact]
	public void DeadBodyPlaysWhenSoundIsOnAndRemovesItselfAfterItsTime(){
		PlayerPrefs.SetInt("sound", 1);
		var body = Example.NewDeadBody();
		Assert.Equal(new[] { "Dead Body Name: DeadZombie", "DeadZombie plays bodyFall", "DeadZombie animates dying" }, Output(() => body.SendMessage("Start")));
		// Alive at 4.9 but gone at 5 means removal comes five seconds after Start.
		Time.time = 4.9f;
		Assert.Same(body, GameObject.Find("DeadZombie"));
		Time.time = 5;
		Assert.Null(GameObject.Find("DeadZombie"));
	}

	[Fact]
	public void DeadBodyIsSilentWithSoundUnsetAndGoesHalfASecondAfterACollision(){
		var body = Example.NewDeadBody();
		Assert.Equal(new[] { "Dead Body Name: DeadZombie" }, Output(() => body.SendMessage("Start")));
		Time.time = 1;
		// A collision at time 1 must have the body gone by 1.5.
		body.SendMessage("OnCollisionEnter", new Collision());
		Time.time = 1.5f;
		Assert.Null(GameObject.Find("DeadZombie"));
	}

	[Fact]
	public void RadarDrawsItsBackgroundAndABlipPerEnemyTurnedWithThePlayer(){
		var radar = RadarScene(90, new Vector3(0, 0, 100), new Vector3(100, 0, 0));
		Assert.Equal(new[] { "120", "radarBG 0 792 288 288", "blip 94 916 40 40", "blipChasing 124 886 40 40" }, Output(() => radar.SendMessage("OnGUI")));
	}

	[Fact]
	public void RadarLeavesOutFarEnemiesAndDrawsNothingUnlessTimeRunsAtNormalSpeed(){
		var radar = RadarScene(0, new Vector3(0, 0, 500));
		Assert.Equal(new[] { "120", "radarBG 0 792 288 288" }, Output(() => radar.SendMessage("OnGUI")));
		// At half speed nothing is drawn, not even the background.
		Time.timeScale = 0.5f;
		Assert.Empty(Output(() => radar.SendMessage("OnGUI")));
	}
}
