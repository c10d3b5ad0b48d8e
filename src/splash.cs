/*
 * Shows object d for three seconds with the menu hidden, then hides d and shows the menu.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class splash : MonoBehaviour
{
		public GameObject d;
		public GameObject menu;
	
	public virtual IEnumerator  Start ()
    {
				menu.SetActive (false);
			d.SetActive(true);
			yield return new WaitForSeconds(3.0f);
			d.SetActive(false);
				menu.SetActive (true);
    }

	
	

	public virtual void Update()
    {
    
    }
}
