/*
 * Controls the player object each frame: it reads axis input to set the Rigidbody2D velocity,
 * turns the object to face the mouse, and fires bullet prefabs toward the cursor on a cooldown,
 * adding spread and rear shots when the power-up flags are set. An integer health from 0 to 6 is
 * shared between Update and the physics callbacks. Hits lower it and start a short hit-animation
 * timer, and heart pickups raise it. Each change is copied into three Health components, found by
 * name, that hold 0 to 2 points each, and Update loads the Lose scene once health reaches zero.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Hit points, set to 6 in Start. Heart pickups are refused at 6, and Update loads the Lose
    /// scene at 0 or below.
    /// </summary>
    private int health;
    public GameObject virusBullet;
    /// <summary>
    /// Must be assigned in the inspector, since Start does not look it up; Update writes its
    /// velocity every frame.
    /// </summary>
    public Rigidbody2D rb;
    /// <summary>
    /// Any value assigned here is replaced in Start by the Animator on this same object.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Speed of every spawned bullet, because each aim vector is normalized before it is multiplied
    /// by this value.
    /// </summary>
    public float thrust;
    /// <summary>
    /// Seconds between shots while the left mouse button is held.
    /// </summary>
    public float fireRate;
    /// <summary>
    /// Seconds left in the hit animation. A hit sets it to 0.2, Update counts it down, and it keeps
    /// going negative while idle.
    /// </summary>
    private float timer;
    /// <summary>
    /// When set, each shot adds two angled bullets beside the main one.
    /// </summary>
    public bool powerUp;
    /// <summary>
    /// When set, each shot adds one bullet fired directly away from the cursor.
    /// </summary>
    public bool powerUp2;
    /// <summary>
    /// Time.time after which the next shot is allowed; starting at 0 lets the first click fire at
    /// once.
    /// </summary>
    private float fireNow;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        //fill up player health bar
        anim = GetComponent<Animator>();
        fireNow = 0.0f;
        health = 6;
        timer = 0f;
    }
    // Update is called once per frame
    void Update()
    {
        //This is for being hit animation
        timer -= Time.deltaTime;
        // After a hit sets timer to 0.2, isHit stays true for about 0.2 seconds, roughly 12 frames
        // at 60 frames per second. It is written false only while the flag is still set.
        if(timer > 0){
            anim.SetBool("isHit", true);
        } else if(anim.GetBool("isHit") && timer < 0){
            anim.SetBool("isHit", false);
        }
        

        //Lose code
        if (health <= 0)
        {
            // Checked every frame, so a hit from either collision handler that brings health to
            // zero leads here on the next Update.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Lose");
        }
        

        //for moving
        float moveHorizontal = Input.GetAxis("Horizontal");
        // GetAxis gives -1 to 1 per axis, and the two axes are not normalized together: full
        // diagonal input (1,1) has length about 1.41, so the diagonal velocity is that much larger
        // than speed.
        float moveVertical = Input.GetAxis("Vertical");
        Vector2 movement = new Vector2(moveHorizontal, moveVertical);
        rb.AddForce(movement * speed/3);
        // Setting velocity directly makes movement follow the input every frame, and with both
        // axes at zero the velocity becomes zero.
        rb.velocity = movement * speed;

        //for look towards mouse
        Vector3 pos = Input.mousePosition;
        // The comparison happens in screen pixels: the player's position is projected to the
        // screen and subtracted from the mouse position.
        Vector3 target = Camera.main.WorldToScreenPoint(transform.localPosition);
        pos.x -= target.x;
        pos.y -= target.y;
        Vector2 dif = new Vector2(pos.x, pos.y);
        // Atan2 measures the angle from the screen's +x axis. A cursor straight above the player
        // gives 90 degrees and straight left gives 180, so the object's local +x side points at
        // the cursor.
        var angle = Mathf.Atan2(dif.y, dif.x) * Mathf.Rad2Deg;
        this.transform.rotation = Quaternion.Euler(0f, 0f, angle);

        //For shooting
        Vector3 direction = new Vector3();
        direction.z = 0;
        direction = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        direction -= transform.position;

        // With fireRate 0.25, a shot at Time.time 10 sets fireNow to 10.25, so holding the button
        // fires about four times a second.
        if (Input.GetMouseButton(0) && Time.time > fireNow)
        {
            fireNow = Time.time + fireRate;
            direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
            // Zeroing z keeps the aim in the 2D plane, so after Normalize the bullet's speed in x
            // and y equals thrust.
            direction.z = 0;
            direction.Normalize();

            // Bullets spawn at the player's x and y on z 0 with identity rotation, so their facing
            // does not follow the aim.
            GameObject bulletObj = Instantiate(virusBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            bulletObj.GetComponent<Rigidbody2D>().velocity = new Vector2(direction.x * thrust, direction.y * thrust);

            if(powerUp){
                // This bullet still spawns at the player, but it aims from a point offset by
                // (+1,+1), which tilts its path away from the main shot. The farther away the
                // cursor is, the smaller that angle becomes.
                direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - new Vector3(transform.position.x + 1, transform.position.y + 1, 0);
                direction.z = 0;
                direction.Normalize();

                GameObject bulletObj1 = Instantiate(virusBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
                bulletObj1.GetComponent<Rigidbody2D>().velocity = new Vector2(direction.x * thrust, direction.y * thrust);

                // The (-1,-1) offset tilts the third bullet to the opposite side of the main shot.
                // When aiming exactly along that diagonal, all three directions coincide.
                direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - new Vector3(transform.position.x - 1, transform.position.y - 1, 0);
                direction.z = 0;
                direction.Normalize();

                GameObject bulletObj2 = Instantiate(virusBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
                bulletObj2.GetComponent<Rigidbody2D>().velocity = new Vector2(direction.x * thrust, direction.y * thrust);
            }
            if(powerUp2){
                direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
                direction.z = 0;
                direction.Normalize();
                
                GameObject bulletObj1 = Instantiate(virusBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
                // Negating the aim sends this bullet straight behind the player; with both flags
                // set, one shot fires four bullets.
                bulletObj1.GetComponent<Rigidbody2D>().velocity = new Vector2(-direction.x * thrust, -direction.y * thrust);
            }

        }
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "Heart")
        {
            // At full health the heart is left in place, because Destroy is only reached inside
            // this check.
            if(health != 6){
                health ++;
                if (health > 6){
                    health = 6;
                }
                Destroy(other.gameObject);
            
                // The three bars hold up to 2 points each and fill left to right; for health 3,
                // Left gets 2, Mid 1 and Right 0. Objects with these exact names and a Health
                // component must exist, since Find runs on every change.
                if(health == 6){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 2;
                } else if(health == 5){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 1;
                } else if(health == 4){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
                } else if(health == 3){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 1;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
                } else if(health == 2){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
                } else if(health == 1){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 1;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
                } else if(health == 0){
                    GameObject.Find("LeftHealth").GetComponent<Health>().health = 0;
                    GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                    GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
                }
            }
        }
        
    } 
    private void OnCollisionEnter2D(Collision2D other) {
        if (other.gameObject.tag == "Electro")
        {
            // Starts the 0.2-second hit animation that Update counts down. The Electro object is
            // not destroyed, so each new contact with it costs another point.
            timer = 0.2f;

            health --;
            
            // No branch matches values below 0. If several hits arrive before the Lose scene
            // loads, health can go negative and the bars stay at zero.
            if(health == 5){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 1;
            } else if(health == 4){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 3){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 1;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 2){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 1){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 1;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 0){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 0;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            }
        }//Collides with enemy bullet and destroys the enemy bullet
        if (other.gameObject.tag == "EnemyBullet")
        {
            timer = 0.2f;
            // Unlike Electro contacts, the enemy bullet is destroyed here, so it can hit only
            // once.
            Destroy(other.gameObject);
            health --;
            
            if(health == 5){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 1;
            } else if(health == 4){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 2;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 3){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 1;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 2){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 2;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 1){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 1;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            } else if(health == 0){
                GameObject.Find("LeftHealth").GetComponent<Health>().health = 0;
                GameObject.Find("MidHealth").GetComponent<Health>().health = 0;
                GameObject.Find("RightHealth").GetComponent<Health>().health = 0;
            }
        }
    }

}
