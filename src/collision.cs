/*
 * On any trigger contact, destroys its object and reloads scene 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public class collision : MonoBehaviour
	{
				public virtual void OnTriggerEnter (Collider other)
				{
								Destroy (gameObject);
								Application.LoadLevel (0);
				}
	}
