using UnityEngine;
 
public class firer : MonoBehaviour
{
   	
 	private float originalPosX;
 	
 	public gameController gameCont;
 	
   	public virtual void  Start (){
      	originalPosX = transform.position.x;
      	
   	}
   
  
   	
   	// Update is called once per frame
   	public virtual void  Update (){
      	// Clamps travel to at most 10 units below the starting x, the direction the push force
      	// drives it.
      	if (transform.position.x < originalPosX - 10){
        	transform.position = new Vector3(originalPosX - 10, transform.position.y, transform.position.z);
			}
	      	
       // Pokes fire on mouse release only while pokes remain, so each click spends exactly one.
       if (gameCont.canPoke()){
       	if (Input.GetMouseButtonUp(0)){         		
         	rigidbody.AddForce(new Vector3(-8000, 0, 0));
         	
         	gameCont.poked();
      		}
        	
		}
   	}
   
   		
       
       
}
