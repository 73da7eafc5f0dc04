/*
 * Asks for a nickname when none is saved. The name is limited to letters, digits and underscores,
 * then posted to a server. The name is stored locally only when the server's reply accepts it.
 * modeSend hides the form while a request is pending or a name exists. Any failure sets it false
 * so the form comes back.
 */
using UnityEngine;
using System.Collections;

public class sendnike : MonoBehaviour
{
	public GUIStyle nick_box;
	public GUIStyle button;
	public string urlsendnick = "http://bramevio.example/sendnick.php";
	private string usernameTemp = string.Empty;
	private bool modeSend;
	
	/// <summary>
	/// Posts the name in a "nick" field. A network error logs the error and shows the form again;
	/// otherwise the reply text goes to replysendnick.
	/// </summary>
	IEnumerator sendnick( string username )
	{
		WWWForm form = new WWWForm ();
		form.AddField ("nick", username);
		WWW www = new WWW (urlsendnick, form);
		yield return www;
		if(!string.IsNullOrEmpty(www.error)){Debug.Log(www.error); modeSend = false;}
		else
		{
			if (www.isDone)
			{
				replysendnick(www.text);
			}
		}
	}
	
	void Start ()
	{
		button.fontSize = Screen.width/35;
		nick_box.fontSize = Screen.width/35;
		// A saved username hides the form for this session.
		if(PlayerPrefs.GetString("username")!=string.Empty)
		{
			modeSend = true;
		}
	}

	void replysendnick(string msg)
	{
		// Only the second character of the reply counts. "0" means the name is taken, "1" saves
		// usernameTemp, and anything else is an error. Replies shorter than two characters reopen
		// the form. For example, reply "x1" saves the name.
		if(msg.Length>1)
		{
			if(msg[1].ToString()=="0")
			{
				modeSend = false;
				Debug.Log("имя занятое");
			}
			else if(msg[1].ToString()=="1")
			{
				PlayerPrefs.SetString("username", usernameTemp);
			}
			else
			{
				Debug.Log ("error");
				modeSend = false;
			}
		}
		else
		{
			modeSend = false;
		}
	}
	
	void OnGUI()
	{
		GUI.depth = 1;
		if(!modeSend)
		{
			GUILayout.BeginArea(new Rect(Screen.width/2-150, Screen.height/2-100, 300, 500));
			GUI.SetNextControlName("MyTextField");
			// Input is capped at 10 characters. An empty field keeps focus.
			usernameTemp = GUILayout.TextField (usernameTemp, 10, nick_box);
			if(usernameTemp==string.Empty){GUI.FocusControl("MyTextField");}
			GUILayout.EndArea();
			// Submit appears only after something has been typed.
			if(usernameTemp.Length>0 && !modeSend)
			{
				if(GUI.Button (new Rect(Screen.width/2.5f, Screen.height/2.2f, 
				Screen.width/5, Screen.height/10), "Отправить", button)) 
				{
					ControlString();
				}
			}
		}
	}
	
	void ControlString()
	{
		bool invalid_char = false;
		string new_usernameTemp = string.Empty;
		// Keeps only A–Z, a–z, 0–9 and '_'. Input "ab c" becomes "abc" in the field, nothing is
		// sent, and the next press sends it.
		for(int i=0; i<usernameTemp.Length; i++)
		{
			if((usernameTemp[i] >= 'A' && usernameTemp[i] <= 'Z') || (usernameTemp[i] >= 'a' && usernameTemp[i] <= 'z') 
			|| (usernameTemp[i] >= '0' && usernameTemp[i] <= '9') || (usernameTemp[i] == '_'))
			{
				new_usernameTemp += usernameTemp[i];
			}
			else
			{
				invalid_char = true;
			}
		}
		usernameTemp = new_usernameTemp;
		if(!invalid_char)
		{
			// Hiding the form before the coroutine starts stops repeat sends until a reply
			// arrives.
			modeSend = true;
			StartCoroutine( sendnick (usernameTemp) );
		}
	}
}
