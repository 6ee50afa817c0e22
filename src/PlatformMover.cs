/*
 * Eases the object along world z between its start position and a point limit units past it,
 * swapping target every howLong seconds; layer-9 objects entering its trigger pass on their x
 * velocity.
 */
using UnityEngine;
 
public class PlatformMover : MonoBehaviour
{
       
    private float direct ;    
    public float limit = 10;
    public float speed = 0.5f;
	public int howLong = 3;
	
	
    private Vector3 golimit;
 
    private Vector3 originalPos;
   
    public virtual void  Start (){
        originalPos = transform.position;
        golimit = originalPos + limit * new Vector3(0, 0, 1);
        direct = 1;
        InvokeRepeating("changeDir", howLong, howLong);
    }
	
	public virtual void  changeDir (){
         
         
        // direct 1 means heading out; with start z 0 and limit 10, targets alternate z 10, then z
        // 0.
        if (direct == 1){
			golimit = originalPos;
			direct = 2;
        }
           
        else if (direct == 2){
 			golimit = originalPos + limit * new Vector3(0, 0, 1);
            direct = 1;
        }
       
    }
   
    public virtual void  FixedUpdate (){			
 
            // Covers a fraction of the remaining gap per step, slowing as it nears the target.
            transform.position = Vector3.Lerp(transform.position, golimit, Time.deltaTime * 2);
                 
    }
 
    public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.layer == 9){
			var velocity = rigidbody.velocity;
            velocity.x = other.gameObject.rigidbody.velocity.x;
            rigidbody.velocity = velocity;
		}
    }

	
}
