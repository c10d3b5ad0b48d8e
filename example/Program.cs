// Does the engine's part: builds the two scenes, then runs them frame by frame from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Menu ()
	{
		splash s = new GameObject ("splash").AddComponent<splash> ();
		s.d = new GameObject ("d");
		s.menu = new GameObject ("menu");
		s.menu.SetActive (false);
		s.menu.AddComponent<loadlevel> ();
	}

	public static void Game ()
	{
		DeplacementUv uv = new GameObject ("fond").AddComponent<DeplacementUv> ();
		uv.gameObject.AddComponent<Renderer> ();
		uv.Y = uv.useNorm = true;
		uv.speedUv = new Vector2 (0, 0.5f);
		Spwan spawn = new GameObject ("spawn").AddComponent<Spwan> ();
		spawn.delai = 1;
		spawn.pabo = new GameObject ("pabo", false);
		spawn.pabo.AddComponent<deplacementpabo> ();
		spawn.pabo.AddComponent<Collider> ();
		GameObject player = new GameObject ("player") { tag = "Player" };
		player.AddComponent<deplacementpersos> ().vitesse = 5;
		player.AddComponent<Collider> ();
		player.AddComponent<collision> ();
		score sc = new GameObject ("score").AddComponent<score> ();
		sc.txtscrore = new GameObject ("txtscrore").AddComponent<Text> ();
		sc.txthscore = new GameObject ("txthscore").AddComponent<Text> ();
	}

	// A frame of no length, for a click or a pending load, then frames of 0.02 s.
	public static void Play (double seconds)
	{
		Application.Frame (0);
		for (int i = 0; i < Math.Round (seconds / 0.02); i++)
			Application.Frame (0.02f);
	}

	// A line: a button's name, or seconds, the horizontal key's value, the tilt's value.
	public static void Main ()
	{
		Application.levels = new Action[] { Menu, Game };
		Application.LoadLevel (0);
		for (string line = "0"; line != null; line = Console.ReadLine ()) {
			string[] w = (line + " 0 0 0").Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (!float.TryParse (w[0], out float seconds))
				GameObject.scene.Where (o => o.activeSelf).ToList ().ForEach (o => o.SendMessage (w[0]));
			Input.axes["Horizontal"] = float.Parse (w[1]);
			Input.acceleration = new Vector3 (float.Parse (w[2]), 0, 0);
			Play (seconds);
			Console.WriteLine (Application.loadedLevel + string.Concat (GameObject.scene.Where (o => o.activeSelf).Select (o =>
				$" | {o.name} {o.transform.position.x:0.##} {o.transform.position.y:0.##} {o.GetComponent<Text> ()?.text}")));
		}
	}
}
