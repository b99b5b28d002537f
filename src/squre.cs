/*
 * Drives the player square: held arrow keys move it one unit at most every 7 frames, wall checks
 * undo steps that leave the play area, and each change of direction records the position. Picking
 * up a coin raises the count shown on a UI label, and touching an enemy sends the square back to
 * its start position.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

	[System.Serializable]
	public class squre : MonoBehaviour
	{
	public GameObject square;
	public String lastKey;
	public String currKey;
	public int count = 0;
	public tilescript ts;
	
	public float startX;
	public float startY;
	
	public float rightWall;
	public float leftWall;
	public float upWall;
	public float downWall;
	
	public UnityScript.Lang.Array array = new UnityScript.Lang.Array();
	
	public GameObject[,] cells;
	public int columns = 16;
	public int rows = 10;
	public int coinCount;
	public String countMoney;
	public Text gui_money;
	
	public virtual void  Start (){
		currKey = "start";
		count = 0;
		
		cells = new GameObject[columns, rows];
	}
	
	public virtual void  Update (){
		Vector3 position = transform.position;
	    count++;
		// The counter resets only when a key moves the square, so after an idle spell the next
		// press acts at once; up wins over down, left and right when several keys are held.
		if(count >= 7)
		{
		   if(Input.GetKey(KeyCode.UpArrow)) 
		   {
		   	  lastKey = "up";
		   		position.y += 1;
		   		count = 0;
		   }
		   else if(Input.GetKey(KeyCode.DownArrow))
		   {
		   	  lastKey ="down";
		   		position.y -= 1;
		   		count = 0;
		   }
		   else if(Input.GetKey(KeyCode.LeftArrow))
		   {
		   	  lastKey ="left";
		   		position.x -= 1;
		   		count = 0;
		   }
		   else if(Input.GetKey(KeyCode.RightArrow))
		   {
		   	lastKey ="right";
		   		position.x += 1;
		   		count = 0;
		   } 
		   
		   
		   //bound the square
		   if(position.x < leftWall) position.x += 1;
		   if(position.x > rightWall) position.x -= 1;
		   if(position.y > upWall) position.y -= 1;
		   if(position.y < downWall) position.y += 1;
		   
		   // currKey starts as "start", so the first move is always recorded; the position is
		   // pushed after the wall check has run.
		   if(lastKey != currKey) array.Push(position);
		  
		   currKey = lastKey;
		   
		   transform.position = position;
		   
	}
	}
	
	public virtual void  OnTriggerEnter2D ( Collider2D hit  ){
		if(hit.gameObject.tag == "coin")
		{
			AddMoney(++coinCount);
		
		}
	  if(hit.gameObject.tag == "enemy")
		{
		print("hit enemy");
	  		Vector3 p = transform.position;
	  		p.x = startX;
	  		p.y = startY;
	  		transform.position = p;
	  		
		}	
		
		
	}
	
	public virtual void  AddMoney ( int amount  ){
		// Called with the already incremented count, so amount equals coinCount, and the label is
		// written from coinCount.
		if (amount == 0) 
		countMoney = "Coins: 0";
		else
		gui_money.text = "Coins: " + coinCount.ToString();
		print(coinCount);
	}
	
	}
