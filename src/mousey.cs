/*
 * Each frame maps the mouse's vertical screen position onto the object's z, clamped between -604
 * and -590.
 */
using UnityEngine;
 
public class mousey : MonoBehaviour {
	private Vector3 originalPos;
	
	private float tryPos ;
	
	public gameController gameCont ;
	
	// Use this for initialization
	public virtual void  Start (){
    	originalPos = transform.position;
    }

	// Update is called once per frame
	public virtual void  Update (){
	  	// originalPos.z offsets the mapping; e.g. z -600 with mouse y 100 gives -600 + 10 - 10 =
	  	// -600, inside the range.
	  	tryPos = originalPos.z  + Input.mousePosition.y * 0.1f - 10;
	  	
    	if (tryPos > -590){
      		transform.position = new Vector3(transform.position.x, transform.position.y,-590);
      		
      		
   		}
    	
    	 else if (tryPos < -604){
      		transform.position = new Vector3(transform.position.x, transform.position.y ,-604);
			
			
   		}
    	
    	 else {
      		transform.position = new Vector3(transform.position.x, transform.position.y ,tryPos);
			
			
				
   		}

	  	
	}
}
