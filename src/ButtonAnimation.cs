using UnityEngine;

public class ButtonAnimation : MonoBehaviour {
	
	void Start () 
	{
		
	}
	void OnTriggerEnter(Collider other1) 
	{
		//Plays the gear animation when the ball touches the button
		if(other1.gameObject.name == GameObject.Find("ChamferBox008").gameObject.name)
		{
			GameObject.Find("gear").animation.Play();
			
		}
	}
}
