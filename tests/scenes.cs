// One test a job, through the scenes as the start lays them out. One class, as the scene is shared state.
using System;
using System.IO;
using UnityEngine;
using Xunit;

	public class scenes
	{
	// The title scene, then scene1 by a click on a play button.
	static squre  play (){
		// The click is cleared after the step's first frame, so the title scene takes it and loads
		// scene1 at that frame's end, and the six other frames run scene1 without it.
		start.begin();
		start.step("click 400 320");
		return GameObject.Find("Square").GetComponent<squre>();
	}

	static void  hold ( string key, int steps ){
		for (int i = 0; i < steps; i++) start.step(key);
	}

	static void  frames ( int count ){
		for (int i = 0; i < count; i++) Scene.frame();
	}

	static string  output ( Action run ){
		// Captures everything written during run, including print from scripts.
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		run();
		return w.ToString();
	}

	[Fact]
	public void  playButtonsLoadScene1 (){
		start.begin();
		start.step("click 100 100");
		Assert.Equal("title", Scene.name);
		start.step("click 400 320");
		Assert.Equal("scene1", Scene.name);
		start.begin();
		start.step("click 400 400");
		Assert.Equal("scene1", Scene.name);
	}

	[Fact]
	public void  arrowStepsOneCellAndWallsHold (){
		squre sq = play();
		start.step("RightArrow");
		// One held step moves one cell: x goes from 0.5 to 1.5.
		Assert.Equal(new Vector3(1.5f, -0.5f, 0), sq.transform.position);
		// Two left steps from 1.5 would reach -0.5, so the assert after the up step shows the left
		// wall at 0.5 and the up wall at -0.5 both stopping the square.
		hold("LeftArrow", 2);
		start.step("UpArrow");
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), sq.transform.position);
	}

	[Fact]
	public void  boardHasTilesHomeAndEnemyBase (){
		squre sq = play();
		GameObject[] tiles = GameObject.FindGameObjectsWithTag("tile");
		// 16 columns by 10 rows gives 160 tiles.
		Assert.Equal(160, tiles.Length);
		Assert.All(tiles, t => Assert.True(t.GetComponent<Collider2D>().isTrigger));
		// Cell [0, 0] lies under the square's start and cell [15, 9] under the enemy's start at
		// (15.5, -9.5).
		Assert.Equal("home", sq.ts.cells[0, 0].tag);
		Assert.Equal("enemy_base", sq.ts.cells[15, 9].tag);
	}

	[Fact]
	public void  coinsLeaveAndAreCounted (){
		squre sq = play();
		// Three steps right from x 0.5 reach the coin at (3.5, -0.5).
		hold("RightArrow", 3);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("coin").Length);
		Assert.Equal("Coins: 1", sq.gui_money.text);
		hold("RightArrow", 3);
		// Three more right reach x 6.5, and four down go from y -0.5 to -4.5, the second coin.
		hold("DownArrow", 4);
		Assert.Equal("Coins: 2", sq.gui_money.text);
	}

	[Fact]
	public void  enemyContactSendsSquareHome (){
		squre sq = play();
		start.step("RightArrow");
		// 50 empty steps are 350 frames in which the enemy can reach the square.
		Assert.Contains("hit enemy", output(() => hold("", 50)));
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), sq.transform.position);
	}

	[Fact]
	public void  enemyStepsTowardSquareEvery15thFrame (){
		play();
		Transform e = GameObject.Find("enemy").transform;
		// play gives scene1 six Updates, so eight more make 14, with the enemy still at its start,
		// and the 15th makes it step.
		frames(8);
		Assert.Equal(new Vector3(15.5f, -9.5f, 0), e.position);
		frames(1);
		Assert.Equal(new Vector3(14.5f, -9.5f, 0), e.position);
		e.position = new Vector3(0.5f, -9.5f, 0);
		frames(15);
		// Fifteen frames later the enemy steps up, toward the square at y -0.5.
		Assert.Equal(new Vector3(0.5f, -8.5f, 0), e.position);
	}

	[Fact]
	public void  collectorTakesNearestCoinThenHeadsHome (){
		play();
		Transform c = GameObject.Find("collector").transform;
		frames(144);
		// (12.5, -2.5) is the coin nearest the collector's start at (15.5, -0.5): about 3.6 away,
		// against 9.8 and 12 for the others.
		Assert.Equal(new Vector3(12.5f, -2.5f, 0), c.position);
		GameObject[] coins = GameObject.FindGameObjectsWithTag("coin");
		Assert.Equal(2, coins.Length);
		foreach (GameObject coin in coins) UnityEngine.Object.Destroy(coin);
		c.position = new Vector3(0.5f, -3.5f, 0);
		frames(30);
		// With no coins left, the collector steps one cell up toward home.
		Assert.Equal(new Vector3(0.5f, -2.5f, 0), c.position);
	}

	[Fact]
	public void  pathfindingGlidesOntoPlayer (){
		Scene.objects.Clear();
		start.make("Player", "Player", 1, 0);
		Transform follower = start.make("follower", "Untagged", 0, 0, typeof(pathfinding)).transform;
		frames(1);
		// Two units a second at a deltaTime of 1/60 gives 2/60 after one frame.
		Assert.Equal(2f / 60, follower.position.x, 5);
		frames(40);
		// 41 frames would cover 82/60 units, but MoveTowards stops exactly on the player at x 1.
		Assert.Equal(new Vector3(1, 0, 0), follower.position);
	}

	[Fact]
	public void  gridPrintsBoardCentre (){
		// The grid prints its Renderer's bounds centre, here its position (8, -5).
		Assert.Contains("(8.0, -5.0, 0.0)", output(() => play()));
	}
	}
