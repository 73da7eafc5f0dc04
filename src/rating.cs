/*
 * Draws a rating button that opens a five-star dialog until the saved "done" flag is set. Picking
 * stars sets idRat. Save marks rating done, and for 4 or 5 stars also opens the store page.
 */
using UnityEngine;

public class rating : MonoBehaviour
{
	bool rat;
	int done,idRat;
	public GUIStyle clear_button, button, fon_rating, star_rating, rating_box;
	
	void Start ()
	{
		button.fontSize = Screen.width/35;
		// A nonzero "done" stops the rating button from opening the dialog.
		done = PlayerPrefs.GetInt("done");
		rat = false;
	}
	
	void Update ()
	{
		// Polls the saved flag so it takes effect when it is set elsewhere after Start.
		if(done==0)
		{
			done = PlayerPrefs.GetInt("done");
		}
	}
	
	void OnGUI ()
	{
		if(GUI.Button (new Rect(Screen.width*0.01f, Screen.height/1.16f,
		Screen.width/4, Screen.height/13), "", rating_box))
		{
			if(done==0)
			{
				rat=true;
			}
		}
		if(rat)
		{
			GUI.Box (new Rect( Screen.width/4f, Screen.height/6, 
			Screen.width/2, Screen.height/4), "", fon_rating);
			// Five transparent buttons over the star slots set idRat from 1 to 5, left to right.
			if(GUI.Button (new Rect( Screen.width/3.36f, Screen.height/3.86f, 
			Screen.width/13, Screen.height/8.5f), "", clear_button)) 
			{
				idRat=1;
			}
			if(GUI.Button (new Rect( Screen.width/2.635f, Screen.height/3.86f, 
			Screen.width/13, Screen.height/8.5f), "", clear_button)) 
			{
				idRat=2;
			}
			if(GUI.Button (new Rect( Screen.width/2.17f, Screen.height/3.86f, 
			Screen.width/13, Screen.height/8.5f), "", clear_button)) 
			{
				idRat=3;
			}
			if(GUI.Button (new Rect( Screen.width/1.844f, Screen.height/3.86f, 
			Screen.width/13, Screen.height/8.5f), "", clear_button)) 
			{
				idRat=4;
			}
			if(GUI.Button (new Rect( Screen.width/1.603f, Screen.height/3.86f, 
			Screen.width/13, Screen.height/8.5f), "", clear_button)) 
			{
				idRat=5;
			}
			if(GUI.Button (new Rect( Screen.width/3.6f, Screen.height/2.25f, 
			Screen.width/5, Screen.height/10), "Close", button)) 
			{
				// Close discards the choice, so reopening starts with no stars.
				rat=false;idRat=0;
			}
			// For 4 or 5 stars, Save also opens the store page. For 1 to 3, it only records
			// "done". With idRat 0, the Save button is drawn but a press does nothing.
			if(idRat>=4)
			{
				if(GUI.Button (new Rect( Screen.width/1.91f, Screen.height/2.25f, 
				Screen.width/5, Screen.height/10), "Save", button) && idRat!=0) 
				{
					rat=false;PlayerPrefs.SetInt("done", 1);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.BrameVio.SuperRocket");
				}
			}
			else
			{
				if(GUI.Button (new Rect( Screen.width/1.91f, Screen.height/2.25f, 
				Screen.width/5, Screen.height/10), "Save", button) && idRat!=0) 
				{
					rat=false;PlayerPrefs.SetInt("done", 1);
				}
			}
			// Stars are drawn cumulatively: idRat 3 fills the first three slots.
			if(idRat>=1)
			{
				GUI.Box (new Rect( Screen.width/3.43f, Screen.height/4.65f, 
				Screen.width/11, Screen.height/7), "", star_rating);
			}
			if(idRat>=2)
			{
				GUI.Box (new Rect( Screen.width/2.685f, Screen.height/4.65f, 
				Screen.width/11, Screen.height/7), "", star_rating);
			}
			if(idRat>=3)
			{
				GUI.Box (new Rect( Screen.width/2.2f, Screen.height/4.65f, 
				Screen.width/11, Screen.height/7), "", star_rating);
			}
			if(idRat>=4)
			{
				GUI.Box (new Rect( Screen.width/1.866f, Screen.height/4.65f, 
				Screen.width/11, Screen.height/7), "", star_rating);
			}
			if(idRat==5)
			{
				GUI.Box (new Rect( Screen.width/1.62f, Screen.height/4.65f, 
				Screen.width/11, Screen.height/7), "", star_rating);
			}
		}
	}

}
