using UnityEngine;

	[System.Serializable]
	public class tilescript : MonoBehaviour
	{
		public GameObject prefab;
		public GameObject[,] cells;
		public float rows = 0;
		public float columns = 0;

	
		public virtual void  Start (){
			cells = (GameObject[,])System.Array.CreateInstance(typeof(GameObject), new int[]{(int)columns, (int)rows});
			float c = 0;
			float r = 0;
			
			for (c = 0; c < columns; c++) {
				for (r = 0; r < rows; r++) {
					cells[(int)c, (int)r] = GameObject.Instantiate(prefab,new Vector3((c + 0.5f), -1 * r -0.5f, 0),Quaternion.identity);
					cells[(int)c, (int)r].layer = 3;
					addCollider(cells[(int)c, (int)r]);
					cells[(int)c, (int)r].tag = "tile";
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
