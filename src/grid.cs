/*
 * Holds grid settings and a per-cell color and filling flag; on start it reads its own Renderer
 * and prints the center of its bounds to the console.
 */
using System;
using UnityEngine;

	// Object that holds information about one grid tile
	[System.Serializable]
	public class GridCell
	{
		public Color color = Color.white;
		public bool filling;
	}

	[System.Serializable]
	public class grid : MonoBehaviour
	{
		public int width = 20, height = 20;
		public GridCell[,] cells;
		public float cellSize = 1;
		public Renderer bound;

		public virtual void Start()
		{
			bound = GetComponent<Renderer>();
	        Vector3 center = bound.bounds.center;
	        print(center);
		
		}
		
		public virtual void  Update (){

		}

	}
