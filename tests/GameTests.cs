// Loads the example's scenes and runs frames through the engine stand-in.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
	/// <summary>
	/// Only objects in the scene are searched, so the spawner's prefab, built with inScene false,
	/// is never found.
	/// </summary>
	static GameObject Find (string name) => GameObject.scene.Find (o => o.name == name);
	static deplacementpabo[] Falling () => GameObject.scene.SelectMany (o => o.components.OfType<deplacementpabo> ()).ToArray ();

	/// <summary>
	/// The level is set again because the engine's state is static and shared by the tests; the
	/// load runs at the end of Play's zero-length frame, and then the seconds run.
	/// </summary>
	static void Load (int level, double seconds = 0)
	{
		Application.levels = new Action[] { Menu, Game };
		Application.LoadLevel (level);
		Play (seconds);
	}

	[Fact]
	public void SplashThenMenu ()
	{
		// Play(2.9) gives one empty frame and 145 frames of 0.02 s, so the assertions place the
		// switch between 2.9 s and 3.1 s.
		Load (0, 2.9);
		Assert.True (Find ("d").activeSelf && !Find ("menu").activeSelf);
		Play (0.2);
		Assert.True (!Find ("d").activeSelf && Find ("menu").activeSelf);
	}

	[Fact]
	public void MenuButtons ()
	{
		Load (0);
		// The key keeps its trailing space.
		PlayerPrefs.SetInt ("score ", 5);
		Find ("menu").SendMessage ("Erase");
		Assert.False (PlayerPrefs.HasKey ("score "));
		StringWriter output = new ();
		Console.SetOut (output);
		Find ("menu").SendMessage ("More");
		Assert.StartsWith ("https://play.google.com/store/", output.ToString ());
		Find ("menu").SendMessage ("Play");
		Play (0);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SpawnerSpeedsUp ()
	{
		Load (1);
		Find ("player").SetActive (false);
		// This is 51 frames of 0.02 s.
		Play (1.02);
		Vector3 position = Assert.Single (Falling ()).transform.position;
		Assert.True (Math.Abs (position.x) <= 2.5f && position.y > 7.8f && Falling ()[0].vitesse == 6);
		Play (100.5);
		Assert.Equal (7, Falling ().Last ().vitesse);
	}

	[Fact]
	public void ObjectFallsAndGoes ()
	{
		Load (1);
		Find ("player").SetActive (false);
		Play (1.02);
		Transform falling = Falling ()[0].transform;
		float y = falling.position.y;
		Play (1);
		// 50 frames at 6 units per second move it down 6, checked to one decimal place.
		Assert.Equal (y - 6, falling.position.y, 1);
		Play (1.5);
		Assert.DoesNotContain (falling.gameObject, GameObject.scene);
	}

	[Fact]
	public void PlayerMovesWithinBounds ()
	{
		// The input is set before the load because the player is created by it, and it is cleared
		// afterwards because the input is shared.
		Input.axes["Horizontal"] = Input.acceleration.x = 1;
		Load (1, 0.1);
		Assert.Equal (1, Find ("player").transform.position.x, 2);
		Play (0.5);
		Input.axes["Horizontal"] = Input.acceleration.x = 0;
		Assert.Equal (new Vector3 (2.5f, -2.5f, -0.1f), Find ("player").transform.position);
	}

	[Fact]
	public void CollisionEndsRun ()
	{
		Load (1, 1.02);
		// Placing the player on the object puts them less than 1 apart on both axes, so a trigger
		// contact is sent.
		Find ("player").transform.position = Falling ()[0].transform.position;
		Play (2);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ScoreAndBest ()
	{
		Load (1);
		PlayerPrefs.DeleteAll ();
		Play (1.1);
		Assert.Equal ("score : 1", Find ("txtscrore").GetComponent<Text> ().text);
		Assert.Equal (1, PlayerPrefs.GetInt ("score "));
		// Reloading the level rebuilds the text objects, so the best score must come from
		// PlayerPrefs.
		Load (1, 0.1);
		Assert.Equal ("highscore : 1", Find ("txthscore").GetComponent<Text> ().text);
	}

	[Fact]
	public void BackgroundScrolls ()
	{
		Load (1);
		DeplacementUv uv = Find ("fond").GetComponent<DeplacementUv> ();
		uv.X = true;
		Play (1);
		Material material = uv.GetComponent<Renderer> ().material;
		// After 1 s the offset equals speedUv.y times one second, checked to two decimal places.
		Assert.Equal (uv.speedUv.y, material.mainTextureOffset.y, 2);
		Assert.Equal (uv.speedUv.y, material.GetTextureOffset ("_BumpMap").y, 2);
	}
}
