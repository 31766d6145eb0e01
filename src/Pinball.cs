/*
 * Pushes the object named Player with a force of 5000 along one world axis when a trigger contact
 * starts with a collider whose object shares its name with one of four objects found by name, one
 * per direction on X and Z.
 */
using UnityEngine;
 

public class Pinball : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider other) {
		// Names are compared, not objects, so any object bearing the same name gives the push.
		if (other.gameObject.name == GameObject.Find("pinballPositiveX").gameObject.name) {  
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(50 * 100, 0, 0));
			Debug.Log("ss");
	 	}
		
		
		if (other.gameObject.name == GameObject.Find("pinballNegativeX").gameObject.name) {  
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(-50 * 100, 0, 0));
			Debug.Log("ss");
	 	}
		

		if (other.gameObject.name == GameObject.Find("pinballNegativeZ").gameObject.name) {  
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0, 0, -50 * 100));
			Debug.Log("ss");
	 	} 
	 
			if (other.gameObject.name == GameObject.Find("pinballPositiveZ").gameObject.name) {  
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0, 0,50 * 100));
			Debug.Log("ss");
	 	} 	
	}
}
