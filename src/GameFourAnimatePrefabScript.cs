/*
 * Cycles sprites on a loop while alive, and starts a death sequence when an object enters. The
 * death sequence turns the sprite and drops it frame by frame in Update, then stops the generator
 * and restarts the game after a pause.
 */
using UnityEngine;
using System.Collections;

public class GameFourAnimatePrefabScript : MonoBehaviour {

    public Sprite[] sprites;
    public float TimeAnimate;
    public bool isDeath;
    bool startDeath;
    public SpriteRenderer SpriteRender;
    public TouchAction touch;

    public GeneratorObjectScript GeneratorObj;
    public Four4PrefabController parentController;
    public musicsource musSource;

    // Use this for initialization
    void Start()
    {
        if(SpriteRender == null)
        {
            SpriteRender = GetComponent<SpriteRenderer>();
        }
        StartAnimate ();
    }

    /// <summary>
    /// Shows each sprite for TimeAnimate seconds, then starts a fresh copy of itself, so the cycle
    /// repeats until the coroutines are stopped.
    /// </summary>
    IEnumerator Animate()
    {
        for(int i = 0; i < sprites.Length; i++)
        {

            SpriteRender.sprite = sprites[i];
            yield return new WaitForSeconds(TimeAnimate);
        }
        StartCoroutine (Animate ());
    }
    
    /// <summary>
    /// Without reset, a dead object stays still; passing true clears isDeath so the loop and
    /// collider come back.
    /// </summary>
    public void StartAnimate(bool reset = false)
    {
        if(reset)
        {
            isDeath = false;
        }
        if (!isDeath)
        {
            StopAllCoroutines();
            StartCoroutine(Animate());
            GetComponent<BoxCollider2D>().enabled = true;
            startDeath = false;
            isDeath = false;
        }
    }

    public void StopAnimate()
    {
        StopAllCoroutines();
        GetComponent<BoxCollider2D>().enabled = false;
    }

	// Update is called once per frame
	void Update () {
        if (startDeath)
        {
            Death();
        }
    }

    public void StartDeath()
    {
        startDeath = true;
        isDeath = true;

        Debug.Log("Start Death");
        
        parentController.animation.Stop();
        GetComponent<BoxCollider2D>().enabled = false;
        startDeath = true;
    }

    // Death
    void Death()
    {
        // At 60 frames per second, each frame adds about 0.26 to the rotation z value and lowers
        // the object by about 0.26 units, so from y = 5 the fall lasts about 20 frames.
        float speed = 15.5f;

        if (transform.rotation.z <= 120)
        {
            transform.rotation = new Quaternion(
                    transform.rotation.x,
                    transform.rotation.y,
                    transform.rotation.z + speed * Time.deltaTime,
                    transform.rotation.w
                );
        }
        if (transform.position.y >= 0)
        {
            

            transform.position -= new Vector3(0, speed * Time.deltaTime, 0);
        }
        else
        {
            // Clearing the flag makes Update stop calling Death, so the pause coroutine is started
            // only once.
            startDeath = false;
            StartCoroutine(stopGamePause());
        }
    }

    void StopGame()
    {
        Debug.Log("StopGame");
        StopAnimate();
    }

    public void OnEnter(PrefabObjectScript Obj)
    {
        // Only the first hit counts: once death has begun, later entries do nothing.
        if (!startDeath)
        {
            GetComponent<Collider2D>().enabled = false;
            StartDeath();
        }
        Debug.Log("StartDeath");
    }

    IEnumerator stopGamePause()
    {
        Debug.Log("StopGamePause");
        
        // The generator is halted before the one-second wait so no new objects appear before the
        // game restarts with the same game number.
        GeneratorObj.StopAllCoroutines();
        yield return new WaitForSeconds(1.0f);
        touch.startGame(touch.GameNum);

    }
}
