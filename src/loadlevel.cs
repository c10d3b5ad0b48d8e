/*
 * Menu button handlers: Play loads scene 1, More opens a store page in the browser, Erase wipes
 * every saved PlayerPrefs entry.
 */
using UnityEngine;
using System;

[System.Serializable]
public class loadlevel : MonoBehaviour
{
				public virtual void Play ()
				{
								Application.LoadLevel (1);
								
				}
				public virtual void More ()
				{
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Games&hl=fr");		
				}
				public virtual void Erase ()
				{
								PlayerPrefs.DeleteAll ();
				}
}
