// The start: does the Unity editor's part. It lays out the title scene and scene1 in code, then plays
// one step of 7 frames a line of standard input and prints what is in the scene after each line.
using System;
using UnityEngine;
using UnityEngine.UI;

	/// <summary>
	/// Each standard input line is one step of 7 frames. The scene is printed after every step.
	/// </summary>
	public class start
	{
	public static void  Main (){
		begin();
		string line;
		while ((line = Console.ReadLine()) != null){
			step(line);
			show();
		}
	}

	public static void  begin (){
		// The title level is a single object with the title script on it.
		Scene.levels["title"] = () => new GameObject("title").AddComponent(typeof(title));
		Scene.levels["scene1"] = scene1;
		Scene.load("title");
	}

	// A line: a KeyCode name held for the step, "click X Y" at that screen point, or empty.
	public static void  step ( string line ){
		string[] words = line.Split(' ');
		KeyCode key;
		if (Enum.TryParse(words[0], out key)) Input.keys.Add(key);
		// Screen points are measured from the top left, as GUI.Button in the stub compares them.
		if (words[0] == "click") Input.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
		for (int i = 0; i < 7; i++){
			Scene.frame();
			// A click lasts only the first frame of the step, so it counts as one press. A key
			// stays held for all 7 frames.
			Input.click = null;
		}
		Input.keys.Clear();
	}

	public static void  show (){
		Console.WriteLine(Scene.name);
		foreach (GameObject o in Scene.objects)
			if (o.tag != "Untagged" && o.tag != "tile") Console.WriteLine(o.name + " " + o.tag + " " + o.transform.position);
		GameObject square = GameObject.Find("Square");
		// There is only a Square in scene1, and its text is printed only once something has set
		// it.
		if (square != null && square.GetComponent<squre>().gui_money.text != null) Console.WriteLine(square.GetComponent<squre>().gui_money.text);
	}

	public static GameObject  make ( string name, string tag, float x, float y, params Type[] parts ){
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, 0);
		foreach (Type t in parts) o.AddComponent(t);
		return o;
	}

	// Prefabs stay out of the scene, as Unity keeps them as assets.
	static GameObject  prefab ( string name ){
		GameObject p = new GameObject(name);
		// The GameObject constructor enters every object into the scene, so the prefab is taken
		// out again.
		Scene.objects.Remove(p);
		return p;
	}

	public static void  scene1 (){
		tilescript board = (tilescript)new GameObject("board").AddComponent(typeof(tilescript));
		board.prefab = prefab("tile");
		board.columns = 16;
		board.rows = 10;
		// The board has 16 by 10 cells of 1 unit. The start and walls are the centres of the
		// corner cells, for example column 15 at 15.5 and row 9 at -9.5.
		squre sq = make("Square", "player_square", 0.5f, -0.5f, typeof(squre), typeof(BoxCollider2D), typeof(Rigidbody2D)).GetComponent<squre>();
		sq.startX = 0.5f;
		sq.startY = -0.5f;
		sq.leftWall = 0.5f;
		sq.rightWall = 15.5f;
		sq.upWall = -0.5f;
		sq.downWall = -9.5f;
		sq.ts = board;
		sq.gui_money = new Text();
		GameObject enemy = make("enemy", "enemy", 15.5f, -9.5f, typeof(enemy), typeof(BoxCollider2D));
		make("collector", "enemy", 15.5f, -0.5f, typeof(collector), typeof(BoxCollider2D));
		// The coins are x, y pairs: three coins at (3.5, -0.5), (6.5, -4.5) and (12.5, -2.5).
		float[] coins = { 3.5f, -0.5f, 6.5f, -4.5f, 12.5f, -2.5f };
		for (int i = 0; i < coins.Length; i += 2){
			coinscript c = make("coin", "coin", coins[i], coins[i + 1], typeof(coinscript), typeof(BoxCollider2D)).GetComponent<coinscript>();
			c.coin = c.gameObject;
		}
		basescript home = (basescript)new GameObject("home").AddComponent(typeof(basescript));
		home.prefab = prefab("home");
		home.ts = board;
		enemybasescript enemyBase = (enemybasescript)new GameObject("enemy base").AddComponent(typeof(enemybasescript));
		enemyBase.prefab = prefab("enemy base");
		enemyBase.ts = board;
		make("grid", "Untagged", 8, -5, typeof(Renderer), typeof(grid));
		// Start is run here rather than on the first frame, so every script's Start comes before
		// the homes are made.
		Scene.start();
		home.makeHome(sq.transform.position);
		enemyBase.makeHome(enemy.transform.position);
	}
	}
