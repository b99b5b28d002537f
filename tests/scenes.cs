// One test a job, through the scenes as the start lays them out. One class, as the scene is shared state.
using System;
using System.IO;
using UnityEngine;
using Xunit;

	public class scenes
	{
	// The title scene, then scene1 by a click on a play button.
	static squre  play (){
		start.begin();
		start.step("click 400 320");
		return GameObject.Find("Square").GetComponent<squre>();
	}

	static void  hold ( string key, int steps ){
		for (int i = 0; i < steps; i++) start.step(key);
	}

	static string  output ( Action run ){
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
		Assert.Equal(new Vector3(1.5f, -0.5f, 0), sq.transform.position);
		hold("LeftArrow", 2);
		start.step("UpArrow");
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), sq.transform.position);
	}

	[Fact]
	public void  boardHasTilesHomeAndEnemyBase (){
		squre sq = play();
		GameObject[] tiles = GameObject.FindGameObjectsWithTag("tile");
		Assert.Equal(160, tiles.Length);
		Assert.All(tiles, t => Assert.True(t.GetComponent<Collider2D>().isTrigger));
		Assert.Equal("home", sq.ts.cells[0, 0].tag);
		Assert.Equal("enemy_base", sq.ts.cells[15, 9].tag);
	}

	[Fact]
	public void  gridPrintsBoardCentre (){
		Assert.Contains("(8.0, -5.0, 0.0)", output(() => play()));
	}
	}
