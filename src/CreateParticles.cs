/*
 * At startup, scatters 525 blood objects on the z = 0 plane, 175 from each of three prefabs. Each
 * one gets a random x from -30 to 200 and a random y from -70 to 5.
 */
using UnityEngine;

public class CreateParticles : MonoBehaviour {

	public GameObject blood1;
	public GameObject blood2;
	public GameObject blood3;

	// Use this for initialization
	void Start () {
		for (int i = 0; i < 175; i++) {
			Instantiate(blood1,new Vector3(Random.Range(-30,200f),Random.Range(-70,5f),0),Quaternion.identity);
		}
		for (int i = 0; i < 175; i++) {
			Instantiate(blood2,new Vector3(Random.Range(-30,200f),Random.Range(-70,5f),0),Quaternion.identity);
		}
		for (int i = 0; i < 175; i++) {
			Instantiate(blood3,new Vector3(Random.Range(-30,200f),Random.Range(-70,5f),0),Quaternion.identity);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
