using UnityEngine;
 
public class gameController : MonoBehaviour
{
	private int pokes ;
	private int score  ;
	private bool gameOver;
	
	
	/// <summary>
	/// Set in the constructor, so every scene load starts with four pokes.
	/// </summary>
	public gameController (){
		pokes = 4;
	}
	
 	public virtual void  poked (){
 		--pokes;
		// Fires only on the exact step to zero; scoring still counts during the five second delay
		// before game over.
		if (pokes == 0){
			Invoke("endGame", 5);
		}
		
	}
	
	public virtual bool  canPoke (){
		
		
		// True while pokes is above zero.
		return pokes > 0;
    }
    
    public virtual void  endGame (){
		gameOver = true;
	}
     
 

 public virtual void  OnGUI (){
 		// Lays out the GUI for an 800 by 600 reference and scales it to the real screen size.
 		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width/800.0f, Screen.height/600.0f, 1));
          
          
          GUI.Label(new Rect (10, 50, 900, 130), "AVAILABLE BACON POKES " + pokes + "  SCORE " + score);
          GUI.Label(new Rect (10, 10, 800, 30), "INSTRUCTION: MOUSE & CLICK TO POKE ASS WITH BACON MAKE DUCK IN POCKETS");
          if (GUI.Button(new Rect(600, 10, 100,30), "QUIT"))
          		{
          			Application.Quit();
      		}
          
     
          
          if (pokes <= 0){
          		GUI.Label(new Rect(420, 260, 300, 30), "NO MORE DONKEY POKING PLEASE");
      }
          
          if (gameOver){
          		GUI.Label(new Rect(240, 300, 100, 70), "GAME OVER. FINAL SCORE " + score);
      		if (GUI.Button(new Rect(240, 370, 100,30), "PLAY AGAIN"))
          		{
          			// Reloading the scene recreates this controller, resetting pokes, score and
          			// gameOver.
          			Application.LoadLevel(Application.loadedLevel);
      		}
      }
 }

 public virtual void  scored (){
 		// Points after game over are dropped.
 		if (!gameOver){
 			score++;
		}
		
 }

}
