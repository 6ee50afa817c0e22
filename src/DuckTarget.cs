/*
 * Calls gameCont.scored and destroys itself when any collider outside layer 9 enters its trigger.
 */
using UnityEngine;
 
public class DuckTarget : MonoBehaviour {
	public gameController gameCont ;
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.layer != 9){
			gameCont.scored();
			Destroy(this.gameObject);
			
		}
	}
	
	
	
	

}
