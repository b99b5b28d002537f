/*
 * Chases the object named "Square" one unit at a time, stepping every 15 frames along the axis
 * with the larger gap, so it moves on the grid and never diagonally.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
	public class enemy : MonoBehaviour
	{


	public GameObject c;
	public int count = 0;

	public virtual void  Start (){
	count = 0;
	}
	
	public virtual void  Update (){
	count++;
	if(count == 15)
		{
		int movex = 1;
			int movey = 1;
		// Find runs on every step, so an object named "Square" must exist whenever the counter
		// reaches 15.
		float playerx = GameObject.Find("Square").transform.position.x;
		float playery = GameObject.Find("Square").transform.position.y;
		if(transform.position.x > playerx) movex = -1;
		if(transform.position.y > playery) movey = -1;
		
	        Vector3 position = transform.position;
	        if(Mathf.Abs(playerx - transform.position.x)>Mathf.Abs(playery - transform.position.y))
	        {
	            position.x += movex;
	        }
	        else
	        {
	            position.y += movey;
	        }
	        transform.position = position;
	count = 0;
		}
	}
	
	public virtual IEnumerator  wait (){
	
		yield return new WaitForSeconds(5);
		}
	
	public virtual void  OnTriggerEnter2D ( Collider2D hit  ){
	
	}
	
	}
