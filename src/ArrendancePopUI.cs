/*
 * Defines a component whose Start and Update hooks run no code.
 */
using UnityEngine;

public class ArrendancePopUI : MonoBehaviour {



	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
}
