/*
 * Scrolls two background tiles horizontally each physics step and wraps whichever tile crosses the
 * sp threshold back to sp_up, so the pair repeats endlessly. Start derives the tile spacing and
 * both thresholds from the tiles' starting x positions, and FixedUpdate then runs the left or
 * right routine chosen by right.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public float speed;
	public GameObject bcg1, bcg2;
	private bool current_bcg1;
	public float scale_x;
	public float left_x = 0.4f;
	public bool right;
    public bool isCloud = false;
	
	public float bcg_z = 6;
	
	Vector3 transform_bcg1, transform_bcg2;
	float sp, sp_up, pos_translate;
	
	// Use this for initialization
	void Start () 
	{
		current_bcg1 = true;
        if (!isCloud) {
            // Non-cloud speed is scaled by deltaTime here and again on each step, while cloud
            // speed is scaled only per step.
            speed *= Time.deltaTime;
		}
		
    	if (!right) {
            // For example, left_x 0.4 with bcg1 at 0.4 and bcg2 at 10.4 gives scale_x 10, sp -9.6
            // and sp_up 10.4.
            scale_x = bcg2.transform.position.x-bcg1.transform.position.x;
    		sp = left_x - scale_x;
    		sp_up = left_x + scale_x;
    	}
    	else {
        	scale_x = bcg2.transform.position.x+bcg1.transform.position.x;
            
            if (!isCloud) {
                // Negated so that the subtraction in moveBackgroundRight increases x.
                speed *= -1;
            }
        	sp = left_x + scale_x;
        	sp_up = left_x - scale_x;
    	}
    	
    	// The move routines write only x and y, so every tile is kept at depth bcg_z.
    	transform_bcg1 = new Vector3(0f, 0f, bcg_z);
    	transform_bcg2 = new Vector3(0f, 0f, bcg_z);
	}
	
	void FixedUpdate () 
	{
		moveBackground();
	}
	
	void moveBackground()
	{
		if (right) {
			moveBackgroundRight();
		}
		else {
			moveBackgroundLeft();
		}
		
	}
	
	void moveBackgroundLeft()
	{
		transform_bcg1.x = 0f;
        transform_bcg1.y = 0f;
        transform_bcg2.x = 0f;
        transform_bcg2.y = 0f;
        
        pos_translate = speed * Time.deltaTime;
        
        // A tile at or past sp jumps to just short of sp_up unless the other tile sits exactly
        // there, and the shared move below then shifts it again.
        if (bcg1.transform.position.x <= sp && bcg2.transform.position.x != sp_up)
        {
            transform_bcg1.x = sp_up - pos_translate;
            transform_bcg1.y = bcg1.transform.position.y;
            bcg1.transform.position = transform_bcg1;
        }
        else if (bcg2.transform.position.x <= sp && bcg1.transform.position.x != sp_up)
        {
            transform_bcg2.x = sp_up - pos_translate;
            transform_bcg2.y = bcg2.transform.position.y;
            bcg2.transform.position = transform_bcg2;
        }
        
        transform_bcg1.x = bcg1.transform.position.x - pos_translate;
        transform_bcg1.y = bcg1.transform.position.y;
        bcg1.transform.position = transform_bcg1;
        
        transform_bcg2.x = bcg2.transform.position.x - pos_translate;
        transform_bcg2.y = bcg2.transform.position.y;
        bcg2.transform.position = transform_bcg2;
    }
    
    void moveBackgroundRight() 
    {
        transform_bcg1.x = 0f;
        transform_bcg1.y = 0f;
        transform_bcg2.x = 0f;
        transform_bcg2.y = 0f;
        
        // A tile past sp is snapped to sp_up and the method returns, so neither tile moves on that
        // step.
        if (bcg1.transform.position.x > sp) 
        {
            transform_bcg1.x = sp_up;
            transform_bcg1.y = bcg1.transform.position.y;
            bcg1.transform.position = transform_bcg1;

            return ;
        } 
        else if (bcg2.transform.position.x > sp) 
        {
            transform_bcg2.x = sp_up;
            transform_bcg2.y = bcg2.transform.position.y;
            bcg2.transform.position = transform_bcg2;
            return ;
        }
        
        pos_translate = speed * Time.deltaTime;
        
        transform_bcg1.x = bcg1.transform.position.x - pos_translate;
        transform_bcg1.y = bcg1.transform.position.y;
        bcg1.transform.position = transform_bcg1;
        
        transform_bcg2.x = bcg2.transform.position.x - pos_translate;
        transform_bcg2.y = bcg2.transform.position.y;
        bcg2.transform.position = transform_bcg2;
    }
}
