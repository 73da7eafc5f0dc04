/*
 * Shows the map selection screen. Start sets up ads, localized strings and a random loading hint,
 * makes map 1 owned, and reads the saved records. Update rereads coins and the owned flag of the
 * selected map, then loads the map scene five seconds after Play. OnGUI draws the screen in layers
 * and handles input. Map buttons only change index_map. Buy buttons charge coins and set the saved
 * buy_map_N flags. Play starts the countdown only when the selected map is owned. All state shared
 * with other scenes goes through PlayerPrefs keys.
 */
using UnityEngine;

public class select_map : MonoBehaviour
{
	const string Address="http://twitter.com/intent/tweet";
	const string textT = "Steer your ship, collect coins, upgrade or buy a new ship.";
	const string url = "http://play.google.com/store/apps/details?id=com.BrameVio.TurboRiverRacingShip";
	const string lang = "en";
	string Title="Traffic Ship Racing 3d";

	/// <summary>
	/// Best distances, read once in Start and shown under the owned maps.
	/// </summary>
	float record_distance_map_1, record_distance_map_2, record_distance_map_3;
	/// <summary>
	/// buy_map is the owned flag of the selected map and player_coin the saved coin count; Update
	/// refreshes both every frame.
	/// </summary>
	int buy_map, rnd_hint, index_map, player_coin;
	/// <summary>
	/// Countdown in seconds after Play, before the scene loads.
	/// </summary>
	float timer_play;
	/// <summary>
	/// ratingB is set false in Start. While true, it blocks the map, developer-page, Play and back
	/// buttons.
	/// </summary>
	bool play,ratingB;
	public AudioSource click;
	public GUIStyle lock_map, black_phon, marker, button, rating_box, rating_icon,
	box_play_back_en, box_play_back_ru, select_map_fon, clear_button, text;
	string buy_text, coin_text, hint, loadin_text, cancel_text, select_map_text;
	/// <summary>
	/// Index 0 is the price of map 2 and index 1 the price of map 3.
	/// </summary>
	int[] price_buy_map = new int[2];
	
