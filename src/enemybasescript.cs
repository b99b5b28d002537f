/*
 * Spawns an enemy base from the prefab at a grid position and stores it in tilescript's cell array
 * at column x, row -y, tagged "enemy_base".
 */
using UnityEngine;

	[System.Serializable]
	public class enemybasescript : MonoBehaviour
	{
		public GameObject prefab;
		public GameObject[,] cells;
		public float rows = 0;
		public float columns = 0;
		public tilescript ts;
	
		public virtual void  Start (){
			rows = 7;
		}
	
		public virtual void  Update (){
		}
	
		public virtual void  makeHome ( Vector3 pos ){
			ts.cells[(int)(pos.x), (int)(-pos.y)] = GameObject.Instantiate(prefab, new Vector3(pos.x, pos.y, 0), Quaternion.identity);
			ts.cells[(int)(pos.x), (int)(-pos.y)].layer = 2;
			ts.cells[(int)(pos.x), (int)(-pos.y)].tag = "enemy_base";
		}
		
	}
