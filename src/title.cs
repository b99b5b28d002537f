/*
 * Draws the title screen, two blank buttons skinned by style and style2 inside a 400 by 400 group
 * centered on screen, and either button loads scene1.
 */
using UnityEngine;

	[System.Serializable]
	public class title : MonoBehaviour
	{
public GUIStyle style;
  public GUIStyle style2;

  public virtual void  Start (){
	
  }

    

  public virtual void  OnGUI (){
    GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
    
      StartPrompt();
   
    GUILayout.EndArea();
  }

  public virtual void  StartPrompt (){
    var width = 400;
    var height = 400;
    var left = Screen.width / 2;
    var top = Screen.height / 2;
    var halfWidth = width / 2;
    var halfHeight = height / 2;
    
    GUI.BeginGroup(new Rect(left - halfWidth, top - halfHeight, width, height));
      var buttonWidth = 200;
      var buttonHeight = 80;
      GUI.skin.button = style;
      // Integer division puts this button at left 100 and top 200 - 40 / 3 = 187; the second
      // button spans the full group width at top 270.
      if (GUI.Button(new Rect(halfWidth - buttonWidth / 2, halfHeight - buttonHeight / 2 / 3, buttonWidth, buttonHeight), "")){
        //play
        Application.LoadLevel("scene1");
      }
      GUI.skin.button = style2;
      if (GUI.Button(new Rect(halfWidth - 200, halfHeight - buttonHeight / 2 + 110, 400, buttonHeight), "")){
        //play
        Application.LoadLevel("scene1");
      }
    
    GUI.EndGroup();
  }
	}
