/*
 * Draws and runs the main menu of a ship game with Unity's immediate-mode GUI: picking a ship with
 * a zoom-in effect, buying ships, per-ship upgrades, a shop for consumable items, settings, a
 * rating prompt and share buttons. PlayerPrefs holds all persistent state. Update rereads every
 * key each frame and derives prices, bar widths, star ratings and localized strings from them.
 * OnGUI draws the menu and writes choices and purchases straight back to PlayerPrefs, so a change
 * shows on the next frame. Start must run first: it sizes fonts from the screen width, fixes the
 * shop prices and marks ship 0 as owned. A set of bool fields decides which window is open, and
 * the settings, upgrades and shop buttons clear the other window flags when they open their own.
 */
using UnityEngine;
/// <summary>
/// Needs its public GUIStyles, the ships and star arrays and the click AudioSource set in the
/// inspector, because OnGUI indexes and plays them directly.
/// </summary>
public class menu : MonoBehaviour {
	/// <summary>
	/// Base of the share page. The second share button appends an escaped text, url and lang query
	/// to it, and the first share button passes it as the url parameter of the other share page.
	/// </summary>
	private const string Address = "http://twitter.com/intent/tweet";
	/// <summary>
	/// The shared message text, used by both share buttons.
	/// </summary>
	private const string textT = "Steer your ship, collect coins, upgrade or buy a new ship."; //Write your message
	/// <summary>
	/// The store page passed as the url parameter by the second share button.
	/// </summary>
	private const string url =  "http://play.google.com/store/apps/details?id=com.BrameVio.TurboRiverRacingShip";
	private const string lang = "en";
	/// <summary>
	/// Rating-done flag, read from PlayerPrefs only in Start. While it is 0 the rating button at
	/// the bottom left opens the rating window, and Save writes 1.
	/// </summary>
	int done;
	/// <summary>
	/// Open state of the ship purchase confirm window. It differs only by letter case from
	/// buy_ship, which holds the owned flag of the current ship.
	/// </summary>
	bool buy_Ship;
	/// <summary>
	/// rat is the open state of the rating window; idRat is the number of stars picked there, 0 to
	/// 5, where 0 means none picked yet.
	/// </summary>
	bool rat;
	int idRat;
	/// <summary>
	/// Indexed by id_ship - 1, because ship 0 is owned from the start and never priced: entry 0 is
	/// the price of ship 1, so ship ids 1 to 4 need four entries.
	/// </summary>
	public int[] price_ship;	//цена корабля 
	/// <summary>
	/// Filled each Update as 50 * (level + 1), in the order anchor, magnet, motion, control, which
	/// matches index_purchase 1 to 4 in the upgrade buy window.
	/// </summary>
	int[] price_upgrades = new int[4];	//цена обновлений
	/// <summary>
	/// Set in Start in the order calm, anchor, magnet, key, which matches index_purchase 1 to 4 in
	/// the shop window; this order differs from the upgrade order.
	/// </summary>
	int[] price_shop = new int[4];		//цена элементов
	/// <summary>
	/// Rating values from Update: upgrade level * 2 + 5 * ship id, drawn as one of six star bands.
	/// </summary>
	int motion_star, control_star; 		//количество звезд
	/// <summary>
	/// This field and the string fields below are refilled every Update in the language stored in
	/// PlayerPrefs.
	/// </summary>
	string anchor_i = string.Empty, magnet_i = string.Empty, motion_i = string.Empty,control_i = string.Empty;	//информация об обновлениях
	string anchor_info = string.Empty, magnet_info = string.Empty, motion_info = string.Empty,control_info = string.Empty;	//Информация о покупке обновления
	string Duration_anchor = string.Empty, Duration_magnet = string.Empty, Smooth_motion = string.Empty, Control = string.Empty;//Название обновлений
	string control_button_text = string.Empty, accelerometer_text = string.Empty;	//типы управлений
	string coin_text = string.Empty, info_buy_text = string.Empty ,buy_a_ship_for = string.Empty;	//информация о покупки
	string cancel_text = string.Empty, back_text = string.Empty, buy_text = string.Empty;
	string Title = "Traffic Ship Racing 3d";
	/// <summary>
	/// buy_ship and the buy_upgrades_* fields are the current ship's PlayerPrefs values, reloaded
	/// each frame; the purchase checks keep upgrade levels within 0 to 5.
	/// </summary>
	int id_upgrades_info, id_ship, buy_ship, id_upgrades, buy_upgrades_anchor, buy_upgrades_magnet, buy_upgrades_motion, buy_upgrades_control;
	int language, control, sound;
	/// <summary>
	/// index_purchase is shared by the upgrade buy window and the shop window, and its meaning
	/// depends on which one is open; the other fields are item stocks and coins loaded each Update.
	/// </summary>
	int index_purchase, magnet_load, calm_load, anchor_load, key, player_coin;		//индекс купленого обновления и элемента и загрузка с сейфов
	bool show_ship, upgrades_info, buy_upgrades, upgrades, optoins, buyB;			//состояние окон на данный момент
	/// <summary>
	/// Pixel widths of the four upgrade bars, computed in Update from the levels.
	/// </summary>
	float anchor_polosa, magnet_polosa, motion_plosa, control_polosa;				//полоса обновления
	/// <summary>
	/// Zoom factor of the ship picture, from 1 (tiny) to 50 (full size).
	/// </summary>
	float height_scale, width_scale;												//жестка установляет размер корабля при его появлении

	public GUIStyle[] ships;	//корабли
	public GUIStyle[] star;		//рейтинг обновления

