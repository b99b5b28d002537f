/*
 * Moves this object one unit toward the nearest coin-tagged object every 30 frames, stepping only
 * along the axis with the larger gap, so it walks a grid path rather than diagonally.
 */
using UnityEngine;

	[System.Serializable]
	public class collector : MonoBehaviour
	{
	 public GameObject enemy;
	 public int count = 0;
	
	public virtual void  Start (){
		count = 0;
	}
	
	public virtual void  Update (){
		count++;
		if(count == 30)
		{
			int movex = 1;
			int movey = 1;
			GameObject[] candyTargets = GameObject.FindGameObjectsWithTag("coin");
			float dist = Mathf.Infinity;
			GameObject bestTarget = null;
			float xtarget = 0;
			float ytarget = 0;
			// Squared distance is enough to pick the nearest coin; the target coordinates follow
			// the best coin found so far, and with no coins they stay at (0, 0).
			for(int i = 0; i < candyTargets.Length; i++){
				float diffx = (candyTargets[i].transform.position.x - transform.position.x);
				float diffy = (candyTargets[i].transform.position.y - transform.position.y);
				float curDistance = ((diffx * diffx) + (diffy * diffy));
				
				if(curDistance < dist){
					dist = curDistance;
					bestTarget = candyTargets[i];
				}
				xtarget = bestTarget.transform.position.x;
				ytarget = bestTarget.transform.position.y;
			}
			if(transform.position.x > xtarget) movex = -1;
			if(transform.position.y > ytarget) movey = -1;
			
        Vector3 position = transform.position;
        // Example: at (2, -3) with a coin at (5, -2), the x gap of 3 beats the y gap of 1, so x
        // becomes 3; equal gaps move along y.
        if(Mathf.Abs(xtarget - transform.position.x)>Mathf.Abs(ytarget - transform.position.y))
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
		
		
	}
