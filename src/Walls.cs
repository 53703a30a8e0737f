using UnityEngine;

public class Walls : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D other) {
        // Walls remove bullets from both sides so shots do not leave the play area.
        if(other.gameObject.tag == "playerBullet" || other.gameObject.tag == "EnemyBullet"){
            Destroy(other.gameObject);
        }
    }
}