	public GUIStyle icon_calm, icon_ancor, icon_magnet, icon_key;	//иконки элементов
	public GUIStyle button_buy;						//кнопка покупки корабля
	public GUIStyle lock_castle, signboard;			//замок и сигнтабло цены корабля
	public GUIStyle polosa_upgrades, upgrades_box_ru, upgrades_box_en;			//полоса обновлений и информация об обновлениях
	public GUIStyle check, options_box, button, buy_box, clear_button, menu_interface, menu_interface_ru, phon_menu;
	public GUIStyle text, text_upgrades, setka;
	public GUIStyle fon_rating, star_rating, rating_box;
	public AudioSource click;

	/// <summary>
	/// Runs once before the first Update, so id_ship still holds its default 0 here and ship 0 is
	/// always marked owned below.
	/// </summary>
	void Start () {
		AdmobAd.Instance().HideBannerAd();
		//размер снаждой плашки (оптимизация под все разрешения)
		button.fontSize = Screen.width/30;
		buy_box.fontSize = Screen.width/30;
		text_upgrades.fontSize = Screen.width/30;
		buy_box.padding.top = Screen.width/10;
		signboard.fontSize = Screen.width/25;
		button_buy.fontSize = Screen.width/35;
		// Prices of calm, anchor, magnet and key, in that order.
		price_shop[0] = 100;
		price_shop[1] = 200;
		price_shop[2] = 200;
		price_shop[3] = 50;
		// Every window starts closed, so the ship and its arrows are shown first.
		show_ship = false;upgrades_info = false; buy_upgrades = false; upgrades = false; optoins = false; buyB=false;rat=false;
		// Loaded only once, so the rating button's check does not change while this scene stays
		// loaded.
		done = PlayerPrefs.GetInt ("done");
		//первый корабл для бесплатного просмотра
		if (id_ship == 0) {
			// Writing 1 makes buy_ship read 1 for ship 0, which enables the upgrades window and
			// the play button for it.
			PlayerPrefs.SetInt ("buy_ship_" + id_ship, 1);
		}
		// Full size, so the first ship appears without a zoom.
		width_scale = 50;height_scale = 50;
	}
	/// <summary>
	/// Runs before OnGUI each frame. Rereading PlayerPrefs here is what makes OnGUI's writes
	/// visible, one frame after a click.
	/// </summary>
	void Update () {
		//загружаем сейв
		GUI.depth = 0 ;
		id_ship = PlayerPrefs.GetInt ("id_ship");
		key = PlayerPrefs.GetInt ("key");
		anchor_load = PlayerPrefs.GetInt ("anchor");
		calm_load = PlayerPrefs.GetInt ("calm");
		magnet_load = PlayerPrefs.GetInt("magnet");
		player_coin = PlayerPrefs.GetInt("player_coin");
		sound = PlayerPrefs.GetInt ("sound");
		control = PlayerPrefs.GetInt ("control");
		language = PlayerPrefs.GetInt ("language");
		// Each ship has its own owned key and its own four upgrade keys, all suffixed with the
		// ship id.
		buy_ship = PlayerPrefs.GetInt ("buy_ship_" + id_ship);
		buy_upgrades_anchor = PlayerPrefs.GetInt ("upgrades_anchor_" + id_ship);
		buy_upgrades_magnet = PlayerPrefs.GetInt ("upgrades_magnet_" + id_ship);
		buy_upgrades_motion = PlayerPrefs.GetInt ("upgrades_motion_" + id_ship);
		buy_upgrades_control = PlayerPrefs.GetInt ("upgrades_control_" + id_ship);
		// Example: level 0 costs 50 coins and level 4 costs 250; at level 5 the buy button stops
		// working, so 300 is never charged.
		price_upgrades[0] = 50*(buy_upgrades_anchor + 1); 
		price_upgrades[1] = 50*(buy_upgrades_magnet + 1);
		price_upgrades[2] = 50*(buy_upgrades_motion + 1);
		price_upgrades[3] = 50*(buy_upgrades_control + 1);
		//если выбран язык 
		if (PlayerPrefs.GetInt ("language") == 0) {
			//информация о покупке обновлений
			buy_text = "Buy";cancel_text = "Cancel";
			info_buy_text = "Buy item for ";buy_a_ship_for = "Buy a ship for ";
			coin_text = " coin?";
			accelerometer_text = "Accel.";control_button_text = "Button";
			back_text = "Back";
			Duration_anchor = "Effectiveness of anchor"; Duration_magnet = "Effectiveness of magnet";
			Smooth_motion = "Smooth motion"; Control = "Control"; anchor_info = "Want to improve the efficiency of an anchor for ";
			magnet_info = "Want to improve the efficiency of an magnet for ";
			motion_info = "Want to improve the smooth motion for ";
			control_info = "Want to improve the control for ";
			anchor_i = "Anchor briefly slows the ship.";
			magnet_i = "Magnet attracts coins and other elemanty before ship.";
			motion_i = "Smooth running reduces the acceleration of the ship all the way.";
			control_i = "Management makes the vehicle more maneuverable that would avoid obstacles.";
	
		} else {
			buy_text = "Купить";cancel_text = "Закрыть";
			info_buy_text = "Купить элемент за ";buy_a_ship_for = "Купить корабль за ";
			coin_text = " монет?";
			accelerometer_text = "Аксел.";control_button_text = "Кнопки";
			back_text = "Назад";
			Duration_anchor = "Эффективность якоря"; Duration_magnet = "Эффективность магнита";
			Smooth_motion = "Плавность хода"; Control = "Управление"; anchor_info = "Хотите улучшить эффективность якоря за ";
			magnet_info = "Хотите улучшить эффективность магнита за ";
			motion_info = "Хотите улучшить плавность хода за ";
			control_info = "Хотите улучшить управление за ";
			anchor_i = "Якорь на короткое время притормаживает корабль.";
			magnet_i = "Магнит притягивает монеты и другие элеманты перед кораблем.";
			motion_i = "Плавность хода снижает ускорение корабля на всем пути.";
			control_i = "Управление делает корабль более маневренным, что бы обходить препятствия.";
		}
		//определить количество звезд
		motion_star = buy_upgrades_motion*2 + 5*id_ship;
		control_star = buy_upgrades_control*2 + 5*id_ship;
		//загрузка полосы обновления
		anchor_polosa  = Screen.width/3.58f*(buy_upgrades_anchor/5.0f);
		magnet_polosa =  Screen.width/3.58f*(buy_upgrades_magnet/5.0f);
		motion_plosa =  Screen.width/3.58f*(buy_upgrades_motion/5.0f);
		control_polosa =  Screen.width/3.58f*(buy_upgrades_control/5.0f);
		//приближения корабля при нажатии кнопок перехода
		if(show_ship){
			width_scale += Time.deltaTime*50;
			height_scale += Time.deltaTime*50;
			if(width_scale >= 50){ width_scale = 50;height_scale = 50;show_ship = false;}
		}
	}
	/// <summary>
	/// Unity may call this several times per frame, and GUI.Button returns true only for the click
	/// event. Controls drawn later appear above earlier ones, so the background and the interface
	/// overlay are drawn first.
	/// </summary>
	void OnGUI(){
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty, phon_menu);
		//прозрачный интерфейс
		if (PlayerPrefs.GetInt ("language") == 0) {
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty, menu_interface);
		} else {
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty, menu_interface_ru);
		}
		//если вышло окно то есть выбрано пакнус накладываем поверх текста интерфейса само окно
		if (GUI.Button (new Rect (0, 0, Screen.width/14, Screen.height/8), string.Empty, clear_button)) {
			// Invisible button over the settings icon in the top-left corner.
			click.Play ();
			//пакнув говорит открыть окно
			optoins = true;
			//все прочие закрываем
			buyB = false;
			upgrades = false;
			buy_upgrades = false;
			upgrades_info = false;
		}
			//если выбран пакнус то определяем дейсвтвия на экране
		if (optoins) {
				//фон окна
			GUI.Box (new Rect (Screen.width/3.5f, Screen.height/5, Screen.width/2.32f, Screen.height/2.4f), string.Empty, options_box);
			// Sound on and off buttons write PlayerPrefs right away; the check marks below read
			// the sound field, so they move on the next frame.
			if (GUI.Button (new Rect (Screen.width/2.73f, Screen.height/4.5f, Screen.width/13, Screen.height/8), string.Empty, clear_button)) {	
				click.Play ();
				PlayerPrefs.SetInt ("sound", 1);
			}
			if (GUI.Button (new Rect (Screen.width/1.8f, Screen.height/4.5f, Screen.width/13, Screen.height/8), string.Empty, clear_button)) {	
				click.Play ();
				PlayerPrefs.SetInt ("sound", 0);
			}	
			
			//отображение галочки на одной из кнопок от  0 до 1
			if (sound == 1) {
				GUI.Box (new Rect (Screen.width/2.6f, Screen.height/4.4f, Screen.width/22, Screen.height/10), string.Empty, check);
			}
			//отображение галочки на одной из кнопок от 1 до 0
			if (sound == 0) {
				GUI.Box (new Rect (Screen.width/1.73f, Screen.height/4.4f, Screen.width/22, Screen.height/10), string.Empty, check);
			}

			// Control type: 0 is on-screen buttons, 1 is the accelerometer.
			if (GUI.Button (new Rect (Screen.width/3.2f, Screen.height/2.7f, Screen.width/5.5f, Screen.height/10), control_button_text, button)) {	
				click.Play ();
				PlayerPrefs.SetInt ("control", 0);
			}
			if (GUI.Button (new Rect (Screen.width/1.965f, Screen.height/2.7f, Screen.width/5.5f, Screen.height/10), accelerometer_text, button)) {	
				click.Play ();
				PlayerPrefs.SetInt ("control", 1);
			}
				
			//отображение галочки на одной из кнопок от 0 к 1
			if (control == 0) {
				GUI.Box (new Rect (Screen.width/2.16f, Screen.height/2.6f, Screen.width/30, Screen.height/14), string.Empty, check);
			}
			//отображение галочки на одной из кнопок от 1 до 0
			if (control == 1) {
				GUI.Box (new Rect (Screen.width/1.51f, Screen.height/2.6f, Screen.width/30, Screen.height/14), string.Empty, check);
			}

			// Language buttons; Update swaps every string and OnGUI swaps the overlay image on the
			// next frame.
			if (GUI.Button (new Rect (Screen.width/3.2f, Screen.height/2.05f, Screen.width/5.5f, Screen.height/10), "English", button)) {	
				click.Play ();
				PlayerPrefs.SetInt ("language", 0);
			}
			if (GUI.Button (new Rect (Screen.width/1.965f, Screen.height/2.05f, Screen.width/5.5f, Screen.height/10), "Русский", button)) {	
				click.Play ();
				PlayerPrefs.SetInt ("language", 1);
			}
			
			//отображение галочки на одной из кнопок от 0 на 1
			if (language == 0) {
				GUI.Box (new Rect (Screen.width/2.16f, Screen.height/2f, Screen.width/30, Screen.height/14), string.Empty, check);
			}
			//отображение галочки на одной из кнопок
			if (language == 1) {
				GUI.Box (new Rect (Screen.width/1.51f, Screen.height/2f, Screen.width/30, Screen.height/14), string.Empty, check);
			}

			//выбор и определение действия нажатия кнопоки закрытия окна
			if (GUI.Button (new Rect (Screen.width/2.51f, Screen.height/1.6f, Screen.width/5, Screen.height/10), cancel_text, button)) {	
				click.Play ();
				optoins = false;
			}
		}
		//открытие следующего подменю "элементы"
		if (GUI.Button (new Rect (Screen.width/2.7f, 0, Screen.width/4, Screen.height/8), string.Empty, clear_button) && buy_ship == 1) {	
				
			// The upgrades window opens only when the current ship's owned flag is exactly 1.
			// GUI.Button comes first in the condition, so the button is drawn and takes clicks for
			// an unowned ship, but the click does nothing.
			click.Play ();
			upgrades = true;
			optoins = false;
			buyB = false;
			buy_upgrades = false;
			upgrades_info = false;
		}
			
		// Window with the four upgrade bars, a buy button per upgrade on the right and an info
		// button per upgrade on the left.
		if (upgrades) {
			//фоновое окно
			GUI.Box (new Rect (Screen.width/3.5f, Screen.height/5, Screen.width/2.32f, Screen.height/2.4f), string.Empty, buy_box);

			//полоса обновлений
			//анкора
			GUI.Box(new Rect(Screen.width/2.76f,Screen.height/4.25f,anchor_polosa,Screen.height/17),string.Empty, polosa_upgrades);
			//магнита
			GUI.Box(new Rect(Screen.width/2.76f,Screen.height/3.02f,magnet_polosa,Screen.height/17),string.Empty, polosa_upgrades);
			//плавности
			GUI.Box(new Rect(Screen.width/2.76f,Screen.height/2.35f,motion_plosa,Screen.height/17),string.Empty, polosa_upgrades);
			//управления
			GUI.Box(new Rect(Screen.width/2.76f,Screen.height/1.91f,control_polosa,Screen.height/17),string.Empty, polosa_upgrades);

			//информация об элементах
			if (PlayerPrefs.GetInt ("language") == 0) {
				// The upgrade names come from a language-specific image rather than from text.
				GUI.Box(new Rect(Screen.width/3.3f,Screen.height/4.5f,Screen.width/2.52f,Screen.height/2.7f),string.Empty, upgrades_box_en);
			} else {
				GUI.Box(new Rect(Screen.width/3.3f,Screen.height/4.5f,Screen.width/2.52f,Screen.height/2.7f),string.Empty, upgrades_box_ru);
			}

			//определяем действия кнопок, выбор обновлений
			//анкор
			if (GUI.Button (new Rect (Screen.width/1.52f, Screen.height/4.45f, Screen.width/24, Screen.height/14), string.Empty, clear_button) && buy_upgrades_anchor < 5) {	
				
				// index_purchase 1 is the anchor. The buy window opens only while this upgrade is
				// below level 5, so at level 5 the click is ignored.
				click.Play ();
				index_purchase = 1;
				buy_upgrades = true;
				upgrades = false;
			}
			//магнит
			if (GUI.Button (new Rect (Screen.width/1.52f, Screen.height/3.1f, Screen.width/24, Screen.height/14), string.Empty, clear_button) && buy_upgrades_magnet < 5) {	
				
				click.Play ();
				index_purchase = 2;
				buy_upgrades = true;
				upgrades = false;
			}
			//планость хода
			if (GUI.Button (new Rect (Screen.width/1.52f, Screen.height/2.4f, Screen.width/24, Screen.height/14), string.Empty, clear_button) && buy_upgrades_motion < 5) {	
				
				click.Play ();
				index_purchase = 3;
				buy_upgrades = true;
				upgrades = false;
			}
			//управление
			if (GUI.Button (new Rect (Screen.width/1.52f, Screen.height/1.95f, Screen.width/24, Screen.height/14), string.Empty, clear_button) && buy_upgrades_control < 5) {	
					
				click.Play ();
				index_purchase = 4;
				buy_upgrades = true;
				upgrades = false;
			}
			//закрытие подменю "элементы"
			if (GUI.Button (new Rect (Screen.width/2.51f, Screen.height/1.6f, Screen.width/5, Screen.height/10), cancel_text, button)) {	

				// Closes the upgrades window without opening another one.
				click.Play ();
				upgrades = false;
			}
			//определяем действие кнопки, переходящий в подменю "инфо обновления"
			if (GUI.Button (new Rect (Screen.width/3.3f, Screen.height/4.45f, Screen.width/24, Screen.height/14), string.Empty, clear_button) ) {	
				
				// Info buttons use the same ids 1 to 4 (anchor, magnet, motion, control) and swap
				// this window for the description window.
				click.Play ();
				id_upgrades_info = 1;
				upgrades_info = true;
				upgrades = false;
			}
			if (GUI.Button (new Rect (Screen.width/3.3f, Screen.height/3.1f, Screen.width/24, Screen.height/14), string.Empty, clear_button) ) {	
				
				click.Play ();
				id_upgrades_info = 2;
				upgrades_info = true;
				upgrades = false;
			}
			if (GUI.Button (new Rect (Screen.width/3.3f, Screen.height/2.4f, Screen.width/24, Screen.height/14), string.Empty, clear_button) ) {	
				
				click.Play ();
				id_upgrades_info = 3;
				upgrades_info = true;
				upgrades = false;
			}
			if (GUI.Button (new Rect (Screen.width/3.3f, Screen.height/1.95f, Screen.width/24, Screen.height/14), string.Empty, clear_button)) {	
				
				click.Play ();
				id_upgrades_info = 4;
				upgrades_info = true;
				upgrades = false;
			}
		}
			//покупка обновлений
		if (buy_upgrades) {
			//фоновое окно
			GUI.Box (new Rect (Screen.width/3.5f, Screen.height/5, Screen.width/2.32f, Screen.height/2.4f), string.Empty, buy_box);

			// The four blocks share the text_upgrades style, so each sets the font size before its
			// title and again before the level and price lines. Example: a magnet at level 2 shows
			// "2/5" and a price of 150.
			if(index_purchase == 1){
				//инфо обновления название информация на какой уровень запросить покупку
				text_upgrades.fontSize = Screen.width/30;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/15, Screen.width/2.32f, Screen.height/2.4f),Duration_anchor, text_upgrades);
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/8, Screen.width/2.32f, Screen.height/2.4f),buy_upgrades_anchor + "/5", text_upgrades);
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/4, Screen.width/2.5f, Screen.height/2.4f),anchor_info + price_upgrades[index_purchase-1] + coin_text, text_upgrades);
			}
			if(index_purchase == 2){
				//инфо обновления название информация на какой уровень запросить покупку
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/15, Screen.width/2.32f, Screen.height/2.4f),Duration_magnet, text_upgrades);
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/8, Screen.width/2.32f, Screen.height/2.4f),buy_upgrades_magnet + "/5", text_upgrades);
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/4, Screen.width/2.5f, Screen.height/2.4f),magnet_info + price_upgrades[index_purchase-1] + coin_text, text_upgrades);
			}
			if(index_purchase == 3){
				//инфо обновления название информация на какой уровень запросить покупку
				text_upgrades.fontSize = Screen.width/30;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/15, Screen.width/2.32f, Screen.height/2.4f),Smooth_motion, text_upgrades);
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/8, Screen.width/2.32f, Screen.height/2.4f),buy_upgrades_motion + "/5", text_upgrades);
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/4, Screen.width/2.5f, Screen.height/2.4f),motion_info + price_upgrades[index_purchase-1] + coin_text, text_upgrades);
			}
			if(index_purchase == 4){
				//инфо обновления название информация на какой уровень запросить покупку
				text_upgrades.fontSize = Screen.width/30;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/15, Screen.width/2.32f, Screen.height/2.4f),Control, text_upgrades);
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.5f, Screen.height/8, Screen.width/2.32f, Screen.height/2.4f),buy_upgrades_control + "/5", text_upgrades);
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/4, Screen.width/2.5f, Screen.height/2.4f),control_info + price_upgrades[index_purchase-1] + coin_text, text_upgrades);
			}
			//покупка проверяет монеты если их хватает то покупка, пока уровень меньше 5
			int level = new int[] {buy_upgrades_anchor, buy_upgrades_magnet, buy_upgrades_motion, buy_upgrades_control}[index_purchase-1];
			// The coin and level checks come after GUI.Button, so the button always draws and only
			// the purchase is gated. The window stays open after a buy, and the next purchase uses
			// the price that Update refreshes on the following frame.
			if (GUI.Button (new Rect (Screen.width/3.5f, Screen.height/1.6f, Screen.width/5, Screen.height/10), buy_text, button) && player_coin >= price_upgrades[index_purchase-1] && level < 5) {	
				
				click.Play ();
				// Example: 120 coins and a price of 100 store 20 coins; the level key of the
				// current ship is then raised by one.
				PlayerPrefs.SetInt ("player_coin", player_coin-price_upgrades[index_purchase-1]);

				if(index_purchase == 1){PlayerPrefs.SetInt ("upgrades_anchor_" + id_ship, buy_upgrades_anchor+1);}
				if(index_purchase == 2){PlayerPrefs.SetInt ("upgrades_magnet_" + id_ship, buy_upgrades_magnet+1);}
				if(index_purchase == 3){PlayerPrefs.SetInt ("upgrades_motion_" + id_ship, buy_upgrades_motion+1);}
				if(index_purchase == 4){PlayerPrefs.SetInt ("upgrades_control_" + id_ship, buy_upgrades_control+1);}
			}
			//отмена покупки
			if (GUI.Button (new Rect (Screen.width/1.94f, Screen.height/1.6f, Screen.width/5, Screen.height/10), back_text, button)) {
				// Back returns to the upgrades window instead of closing everything.
				click.Play ();
				buy_upgrades = false; 
				upgrades = true;
			}
		}
			//подменю инфо "об обновлениях"
		if (upgrades_info) {
			//фон инфо обновлений
			GUI.Box (new Rect (Screen.width/3.5f, Screen.height/5, Screen.width/2.32f, Screen.height/2.4f), string.Empty, buy_box);
			//отоюражаем в окне выбранный элемент
			if(id_upgrades_info == 1){
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/5, Screen.width/2.5f, Screen.height/2.4f),anchor_i, text_upgrades);
			}
			if(id_upgrades_info == 2){
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/5, Screen.width/2.5f, Screen.height/2.4f),magnet_i, text_upgrades);
			}
			if(id_upgrades_info == 3){
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/5, Screen.width/2.5f, Screen.height/2.4f),motion_i, text_upgrades);
			}
			if(id_upgrades_info == 4){
				text_upgrades.fontSize = Screen.width/35;
				GUI.Label (new Rect (Screen.width/3.32f, Screen.height/5, Screen.width/2.5f, Screen.height/2.4f),control_i, text_upgrades);
			}
			//определяем действие кнопки закрытия окна на возрат в меню элементы
			if (GUI.Button (new Rect (Screen.width/2.51f, Screen.height/1.6f, Screen.width/5, Screen.height/10), back_text, button)) {	
				
				click.Play ();
				upgrades_info = false;
				upgrades = true;
			}
		}
		if (GUI.Button (new Rect (Screen.width*0.085f, 0, Screen.width/20, Screen.height/12), string.Empty,clear_button)) {
			// First share button: opens a share page with the title and message, passing Address
			// as the shared url.
			click.Play ();
			Application.OpenURL("http://vk.com/share.php?url=" +Address+"&title="+ Title+ "&description=" + textT);
		}
		
		if (GUI.Button (new Rect (Screen.width*0.15f, 0, Screen.width/20, Screen.height/12), string.Empty,clear_button)) {
			click.Play ();
			// Second share button: the text, store url and language are escaped before they are
			// appended to the query.
			Application.OpenURL(Address + "?text=" + WWW.EscapeURL(textT) + "&url=" + WWW.EscapeURL(url) + "&lang=" + WWW.EscapeURL(lang));	
		}

		if (GUI.Button (new Rect (Screen.width*0.053f, Screen.height/3.2f, Screen.width/13, Screen.height/7.5f), string.Empty,clear_button)) {
			// Left column of shop buttons: top-left is calm (1), top-right anchor (2), bottom-left
			// magnet (3), bottom-right key (4). The stock labels drawn later sit at the same
			// spots.
			click.Play ();
			index_purchase = 1;
			buyB = true;
			optoins = false;
			upgrades = false;
			buy_upgrades = false;
			upgrades_info = false;
		}
		
		if (GUI.Button (new Rect (Screen.width/7, Screen.height/3.2f, Screen.width/13, Screen.height/7.5f), string.Empty, clear_button)) {
			click.Play ();
			index_purchase = 2;
			buyB = true;
			optoins = false;
			upgrades = false;
			buy_upgrades = false;
			upgrades_info = false;
		}
		
		if (GUI.Button (new Rect (Screen.width*0.053f, Screen.height/2, Screen.width/13, Screen.height/7.5f), string.Empty,clear_button)) {
			click.Play ();
			index_purchase = 3;
			buyB = true;
			optoins = false;
			upgrades = false;
			buy_upgrades = false;
			upgrades_info = false;
		}
		
		if (GUI.Button (new Rect (Screen.width/7, Screen.height/2, Screen.width/13, Screen.height/7.5f), string.Empty, clear_button)) {
			click.Play ();
			index_purchase = 4;
			buyB = true;
			optoins = false;
			upgrades = false;
			buy_upgrades = false;
			upgrades_info = false;
		}
		//если нажата кнопка выбора цены то покупка выводим на экран окно с ценой и информацию об выбрнном элемента
		if (buyB) {
			
			// The title shows the price in price_shop order. Example: index 2 reads "Buy item for
			// 200 coin?" with the anchor icon.
			GUI.Box (new Rect (Screen.width/3.5f, Screen.height/5, Screen.width/2.32f, Screen.height/2.4f), info_buy_text + price_shop[index_purchase-1] + coin_text, buy_box);
			
			if(index_purchase == 1){
				// The icon order matches price_shop and the stock keys: calm, anchor, magnet, key.
				GUI.Box(new Rect(Screen.width/2.155f,Screen.height/3.5f,Screen.width/14,Screen.height/8.3f),string.Empty, icon_calm);
			}
			
			if(index_purchase == 2){
				GUI.Box(new Rect(Screen.width/2.155f,Screen.height/3.5f,Screen.width/14,Screen.height/8.3f),string.Empty, icon_ancor);
			}
			
			if(index_purchase == 3){
				GUI.Box(new Rect(Screen.width/2.155f,Screen.height/3.5f,Screen.width/14,Screen.height/8.3f),string.Empty, icon_magnet);
			}
			if(index_purchase == 4){
				GUI.Box(new Rect(Screen.width/2.155f,Screen.height/3.5f,Screen.width/14,Screen.height/8.3f),string.Empty, icon_key);
			}
			//проверка монет
			if (GUI.Button (new Rect (Screen.width/3.5f, Screen.height/1.6f, Screen.width/5, Screen.height/10), buy_text, button) && player_coin >= price_shop[index_purchase-1]) {	
				
				// Unlike an upgrade purchase, this one closes the window. Example: with 250 coins,
				// a key costs 50, leaves 200 and raises the key stock by one.
				click.Play ();
				buyB = false;
				PlayerPrefs.SetInt ("player_coin", player_coin-price_shop[index_purchase-1]);

				if(index_purchase == 1){PlayerPrefs.SetInt ("calm", calm_load+1);}
				if(index_purchase == 2){PlayerPrefs.SetInt ("anchor", anchor_load+1);}
				if(index_purchase == 3){PlayerPrefs.SetInt ("magnet", magnet_load+1);}
				if(index_purchase == 4){PlayerPrefs.SetInt ("key", key+1);}
			}
			//отмена покупки
			if (GUI.Button (new Rect (Screen.width/1.94f, Screen.height/1.6f, Screen.width/5, Screen.height/10), cancel_text, button)) {
				// Cancel only closes the shop window; no coins are spent.
				click.Play ();
				buyB = false;
			}
		}
			//рейтинг плавности хода
			if (motion_star > 0 && motion_star < 6) {
				// Bands of five pick one of star[0] to star[5]: 1–5, 6–10, 11–15, 16–20, 21–25 and
				// 26–30. A value of 0 (ship 0 with level 0) draws no stars. The ratings are drawn
				// whatever window is open.
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/2.61f, Screen.width/4.75f, Screen.height/16),string.Empty, star[0]);
			}
			if (motion_star > 5 && motion_star < 11) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/2.61f, Screen.width/4.75f, Screen.height/16),string.Empty, star[1]);
			}
			if (motion_star > 10 && motion_star < 16) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/2.61f, Screen.width/4.75f, Screen.height/16),string.Empty, star[2]);
			}
			if (motion_star > 15 && motion_star < 21) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/2.61f, Screen.width/4.75f, Screen.height/16),string.Empty, star[3]);
			}
			if (motion_star > 20 && motion_star < 26) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/2.61f, Screen.width/4.75f, Screen.height/16),string.Empty, star[4]);
			}
			if (motion_star > 25 && motion_star < 31) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/2.61f, Screen.width/4.75f, Screen.height/16),string.Empty, star[5]);
			}
			//рейтинг управления
			if (control_star > 0 && control_star < 6) {
				// Same bands as the motion rating, one row lower.
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/1.71f, Screen.width/4.75f, Screen.height/16),string.Empty, star[0]);
			}
			if (control_star > 5 && control_star < 11) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/1.71f, Screen.width/4.75f, Screen.height/16),string.Empty, star[1]);
			}
			if (control_star > 10 && control_star < 16) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/1.71f, Screen.width/4.75f, Screen.height/16),string.Empty, star[2]);
			}
			if (control_star > 15 && control_star < 21) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/1.71f, Screen.width/4.75f, Screen.height/16),string.Empty, star[3]);
			}
			if (control_star > 20 && control_star < 26) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/1.71f, Screen.width/4.75f, Screen.height/16),string.Empty, star[4]);
			}
			if (control_star > 25 && control_star < 31) {
				GUI.Box (new Rect (Screen.width/1.316f, Screen.height/1.71f, Screen.width/4.75f, Screen.height/16),string.Empty, star[5]);
			}

		//если нажата кнопка начать игру
		if (GUI.Button (new Rect (Screen.width/1.3f, Screen.height/1.2f, Screen.width/4, Screen.height/6), string.Empty,clear_button) && buy_ship > 0) {	
			
			// Play works only when the current ship is owned (owned flag above 0); it then loads
			// the map selection scene.
			click.Play ();
			Application.LoadLevel("select_map");
		}
			
		//загрузка запасов элементов инфо
		text.fontSize = Screen.width/35;
			// The text style is shared, so it is set to white here for the item stocks and then
			// changed to yellow and a larger size for the coin count.
			text.normal.textColor = Color.white;
		// Stock counts, drawn beside the matching shop buttons: calm, anchor, magnet, key.
		GUI.Label (new Rect (Screen.width*0.058f, Screen.height/3.2f, Screen.width/10, Screen.height/10),string.Empty + calm_load, text);
		GUI.Label (new Rect (Screen.width/6.7f, Screen.height/3.2f, Screen.width/10, Screen.height/10),string.Empty + anchor_load, text);
		GUI.Label (new Rect (Screen.width*0.058f, Screen.height/2.01f, Screen.width/10, Screen.height/10),string.Empty + magnet_load, text);
		GUI.Label (new Rect (Screen.width/6.7f, Screen.height/2.01f, Screen.width/10, Screen.height/10),string.Empty + key, text);
		//если все окна закрыты то .....
		if (buyB == false && optoins == false && upgrades == false && buy_upgrades == false && upgrades_info == false) {
			//отображаем корабль
			GUI.Box (new Rect (Screen.width/3.65f, Screen.height/5, Screen.width/(2.2f*(50/width_scale)), Screen.height/(1.77f*(50/height_scale))),string.Empty, ships[id_ship]);

			// The ship picture is drawn at Screen.width / (2.2 * (50 / scale)), so a scale of 1
			// gives 1/110 of the screen width and 50 gives 1/2.2. Arrow clicks are ignored during
			// a zoom, and "next" only works below 4, so ship ids stay between 0 and 4 and ships
			// needs five entries.
			if (GUI.Button (new Rect (Screen.width/1.81f, Screen.height/1.27f, Screen.width/6.5f, Screen.height/8), string.Empty,clear_button) && show_ship == false && id_ship < 4) {	
				click.Play ();
				show_ship = true;
				width_scale = 1;
				height_scale = 1;
				if(id_ship < 4 ){PlayerPrefs.SetInt ("id_ship", id_ship + 1);}
			}
			// "Previous" works only above id 0. Like "next", it restarts the zoom from scale 1.
			if (GUI.Button (new Rect (Screen.width/3.35f, Screen.height/1.27f, Screen.width/6.5f, Screen.height/8), string.Empty, clear_button) && show_ship == false && id_ship > 0) {	
				click.Play ();
				show_ship = true;
				width_scale = 1;
				height_scale = 1;
				if(id_ship > 0 ){PlayerPrefs.SetInt ("id_ship", id_ship - 1);}
			}

		}

		//зона перехода в игру на сайт
		if (GUI.Button (new Rect (Screen.width/2.7f, Screen.height/1.1f, Screen.width/4, Screen.height/11), string.Empty,clear_button)) {	
			
			// Opens the developer's page in the store.
			click.Play ();
			Application.OpenURL("http://play.google.com/store/apps/developer?id=BrameVio");
		}
			
		//покупка корабля
		if (buy_ship == 0 && 						//если корабль не куплен
		    optoins == false && 						//если все окна закрыты...
		    buyB == false && 
		    upgrades == false && 
		    buy_upgrades == false && 
		    upgrades_info == false &&
		    buy_Ship == false) {
			
			//отображаем замок
			GUI.Box (new Rect(Screen.width/3.8f, Screen.height/5, Screen.width/2.1f, Screen.height/1.79f), string.Empty, lock_castle);
			//сигнтабло с ценой
			GUI.Box (new Rect(Screen.width/2.5f, Screen.height/4.5f, Screen.width/5, Screen.height/9), string.Empty + price_ship[id_ship-1], signboard);
			//кнопка купить
			if (GUI.Button (new Rect (Screen.width/2.28f, Screen.height/1.65f, Screen.width/8, Screen.height/10), buy_text, button_buy)) {	
				
				// Opens the confirm window. The lock and the price above are drawn only for an
				// unowned ship with no window open, and since ship 0 is always owned,
				// price_ship[id_ship - 1] is reached only for ids 1 to 4.
				click.Play ();
				buy_Ship = true;
			}
		}
		//позднее открытия окна о покупке корабля
		if(buy_Ship){
			//фоновое окно
			GUI.Box (new Rect (Screen.width/3.5f, Screen.height/5, Screen.width/2.32f, Screen.height/2.4f), string.Empty , buy_box);
			//информация о покупке и сумма
			GUI.Label (new Rect (Screen.width/3.32f, Screen.height/5, Screen.width/2.5f, Screen.height/2.4f),buy_a_ship_for + price_ship[id_ship-1] + coin_text, text_upgrades);
			//проверяем монеты если их хватает афигели кореблю изменить состояния
			if (GUI.Button (new Rect (Screen.width/3.5f, Screen.height/1.6f, Screen.width/5, Screen.height/10), buy_text, button) && player_coin >= price_ship[id_ship-1]) {	
				
				// Example: for ship 3 the price is price_ship[2]. After the buy, the owned key of
				// the current ship is set to 1, and the lock disappears on the next frame. Without
				// enough coins, the window stays open.
				click.Play ();
				buy_Ship = false;
				PlayerPrefs.SetInt ("player_coin", player_coin-price_ship[id_ship-1]);
				PlayerPrefs.SetInt ("buy_ship_" + id_ship, 1);
			}
			//отмена покупки
			if (GUI.Button (new Rect (Screen.width/1.94f, Screen.height/1.6f, Screen.width/5, Screen.height/10), cancel_text, button)) {
				// Cancel only closes the confirm window; the lock shows again.
				click.Play ();
				buy_Ship = false;
			}
		}
		
		//отоюражение целой части монет
		text.fontSize = Screen.width/18;
		// The coin count is drawn in the top-right corner, above every window.
		text.normal.textColor = Color.yellow;
		GUI.Label (new Rect (Screen.width/1.2f, Screen.height*0.04f, Screen.width/10, Screen.height/10),string.Empty + player_coin , text);

		// The rating button works only while the done flag loaded in Start was 0.
		if(GUI.Button (new Rect (Screen.width*0.01f, Screen.height/1.16f, Screen.width/4, Screen.height/13), string.Empty,rating_box)
		   && done == 0){
			click.Play();
			rat = true;
		}
		
		//Отображение поле рейтинга
		if(rat){
			// Rating window: five star buttons across the top, with Close and Save below.
			GUI.Box(new Rect(Screen.width/4,Screen.height/6,Screen.width/2,Screen.height/4),string.Empty,fon_rating);

			// From left to right, the star buttons set idRat to 1 to 5; the last click wins.
			if(GUI.Button(new Rect(Screen.width/3.36f,Screen.height/4,Screen.width/13,Screen.height/8.5f),string.Empty,clear_button)){
				click.Play();
				idRat = 1;
			}
			if(GUI.Button(new Rect(Screen.width/2.635f,Screen.height/4,Screen.width/13,Screen.height/8.5f),string.Empty,clear_button)){
				click.Play();
				idRat = 2;
			}
			if(GUI.Button(new Rect(Screen.width/2.17f,Screen.height/4,Screen.width/13,Screen.height/8.5f),string.Empty,clear_button)){
				click.Play();
				idRat = 3;
			}
			if(GUI.Button(new Rect(Screen.width/1.844f,Screen.height/4,Screen.width/13,Screen.height/8.5f),string.Empty,clear_button)){
				click.Play();
				idRat = 4;
			}
			if(GUI.Button(new Rect(Screen.width/1.603f,Screen.height/4,Screen.width/13,Screen.height/8.5f),string.Empty,clear_button)){
				click.Play();
				idRat = 5;
			}
			// Close discards the picked stars so that the window opens empty next time.
			if(GUI.Button(new Rect(Screen.width/3.6f,Screen.height/2.25f,Screen.width/5,Screen.height/10),"Close",button)){					click.Play();
				rat = false;
				idRat = 0;
			}
			if(idRat >= 4){
				// Saving 4 or 5 stars marks the rating as done and also opens the game's store
				// page; with 1 to 3 stars, Save only marks it done.
				if(GUI.Button(new Rect(Screen.width/1.91f,Screen.height/2.25f,Screen.width/5,Screen.height/10),"Save",button) && idRat!=0){	click.Play();
					rat = false;
					PlayerPrefs.SetInt ("done", 1);
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.BrameVio.traficShip"); // ссылка на игру
				}
			}else{
				// With no star picked, idRat is 0 and Save does nothing.
				if(GUI.Button(new Rect(Screen.width/1.91f,Screen.height/2.25f,Screen.width/5,Screen.height/10),"Save",button) && idRat!=0){	click.Play();
					rat = false;
					PlayerPrefs.SetInt ("done", 1);
				}
			}
			//фокусировка на количество звезд
			if(idRat >= 1){
				// Highlights as many stars as were picked. Example: idRat 3 draws the first three
				// highlights.
				GUI.Box(new Rect(Screen.width/3.43f,Screen.height/4.65f,Screen.width/11,Screen.height/7),string.Empty,star_rating);
			}
			if(idRat >= 2){
				GUI.Box(new Rect(Screen.width/2.685f,Screen.height/4.65f,Screen.width/11,Screen.height/7),string.Empty,star_rating);
			}
			if(idRat >= 3){
				GUI.Box(new Rect(Screen.width/2.2f,Screen.height/4.65f,Screen.width/11,Screen.height/7),string.Empty,star_rating);
			}
			if(idRat >= 4){
				GUI.Box(new Rect(Screen.width/1.866f,Screen.height/4.65f,Screen.width/11,Screen.height/7),string.Empty,star_rating);
			}
			if(idRat == 5){
				GUI.Box(new Rect(Screen.width/1.62f,Screen.height/4.65f,Screen.width/11,Screen.height/7),string.Empty,star_rating);
			}
		}
	}//gui
}
