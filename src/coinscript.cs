/*
 * Destroys the assigned coin object when anything tagged player_square or enemy enters this
 * object's 2D trigger.
 */
using UnityEngine;

	[System.Serializable]
	public class coinscript : MonoBehaviour
	{
	public GameObject coin;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter2D ( Collider2D hit  ){
		if ((hit.gameObject.tag == "player_square") || (hit.gameObject.tag == "enemy")){
			Object.Destroy(coin);
		}
	}
	
	}