	void Start ()
	{
		// Loads and shows a bottom banner ad and loads an interstitial ad.
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SMART_BANNER, AdmobAd.AdLayout.BOTTOM_CENTER);
		AdmobAd.Instance().ShowBannerAd();
		AdmobAd.Instance().LoadInterstitialAd(false);
		// Font sizes scale with screen width using integer division: at 1280 pixels wide, buttons
		// get 42 and the loading caption 85.
		button.fontSize = Screen.width/30;
		black_phon.fontSize = Screen.width/15;
		// The int overload of Random.Range excludes the upper bound, so rnd_hint is 1 to 12, one
		// for each hint in either language.
		rnd_hint = Random.Range(1, 13);
		price_buy_map[0] = 2500;price_buy_map[1] = 5000;
		//language English
		if(PlayerPrefs.GetInt("language")==0)
		{
			// Language 0 gives English strings; any other value takes the Russian branch.
			select_map_text = "Select map";
			cancel_text = "Сlose";
			loadin_text = "Loading...";
			coin_text = " coins.";
			buy_text = "Buy";
			if(rnd_hint==1){hint = "In the game settings, you can change the type of control (accelerometer, buttons).";}
			if(rnd_hint==2){hint = "In the game settings, you can change the game language (English, Russian).";}
			if(rnd_hint==3){hint = "Buy the keys in the game menu, which would open the bridges.";}
			if(rnd_hint==4){hint = "Magnet - draws to ship anything that gets in range.";}
			if(rnd_hint==5){hint = "Consisting of magnesium, if you want to collect more coins.";}
			if(rnd_hint==6){hint = "Anchor - temporarily slows the ship.";}
			if(rnd_hint==7){hint = "The most effective use of the anchor when the maximum speed of the ship.";}
			if(rnd_hint==8){hint = "Tailwind speeds faster ship.";}
			if(rnd_hint==9){hint = "Calm best activated at the beginning of the swim.";}
			if(rnd_hint==10){hint = "Headwind slows acceleration of the vehicle.";}
			if(rnd_hint==11){hint = "The more expensive the vehicle, the better the control he has.";}
			if(rnd_hint==12){hint = "Do not forget to look at the direction and strength of the wind at the start of the swim.";}
		}
		//language Russian
		else
		{
			// Same keys as the English branch. Both lists must keep twelve hints in step with the
			// rnd_hint range.
			select_map_text = "Выбор карты";
			cancel_text = "Закрыть";
			loadin_text = "Загрузка...";
			coin_text = " монет.";
			buy_text = "Купить";
			if(rnd_hint==1){hint = "В настройках игры, можно изменить тип управления (акселерометр, кнопки).";}
			if(rnd_hint==2){hint = "В настройках игры, можно изменить язык игры (русский, английский).";}
			if(rnd_hint==3){hint = "Покупайте ключи в меню игры, что бы открывать мосты.";}
			if(rnd_hint==4){hint = "Магнит – притягивает к кораблю все, что попадает в радиус действия.";}
			if(rnd_hint==5){hint = "Включайте магнит, если хотите собрать больше монет.";}
			if(rnd_hint==6){hint = "Якорь – временно замедляет корабль.";}
			if(rnd_hint==7){hint = "Наиболее эффективно использовать якорь, когда скорость корабля максимальная.";}
			if(rnd_hint==8){hint = "Попутный ветер быстрее ускоряет корабль.";}
			if(rnd_hint==9){hint = "Штиль лучше всего активировать в начале заплыва.";}
			if(rnd_hint==10){hint = "Встречный ветер замедляет ускорение корабля.";}
			if(rnd_hint==11){hint = "Чем дороже корабль, тем лучшим управлением он обладает.";}
			if(rnd_hint==12){hint = "Не забывайте смотреть на направление и силу ветра в начале заплыва.";}
		}

