/*
 * Builds a columns by rows field of tile objects from the prefab, each with a trigger collider and
 * a gravity-free Rigidbody2D, and keeps them in cells for other scripts to index.
 */
using UnityEngine;

	[System.Serializable]
	public class tilescript : MonoBehaviour
	{
		public GameObject prefab;
		public GameObject[,] cells;
		public float rows = 0;
		public float columns = 0;

	
		public virtual void  Start (){
			cells = new GameObject[(int)columns, (int)rows];
			
			for (int c = 0; c < columns; c++) {
				for (int r = 0; r < rows; r++) {
					// Tile centers sit half a unit inside each cell, with rows running downward: c
					// = 2, r = 1 lands at (2.5, -1.5).
					cells[c, r] = GameObject.Instantiate(prefab,new Vector3((c + 0.5f), -1 * r -0.5f, 0),Quaternion.identity);
					cells[c, r].layer = 3;
					addCollider(cells[c, r]);
					cells[c, r].tag = "tile";
				}
			}
		}

	
		public virtual void  Update (){
		}
	
		public virtual void  addCollider ( GameObject tile  ){

			tile.AddComponent(typeof(BoxCollider2D));
			tile.GetComponent<Collider2D>().isTrigger = true;
			tile.AddComponent(typeof(Rigidbody2D));
			tile.GetComponent<Rigidbody2D>().mass = 0;
			tile.GetComponent<Rigidbody2D>().gravityScale = 0;
		}
	
		public virtual void  OnTriggerEnter2D ( Collider2D hit  ){
		
		}
		
		

}
