/*
 * Spawns one copy of the spawn prefab at this object's position on the first frame it has no
 * children; didSpawn stops any repeat.
 */
using UnityEngine;

public class ChildrenCounter : MonoBehaviour {

	public GameObject spawn;
	private bool didSpawn;

	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
		
		if (transform.childCount == 0 && didSpawn == false) {
			Instantiate(spawn, new Vector3(transform.position.x,transform.position.y,0), Quaternion.identity);
			didSpawn = true;
		}
	}
}