		play=false;
		ratingB=false;
		timer_play=5f;
		// index_map was just set to 1, so only the saved flag decides. Map 1 is marked owned on
		// first launch, so Play works without a purchase.
		index_map = 1;
		if(index_map==1 && PlayerPrefs.GetInt("buy_map_1")==0)
		{
			PlayerPrefs.SetInt("buy_map_1", 1);
		}
		// Keys are numbered 1 to 3; a map with no saved record shows 0.
		record_distance_map_1 = PlayerPrefs.GetFloat("record_distance_1");
		record_distance_map_2 = PlayerPrefs.GetFloat("record_distance_2");
		record_distance_map_3 = PlayerPrefs.GetFloat("record_distance_3");
	}
	
	void Update ()
	{
		// Reread every frame, so a purchase made in OnGUI shows up in the coin label and the Play
		// check on the next frame.
		player_coin = PlayerPrefs.GetInt("player_coin");
		buy_map = PlayerPrefs.GetInt("buy_map_"+index_map);
		// Loads the scene named after the selection, e.g. "map_2". The timer is not reset, so the
		// load fires only once.
		if(play){if(timer_play>0){timer_play-=Time.deltaTime;if(timer_play<=0){Application.LoadLevel("map_"+index_map);}}}
	}
	
	void OnGUI ()
	{
		//||fon||
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), "", select_map_fon);
		
		//||fon bubble||
		if(PlayerPrefs.GetInt("language")==0)
		{
				// The caption bubble behind the bottom buttons has a different size and style for
				// each language.
				GUI.Box (new Rect(Screen.width*0.03f, Screen.height/1.2f, Screen.width/1.07f, Screen.height/7), "", box_play_back_en);
				
		}
		else
		{
				GUI.Box (new Rect(Screen.width*0.03f, Screen.height/1.18f, Screen.width/1.07f, Screen.height/8), "", box_play_back_ru);
		}
		//||Select map||
		text.fontSize = Screen.width/17;
		// text is one shared style, changed by later groups. Each group sets font size, alignment
		// and colour again before drawing.
		text.alignment =TextAnchor.MiddleCenter;
		text.normal.textColor = Color.white;
		GUI.Label(new Rect(Screen.width*0.008f, Screen.height/12, Screen.width, Screen.height/6), select_map_text, text);
		
		//||VK||
		if(GUI.Button (new Rect(Screen.width*0.01f, 0, 
		Screen.width/16, Screen.height/8), "", clear_button)) 
		{
			click.Play();
			// Builds a share link with the Address constant as its url, and the title and
			// description added as they are.
			Application.OpenURL ("http://vk.com/share.php?url="+Address+"&title="+Title+"&description=" + textT);
		}
		
		//||Twitter||
		if(GUI.Button (new Rect(Screen.width*0.11f, 0, 
		Screen.width/16, Screen.height/8), "", clear_button)) 
		{
			click.Play ();
			// Builds a tweet intent, escaping the text, the store url and the language.
			Application.OpenURL (Address + "?text=" + WWW.EscapeURL (textT) + "&url=" + WWW.EscapeURL (url) + "&lang=" + WWW.EscapeURL (lang));
		}
		
		//||buton map 1||
		if(GUI.Button (new Rect(Screen.width*0.015f, Screen.height/3.6f, 
		Screen.width/3.2f, Screen.height/3.2f), "", clear_button) && !ratingB) 
		{
			click.Play();
			// Selecting a map does not check ownership; Play checks buy_map.
			index_map=1;
		}
		
		//||buton map 2||
		if(GUI.Button (new Rect(Screen.width/2.9f, Screen.height/3.6f, 
		Screen.width/3.2f, Screen.height/3.2f), "", clear_button) && !ratingB) 
		{
			click.Play();
			index_map=2;
		}
		
		//||buton map 3||
		if(GUI.Button (new Rect(Screen.width/1.5f, Screen.height/3.6f, 
		Screen.width/3.2f, Screen.height/3.2f), "", clear_button) && !ratingB) 
		{
			click.Play();
			index_map=3;
		}
		
		//||marker 1||
		if(index_map==1)
		{
			// Two markers, above and below the card, show the selected map. The pairs for maps 2
			// and 3 only shift x.
			GUI.Box (new Rect(Screen.width/8.3f, Screen.height/4.5f, Screen.width/10, Screen.height/18), "", marker);
			GUI.Box (new Rect(Screen.width/8.3f, Screen.height/1.43f, Screen.width/10, Screen.height/18), "", marker);
		}
		//||marker 2||
		if(index_map==2)
		{
			GUI.Box (new Rect(Screen.width/2.21f, Screen.height/4.5f, Screen.width/10, Screen.height/18), "", marker);
			GUI.Box (new Rect(Screen.width/2.21f, Screen.height/1.43f, Screen.width/10, Screen.height/18), "", marker);
		}
		//||marker 3||
		if(index_map==3)
		{
			GUI.Box (new Rect(Screen.width/1.282f, Screen.height/4.5f, Screen.width/10, Screen.height/18), "", marker);
			GUI.Box (new Rect(Screen.width/1.282f, Screen.height/1.43f, Screen.width/10, Screen.height/18), "", marker);
		}
		
		//||text record map||
		text.fontSize = Screen.width/35;
		text.alignment =TextAnchor.MiddleCenter;
		text.normal.textColor = Color.white;
		// Map 1 always shows its record. Maps 2 and 3 show a lock, a price and Buy until their
		// flag is set, and their record after that.
		GUI.Label(new Rect(Screen.width*0.015f, Screen.height/1.63f, Screen.width/3.2f, Screen.height/12), "" + record_distance_map_1+" m.", text);
		if(PlayerPrefs.GetInt("buy_map_2")==0)
		{
			GUI.Box (new Rect(Screen.width/2.3f, Screen.height/3.2f, Screen.width/8, Screen.height/4), "", lock_map);
			GUI.Label(new Rect(Screen.width/2.9f, Screen.height/1.63f, Screen.width/3.2f, Screen.height/12), "" + price_buy_map[0] + coin_text, text);
			// Buy only acts when coins cover the price. With 3000 coins, map 2 leaves 500; map 3
			// at 5000 stays locked.
			if(GUI.Button (new Rect(Screen.width/2.51f, Screen.height/1.4f, Screen.width/5, Screen.height/11), buy_text, button) && player_coin>=price_buy_map[0])
			{
				click.Play();
				PlayerPrefs.SetInt("player_coin", player_coin-price_buy_map[0]);
				PlayerPrefs.SetInt("buy_map_2", 1);
			}
		}
		else
		{
			GUI.Label(new Rect(Screen.width/2.9f, Screen.height/1.63f, Screen.width/3.2f, Screen.height/12), "" + record_distance_map_2+" m.", text);
		}
		if(PlayerPrefs.GetInt("buy_map_3")==0)
		{
			GUI.Box (new Rect(Screen.width/1.31f, Screen.height/3.2f, Screen.width/8, Screen.height/4), "", lock_map);
			// Same flow as map 2, using the second price.
			GUI.Label(new Rect(Screen.width/1.5f, Screen.height/1.63f, Screen.width/3.2f, Screen.height/12), "" + price_buy_map[1] + coin_text, text);
			if(GUI.Button (new Rect(Screen.width/1.38f, Screen.height/1.4f, Screen.width/5, Screen.height/11), buy_text, button) && player_coin>=price_buy_map[1])
			{
				click.Play();
				PlayerPrefs.SetInt("player_coin", player_coin-price_buy_map[1]);
				PlayerPrefs.SetInt("buy_map_3", 1);
			}
		}
		else
		{
			GUI.Label(new Rect(Screen.width/1.48f, Screen.height/1.63f, Screen.width/3.2f, Screen.height/12), "" + record_distance_map_3+" m.", text);
		}
		
		//||text money||
		if(player_coin<9999){text.fontSize = Screen.width/20;}else{text.fontSize = Screen.width/25;}
		// Font is width/20 below 9999 coins and width/25 from 9999 up, so longer counts fit: 64 or
		// 51 at 1280 pixels wide.
		text.normal.textColor = Color.yellow;
		GUI.Label(new Rect(Screen.width/1.25f, Screen.height*0.04f, Screen.width/5, Screen.height/10), "" + player_coin, text);

		//||developer page||
		if(GUI.Button (new Rect(Screen.width/2.7f, Screen.height/1.1f, 
		Screen.width/4, Screen.height/11), "", clear_button) && !ratingB)
		{
			click.Play();
			// Opens the developer's store page.
			Application.OpenURL("http://play.google.com/store/apps/developer?id=BrameVio");
		}
		
		//||PLAY||
		if(GUI.Button (new Rect(Screen.width/1.25f, Screen.height/1.25f, 
		Screen.width/5, Screen.height/5), "", clear_button) && !ratingB && buy_map==1) 
		{
			click.Play();
			play=true;
		}
		
		//||START LOADING||
		if(play)
		{
			// Drawn after the screen, so it covers it during the countdown and shows the hint
			// chosen in Start.
			GUI.Box (new Rect(0, 0, Screen.width, Screen.height), loadin_text, black_phon);
			
			text.fontSize = Screen.width/30;
			text.normal.textColor = Color.yellow;
			GUI.Label(new Rect(Screen.width*0.1f, Screen.height/1.5f, Screen.width/1.2f, Screen.height/4), hint, text);
		}
		
		//||returning panel++++++++++++++++++++++++++
		if(GUI.Button (new Rect(0, Screen.height/1.25f, 
		Screen.width/5, Screen.height/5), "", clear_button) && !ratingB) 
		{
			click.Play();
			Application.LoadLevel("menu");
		}
	}
	
}
