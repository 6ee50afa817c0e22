using UnityEngine;
 
public class rotator : MonoBehaviour
{
   	// Update is called once per frame
   	public virtual void  Update (){
      	
      	
		// Turns one degree about x and y every frame, so speed depends on frame rate.
		transform.Rotate(1,1,0);
   }
       
       
}
