/*
 * Counts seconds alive in c, shows its whole part and the stored best, and writes c into
 * PlayerPrefs under "score " whenever it reaches the loaded best.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
[ExecuteInEditMode]
public class score : MonoBehaviour
{
				public float c;

				public float highscore;
				
				public int compteur;
				public bool vie;
				public GameObject joueur;
				public Text txtscrore;
				public Text txthscore;

		
	
	public virtual void Start()
				{
								joueur = GameObject.FindGameObjectWithTag ("Player");

				}

	public virtual void Update()
    {						
				if (PlayerPrefs.HasKey ("score ")) {
								Debug.Log ("has higscore ");
								highscore = PlayerPrefs.GetInt ("score ");
				}
				txtscrore.text = "score : " + compteur;
				txthscore.text = "highscore : " + highscore;

				if (c >= highscore) {
								PlayerPrefs.SetInt ("score ", (int)c);
								PlayerPrefs.Save ();
				}

				c += Time.deltaTime;
				// Drops the fraction: c = 7.8 gives 7.8 - 0.8 = 7.
				compteur = (int)(c - c % 1);

			
    
    }
}
