using UnityEngine;

/// <summary>
/// A fixed enemy that fires at the player on a timer and turns into a friendly unit when its health
/// runs out.
/// </summary>
public class StationaryEnemy : MonoBehaviour
{
    public GameObject enemyBullet;
    public GameObject friendlyVirus;
    public float thrust;
    public float fireRate;
    public float health;
    private float fireNow;
    private float shootDirectionx;
    private float shootDirectiony;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //for destroying when health is below 0
        if(health <= 0){
            // The friendly unit appears where the enemy stood, at z 0.
            Instantiate(friendlyVirus, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            Destroy(this.gameObject);
            return;
        }

        //for shooting at a player
        if (Time.time > fireNow)
        {
            fireNow = Time.time + fireRate;
            // The player is looked up by name every shot, so the scene needs an object named
            // "Player".
            Vector3 direction = GameObject.Find("Player").transform.position - transform.position;
            direction.Normalize();

            GameObject bulletObj = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            bulletObj.GetComponent<Rigidbody2D>().velocity = new Vector2(direction.x * thrust, direction.y * thrust);
        }
    }
    

    private void OnCollisionEnter2D(Collision2D other) {
        //if collides with player bullet, loses health
        if(other.gameObject.tag == "playerBullet"){
            Destroy(other.gameObject);
            // Each player bullet removes 25, so an enemy with health 100 falls after four hits.
            health = health - 25;
        }
    }
}
