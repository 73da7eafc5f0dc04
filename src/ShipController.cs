/*
 * Drives one player boat through a single run. Each frame, Update rereads power-up counts and
 * coins from PlayerPrefs, keeps the boat inside the x range -5 to 5, and applies anchor, calm,
 * magnet, steering and wind. It then smooths throttle and steering into a yaw and a forward force.
 * OnGUI draws the HUD and only sets flags (ancor, calm, magnet, control_button, paused) that
 * Update acts on in a later frame, so the two methods talk through these fields. A trigger tagged
 * "crashed" sets crashed and calculations; Update then does the one-time end-of-run work, and
 * after a three-second countdown OnGUI shows the results screen.
 */
using UnityEngine;

public class ShipController : MonoBehaviour {
	
	/// <summary>
	/// x is steering input and y is throttle input; Update sets both again every frame before using
	/// them.
	/// </summary>
	private Vector2 mInput = Vector2.zero;
	public Vector2 input {
		get { return mInput; }
		set { mInput = value; }
	}
	
	/// <summary>
	/// Rates for the smoothing step at the end of Update: x multiplies steering input by 6, y
	/// multiplies throttle input by 1.
	/// </summary>
	private Vector2 mSensitivity = new Vector2(6f, 1f);

    
	
	/// <summary>
	/// Degrees per second of yaw at steering 1; at the clamp of 1.5 this gives 30 degrees per
	/// second.
	/// </summary>
	public float maxTurningSpeed = 20f;
	/// <summary>
	/// Multiplies the forward force; it grows while the boat is below 50 on the speed readout and
	/// shrinks while the anchor holds.
	/// </summary>
	public float maxMovementSpeed = 50f;
	
	private float mSteering;
	public float steering { get { return mSteering; } }
	
	/// <summary>
	/// Targets that input pushes up and that decay toward zero every frame; mSpeed and mSteering
	/// ease toward them.
	/// </summary>
	private float mTargetSpeed;
	private float mTargetSteering;
	
	private float mSpeed;
	public float speed { get { return mSpeed; } }
	
	private Transform mTrans;
	private GameShip mStats;

    public int map;
    public int id_ship;

    /// <summary>
    /// 0 selects keyboard and on-screen wheel buttons; any other stored value selects tilt steering
    /// through the accelerometer.
    /// </summary>
    private int control;
	
	/// <summary>
	/// Static run distance, added to each frame and set back to 0 in Start so a reloaded scene
	/// starts from zero.
	/// </summary>
	public static float distance = 0;
	/// <summary>
	/// Velocity magnitude times 3, shown as the speed readout and compared against the 50 and 10
	/// thresholds.
	/// </summary>
	private float speed_ship;
	private float rot_speed;

	/// <summary>
	/// Holds the coin balance read at Start; at a crash it is replaced by the coins gained during
	/// the run.
	/// </summary>
	private int coins_level;
    /// <summary>
    /// Set to 1 or -1 while a wheel button is held in OnGUI and cleared to 0 at the end of every
    /// Update.
    /// </summary>
    private int control_button;
    private int player_coin;



    /// <summary>
    /// 1 to 4, mapped to forward, right, back and left wind in Update and to the matching compass
    /// arrow in OnGUI.
    /// </summary>
    private int wind_direction;
    private float wind_power;

    public GUIStyle[] strelka_kompas;
    public GameObject animation_body;

    public AudioSource coin;

    private bool calculations;
    
    //кнопки
    public GUIStyle icon_calm;
    public GUIStyle icon_ancor; 
    public GUIStyle icon_magnet;

    public GUIStyle status;
    private int key;

    /// <summary>
    /// Charge counts, reloaded from PlayerPrefs each frame.
    /// </summary>
    private int anchor_load;
    private int calm_load;
    private int magnet_load;

    /// <summary>
    /// Seconds left on the running anchor and magnet effects; 0 means not running.
    /// </summary>
    private float anchor_Timer;
    private float magnet_Timer; 
    /// <summary>
    /// Pixel heights of the bars that show how much of the anchor and magnet time remains.
    /// </summary>
    private float status_ancor;
    private float status_magnet;

    //бартовый якорь
    private bool ancor;

    //повороты
    private bool turns;

    //остановка корабля
    private bool paused;
    private bool crashed;
    private bool magnet;
    private bool calm;
   
    /// <summary>
    /// Seconds between the crash and the results screen.
    /// </summary>
    private float crashed_timer;

    //финиш
    public GUIStyle status_box;

    //фоны и текст
    public GUIStyle text;
    public GUIStyle frame;
    public GUIStyle button;

    //кнопка паузы
    public GUIStyle clear_button;
    public GUIStyle wheel_right;
    public GUIStyle wheel_left;

    public GUIStyle wind_force;
    //затемнение
    public GUIStyle black_phon;

    //радиус магнита
    public GameObject magnet_radius;

    private float record_distance;
    public static bool sendRecord = false;

    private string distance_text;
    private string finish_text;
    private string coin_text;
    private string calm_text;
    private string wind_force_text;
    private string status_text;
    public GUIStyle setka;
    private string continue_text;
    private string again_text;
    private string menu_text;
    private string more_games_text;



    void Start ()
	{	
        // The banner is hidden during play and shown only while paused.
        AdmobAd.Instance().HideBannerAd();
        // Font sizes follow screen width through integer division, e.g. a width of 1280 gives 36
        // for the buttons and 19 for the status text.
        button.fontSize=Screen.width/35;
        status_box.fontSize=Screen.width/20;
        icon_calm.fontSize=Screen.width/35;
        icon_ancor.fontSize=Screen.width/35;
        icon_magnet.fontSize=Screen.width/35;
        status.fontSize=Screen.width/65;

        mTrans = transform;
		mStats = GetComponent<GameShip>();
        
        // Snapshot of the coins held at the start, used to work out the run's earnings after a
        // crash.
        coins_level = PlayerPrefs.GetInt("player_coin");
        control = PlayerPrefs.GetInt("control");

        crashed = false;
        paused = false;

        calculations=false;
        sendRecord = false;

        crashed_timer = 3;
        
        distance = 0;

        // The integer overload excludes its maximum, so wind_power is a whole number from 3 to 11
        // and always falls into one of the HUD's three bar bands.
        wind_power = Random.Range(3, 12);

        // Direction from 1 to 4; 5 is excluded.
        wind_direction = Random.Range(1, 5);

        // Language 0 picks the English texts; every other value picks the Russian set.
        if (PlayerPrefs.GetInt("language") == 0)
        {
            status_text = "Not available";
            wind_force_text = "Wind force";
            calm_text = "Calm";
            continue_text = "Continue";
            again_text = "Restart";
            menu_text = "Menu";
            more_games_text = "More games";
            finish_text = "Finish";
            distance_text = "Distance: ";
            coin_text = "Coins: ";
        }
        else
        {
            status_text = "Нет в наличии";
            wind_force_text = "Сила ветра";
            calm_text = "Штиль";
            continue_text = "Продолжить";
            again_text = "Заново";
            menu_text = "Меню";
            more_games_text = "Больше игр";
            finish_text = "Финиш";
            distance_text = "Дистанция: ";
            coin_text = "Монеты: ";
        }
        

        // Turn rate in degrees per second, e.g. ship 2 with control upgrade 1 gives 1*3 + 2*3 = 9;
        // it also adds to the sideways push when steering.
        rot_speed = PlayerPrefs.GetInt("upgrades_control_" + id_ship) * 3 + id_ship * 3;

        // Per-map record; PlayerPrefs returns 0 when none has been saved.
        record_distance = PlayerPrefs.GetFloat("record_distance_" + map);

    }
	void Update ()
	{
        // Rereading every frame lets values written to PlayerPrefs, including by OnTriggerEnter
        // and the power-up steps below, show up in the checks and the HUD.
        key = PlayerPrefs.GetInt("key");
        anchor_load = PlayerPrefs.GetInt("anchor");
        calm_load = PlayerPrefs.GetInt("calm");
        magnet_load = PlayerPrefs.GetInt("magnet");
        player_coin = PlayerPrefs.GetInt("player_coin");

		// Keeps the magnet radius object on the boat, 0.1 above it and 8 units ahead along z.
		magnet_radius.transform.position = new Vector3 (transform.position.x, transform.position.y + 0.1f, transform.position.z + 8);

        // Distance grows by half the readout per second, e.g. 25 per second at a readout of 50.
        speed_ship = (rigidbody.velocity.magnitude) * 3;
        distance += (speed_ship / 2) * Time.deltaTime;

        // Below 50, maxMovementSpeed grows by 2/(1 + motion upgrade) per second, e.g. 1 per second
        // at upgrade 1. While an anchor is on, the anchor step below sets mInput.y again on the same frame.
        if (speed_ship < 50 && !ancor && !crashed)
        {
            mInput.y = 1;
            maxMovementSpeed += Time.deltaTime * 2 / (1 + PlayerPrefs.GetInt("upgrades_motion_"+id_ship));
        }
        else
        {
            mInput.y = 0;
        }

        #region границы трассы
        // Steering input and the turns flag start each frame cleared, so only a control read below
        // can set them.
        mInput.x = 0;
        turns = false;
        
        // Hard position clamp to the track edges; velocity is left as it is.
        if (transform.position.x > 5)
        {
            transform.position = new Vector3(5, transform.position.y, transform.position.z);
        }

        if (transform.position.x < -5)
        {
            transform.position = new Vector3(-5, transform.position.y, transform.position.z);
        }
        #endregion трассы

        #region якорь
        // Only acts above a readout of 10. The first frame with the timer at 0 uses up one stored
        // anchor and starts a timer of 3 + upgrade/2 seconds, e.g. upgrade 3 gives 4.5. While the
        // timer runs, throttle is 0.3 and maxMovementSpeed drops by 10 per second. When the timer
        // reaches 0 the flag is cleared.
        if (ancor && speed_ship > 10)
        {
            if (anchor_Timer > 0)
            {
                mInput.y = 0.3f;
                anchor_Timer -= Time.deltaTime;
                maxMovementSpeed -= Time.deltaTime * 10;
               
                if (anchor_Timer <= 0)
                {
                    ancor = false;

                }
            }
            else
            {
                if (anchor_Timer <= 0 && anchor_load > 0)
                {
                    PlayerPrefs.SetInt("anchor", PlayerPrefs.GetInt("anchor") - 1);
                    anchor_load = PlayerPrefs.GetInt("anchor");
                    anchor_Timer = 3 + PlayerPrefs.GetInt("upgrades_anchor_" + id_ship) / 2f;
                }
            }
        }
        else if (ancor)
        {
            mInput.y = 1;
        }
       
        // Fraction of the full bar height Screen.height/9.1 that remains, e.g. 2 of 4 seconds left
        // gives half the height; it is 0 when no anchor is running.
        status_ancor = ((Screen.height / 9.1f) * (anchor_Timer / (3 + PlayerPrefs.GetInt("upgrades_anchor_" + id_ship) / 2f)));
#endregion якорь

        #region штиль

        // Uses one charge and sets the wind to 0 for the rest of the run. OnGUI allows the press
        // only while wind_power is above 0, so a run uses at most one calm.
        if (calm)
        {
            calm_load--;
            PlayerPrefs.SetInt("calm", calm_load);
            wind_power = 0; calm = false;
        }
        

      

#endregion
        #region магнит
        // Same shape as the anchor: the first frame uses up one stored magnet and sets 5 + 3 ×
        // upgrade seconds, e.g. 11 at upgrade 2. The radius object stays active until the timer
        // runs out.
        if (magnet)
        {
            magnet_radius.SetActive(true);
            if (magnet_Timer > 0)
            {
                magnet_Timer -= Time.deltaTime;
                if (magnet_Timer <= 0)
                {
                    magnet = false;
                    magnet_radius.SetActive(false);
                }
            }
            else
            {
                if (magnet_Timer <= 0 && magnet_load > 0)
                {
                    PlayerPrefs.SetInt("magnet", PlayerPrefs.GetInt("magnet") - 1);

                    magnet_Timer = 5 + PlayerPrefs.GetInt("upgrades_magnet_" + id_ship) * 3;
                    
                }
            }
            status_magnet = ((Screen.height / 9.1f) * (magnet_Timer / (5 + PlayerPrefs.GetInt("upgrades_magnet_" + id_ship) * 3)));
        }
        #endregion

        // Steering, wind and propulsion stop after a crash; only the drag and countdown below
        // still run.
        if (!crashed)
        {
            #region управление поворотов

            if (control == 0)
            {

                // Up to a yaw of 100, input is -(yaw - 20)/20, which steers toward about 20
                // degrees right. Yaw 0 gives +1, yaw 10 gives 0.5, yaw 20 gives 0 and yaw 40 gives
                // -1. This is added to a sideways push of (speed/5 + rot_speed) per second.
                if (Input.GetKey("d") || control_button == 1)
                {

                    if (transform.rotation.eulerAngles.y >= 0)
                    {
                        if (transform.rotation.eulerAngles.y < 100)
                        {
                            mInput.x = -1 * ((transform.rotation.eulerAngles.y - 20) / 20);
                            rigidbody.AddForce(Vector3.right * Time.deltaTime * (speed_ship / 5 + rot_speed));
                            turns = true;
                        }
                        else
                        {
                            mInput.x = 1;
                            turns = true;
                        }
                    }
                    else
                    {
                        mInput.x = 1;
                        turns = true;
                    }
                }

                // Above a yaw of 300, input is -(yaw - 340)/20, which steers toward about 20
                // degrees left. Yaw 359 gives -0.95, yaw 340 gives 0 and yaw 320 gives +1. At any
                // other yaw, including straight ahead, input is a full -1 with no sideways push.
                if (Input.GetKey("a") || control_button == -1)
                {


                    if (transform.rotation.eulerAngles.y > 300)
                    {
                        mInput.x = -1 * ((transform.rotation.eulerAngles.y - 340) / 20);
                        rigidbody.AddForce(Vector3.left * Time.deltaTime * (speed_ship / 5 + rot_speed));
                        turns = true;
                    }
                    else
                    {
                        mInput.x = -1;
                        turns = true;
                    }
                }

               
                 
            }
            else
            {

                // Same rules as the buttons, with a dead zone of ±0.1 and the input scaled by the
                // tilt. For example, a tilt of 0.5 at yaw 0 gives 0.5.
                if (Input.acceleration.x > 0.1f)
                {

                    if (transform.rotation.eulerAngles.y >= 0)
                    {
                        if (transform.rotation.eulerAngles.y < 100)
                        {

                            mInput.x = -Input.acceleration.x * ((transform.rotation.eulerAngles.y - 20) / 20);
                            rigidbody.AddForce(Vector3.right * Time.deltaTime * (speed_ship / 5 + rot_speed));
                            turns = true;
                        }
                        else
                        {
                            mInput.x = 1;
                            turns = true;
                        }
                    }
                    else
                    {
                        mInput.x = 1;
                        turns = true;

                    }




                }

                if (Input.acceleration.x < -0.1f)
                {

                    if (transform.rotation.eulerAngles.y > 300)
                    {
                        mInput.x = Input.acceleration.x * ((transform.rotation.eulerAngles.y - 340) / 20);
                        rigidbody.AddForce(Vector3.left * Time.deltaTime * (speed_ship / 5 + rot_speed));
                        turns = true;
                    }
                    else
                    {
                        mInput.x = -1;
                        turns = true;
                    }
                }
            }

            // With no turn input, yaw eases back toward straight at rot_speed degrees per second
            // from either side, leaving a band of 2 degrees either side of straight untouched.
            if (!turns)
            {
                if (transform.rotation.eulerAngles.y > 2)
                {
                    if (transform.rotation.eulerAngles.y < 100)
                    {
                        transform.Rotate(0, -rot_speed * Time.deltaTime, 0);
                    }
                }
                if (transform.rotation.eulerAngles.y > 300)
                {
                    if (transform.rotation.eulerAngles.y < 358)
                    {
                        transform.Rotate(0, rot_speed * Time.deltaTime, 0);
                    }
                }
            }

            #endregion

            #region ветер
            // A constant world-space push each frame of wind_power × dt, e.g. power 6 adds 6 per
            // second along the chosen axis.
            if (wind_direction == 1)
            {
                rigidbody.AddForce(Vector3.forward * Time.deltaTime * (wind_power));
            }
            if (wind_direction == 2)
            {
                rigidbody.AddForce(Vector3.right * Time.deltaTime * (wind_power));
            }
            if (wind_direction == 3)
            {
                rigidbody.AddForce(Vector3.back * Time.deltaTime * (wind_power));
            }
            if (wind_direction == 4)
            {
                rigidbody.AddForce(Vector3.left * Time.deltaTime * (wind_power));
            }
            #endregion

            float dt = Time.deltaTime;

            // Target speed decays faster while steering: the rate is 0.5 + |steering|, e.g. 2 per
            // second at a steering of 1.5.
            mTargetSpeed = Mathf.Lerp(mTargetSpeed, 0f, dt * (0.5f + Mathf.Abs(mTargetSteering)));
            mTargetSteering = Mathf.Lerp(mTargetSteering, 0f, dt * 3f);

            // Kept in 0..1; full throttle adds dt each frame, and mSpeed eases toward it at 5 per
            // second.
            mTargetSpeed = Mathf.Clamp01(mTargetSpeed + (dt * mSensitivity.y * mInput.y));
            mSpeed = Mathf.Lerp(mSpeed, mTargetSpeed, Mathf.Clamp01(dt * 5f));

            // Steering gain rises with speed. For example, mSpeed 1, input 1 and dt 0.02 add 0.02
            // × 6 × 0.4 = 0.048, clamped to ±1.5.
            mTargetSteering = Mathf.Clamp(mTargetSteering + (dt * mSensitivity.x * mInput.x * (0.1f + (0.3f * mSpeed))), -1.5f, 1.5f);
            mSteering = Mathf.Lerp(mSteering, mTargetSteering, dt * 5f);

            mTrans.localRotation = mTrans.localRotation * Quaternion.Euler(0, mSteering * dt * maxTurningSpeed, 0);
            // The force acts in local space, so the boat is pushed along its own heading.
            rigidbody.AddRelativeForce(Vector3.forward * (mSpeed * dt * maxMovementSpeed));
        }


        if (crashed)
        {
            // Drag of 100 brings the boat to a near stop while the countdown to the results screen
            // runs.
            rigidbody.drag = 100;
          
            if (crashed_timer > 0)
            {

                crashed_timer -= Time.deltaTime;
            }
        }

        // Runs once, on the first Update after a crash. It loads an interstitial, plays the body
        // animation and turns coins_level into the run's earnings, e.g. 145 - 120 = 25. The
        // rounded distance is stored only if it beats the record.
        if (calculations)
        {
            AdmobAd.Instance().LoadInterstitialAd(false);
            animation_body.animation.Play();
            coins_level = player_coin - coins_level;
            
            if (record_distance < distance)
            {
                PlayerPrefs.SetFloat("record_distance_" + map, Mathf.Round(distance));
            }
            calculations = false;
        }
        // OnGUI runs after Update, so a held wheel button steers in the next Update; clearing here
        // stops steering once the button is released.
        control_button = 0;
	}



    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "anchor")
        {
            
            // Adds one to the stored count, using the anchor_load value read in this frame's
            // Update.
            PlayerPrefs.SetInt("anchor", anchor_load + 1);
        }
        // These tags only play the pickup sound here; no counts are changed in this method.
        if (col.tag == "coin" || col.tag == "key" || col.tag == "calm")
        {
            coin.Play();
            
        }

        // The !crashed guard makes only the first hazard contact start the end-of-run steps.
        if(col.tag == "crashed" && !crashed)
        {


            crashed = true;
            calculations = true;

        }
    }

    void OnGUI()
    {
        // The shared text style has its size and colour changed before each group, so each label
        // depends on the settings made just above it.
        text.fontSize = Screen.width / 25;

        text.normal.textColor = Color.white;
        GUI.Label(new Rect(Screen.width * 0.08f, Screen.height / 3.75f, Screen.width / 10, Screen.height / 10), "" + key, text);

        if (GUI.Button(new Rect(Screen.width / 2.16f, Screen.height / 1.185f, Screen.width/14, Screen.height/8.3f), "" + anchor_load,icon_ancor))
        {
            // Only sets the flag; Update uses up the charge and runs the timer.
            if (!ancor && anchor_load > 0)
            {
                ancor = true;
                
            }
        }

        // With no charges and no running anchor, a "not available" box covers the icon. Otherwise
        // the bar is drawn with negative height, so it grows upward from Screen.height/1.04.
        if (anchor_load <= 0 && anchor_Timer <= 0)
        {
            GUI.Box(new Rect(Screen.width / 2.143f, Screen.height / 1.178f, Screen.width / 15.8f, Screen.height/9.1f), status_text, status);
        }
        else
        {
            GUI.Box(new Rect(Screen.width / 2.143f, Screen.height / 1.04f, Screen.width / 15.8f, -status_ancor), "", status);
        }

        if (GUI.Button(new Rect(Screen.width / 2.65f, Screen.height / 1.185f, Screen.width/14, Screen.height / 8.3f), "" + calm_load,icon_calm))
        {
            if (wind_power > 0 && calm_load > 0)
            {
                calm = true;
                
            }
        }
        if (calm_load <= 0)
        {
            GUI.Box(new Rect(Screen.width / 2.623f, Screen.height / 1.178f, Screen.width / 15.8f, Screen.height / 9.1f), status_text, status);
        }
		
        if (GUI.Button(new Rect(Screen.width / 1.82f, Screen.height / 1.185f, Screen.width / 14, Screen.height / 8.3f), "" + magnet_load, icon_magnet))
        {
            if (magnet_load > 0 && !magnet)
            {
                magnet = true;
              
            }
        }

        if (magnet_load <= 0 && magnet_Timer <= 0)
        {
            GUI.Box(new Rect(Screen.width / 1.807f, Screen.height / 1.178f, Screen.width / 15.8f, Screen.height / 9.1f), status_text, status);
        }
        else
        {
            GUI.Box(new Rect(Screen.width / 1.807f, Screen.height / 1.04f, Screen.width / 15.8f, -status_magnet), "", status);
        }
        //Управление
        if (control == 0)
        {
            
            
            // RepeatButton returns true on every OnGUI call while held, so steering lasts as long
            // as the press.
            if (GUI.RepeatButton(new Rect(Screen.width / 1.28f, Screen.height / 1.45f, Screen.width / 5, Screen.height / 3.5f), "",wheel_right))
            {
                control_button = 1;
            }
            if (GUI.RepeatButton(new Rect(Screen.width * 0.019f, Screen.height / 1.45f, Screen.width / 5, Screen.height / 3.5f), "",wheel_left))
            {

                control_button = -1;
            }
        }
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", frame);
        //ветер
        if (wind_direction == 1)
        {
            GUI.Box(new Rect(Screen.width / 1.12f, Screen.height / 12, Screen.width / 30, Screen.height / 8), "", strelka_kompas[0]);
        }
        if (wind_direction == 2)
        {
            GUI.Box(new Rect(Screen.width / 1.15f, Screen.height / 8.8f, Screen.width / 13, Screen.height / 15), "", strelka_kompas[1]);
        }
        if (wind_direction == 3)
        {
            GUI.Box(new Rect(Screen.width / 1.12f, Screen.height / 12, Screen.width / 30, Screen.height / 8), "", strelka_kompas[2]);
        }
        if (wind_direction == 4)
        {
            GUI.Box(new Rect(Screen.width / 1.15f, Screen.height / 8.8f, Screen.width / 13, Screen.height / 15), "", strelka_kompas[3]);
        }
        // Bar count by wind power: 3–4 shows one bar, 5–7 two and 8–11 three; a power of 0 shows
        // the calm text instead.
        if (wind_power >= 3 && wind_power < 5)
        {
            GUI.Box(new Rect(Screen.width / 1.115f, Screen.height / 3.65f, Screen.width / 30, Screen.height / 16), "", wind_force);
        }
        if (wind_power >= 5 && wind_power < 8)
        {
            GUI.Box(new Rect(Screen.width / 1.09f, Screen.height / 3.65f, Screen.width / 30, Screen.height / 16), "", wind_force);
            GUI.Box(new Rect(Screen.width / 1.14f, Screen.height / 3.65f, Screen.width / 30, Screen.height / 16), "", wind_force);
        }
        if (wind_power >= 8 && wind_power < 13)
        {
            GUI.Box(new Rect(Screen.width / 1.163f, Screen.height / 3.65f, Screen.width / 30, Screen.height / 16), "", wind_force);
            GUI.Box(new Rect(Screen.width / 1.115f, Screen.height / 3.65f, Screen.width / 30, Screen.height / 16), "", wind_force);
            GUI.Box(new Rect(Screen.width / 1.07f, Screen.height / 3.65f, Screen.width / 30, Screen.height / 16), "", wind_force);
        }
        if (wind_power == 0)
        {
            text.fontSize = Screen.width / 30;
            GUI.Box(new Rect(Screen.width / 1.15f, Screen.height / 3.65f, Screen.width / 10, Screen.height / 10), calm_text, text);
        }

        text.fontSize = Screen.width / 50;
        GUI.Label(new Rect(Screen.width / 1.16f, Screen.height / 3, Screen.width / 10, 100), wind_force_text,text);

        //характеристики

        text.fontSize = Screen.width/30;

        

        GUI.Label(new Rect(Screen.width * 0.085f, Screen.height * 0.05f, Screen.width / 10, Screen.height / 10), "" + Mathf.Round(speed_ship) + " km.", text);
        GUI.Label(new Rect(Screen.width / 3.5f , Screen.height * 0.05f, Screen.width / 10, Screen.height / 10), "" + Mathf.Round(distance) + " m.", text);



        GUI.Label(new Rect(Screen.width * 0.095f, Screen.height / 6, Screen.width / 10, Screen.height / 10), "" + player_coin, text);

        //кнопка паузы
        if (GUI.Button(new Rect(Screen.width / 1.07f, Screen.height * 0.01f, Screen.width / 20, Screen.height / 12), "",  clear_button))
        {
            // Pausing is allowed only before a crash. A timeScale of 0 makes every deltaTime step
            // in Update zero, freezing timers and forces.
            if (!crashed)
            {
                AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SMART_BANNER, AdmobAd.AdLayout.BOTTOM_CENTER);
                AdmobAd.Instance().ShowBannerAd();

                paused = true;
                Time.timeScale = 0;

            }

        }


        if (paused)
        {//прозрачный блэк
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", black_phon);
            if (GUI.Button(new Rect(Screen.width / 2.5f, (Screen.height / 6), (Screen.width / 5), (Screen.height / 10)), continue_text, button))
            {
                AdmobAd.Instance().HideBannerAd();
                paused = false;
                Time.timeScale = 1;
               

            }
            // timeScale is global and stays set across scene loads, so it is set back to 1 before
            // the map scene reloads and Start resets the run.
            if (GUI.Button(new Rect(Screen.width / 2.5f, (Screen.height / 3.5f), (Screen.width / 5), (Screen.height / 10)), again_text, button))
            {
            
                paused = false;
            
                Time.timeScale = 1;
             
                Application.LoadLevel("map_"+map);

            }
            if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.47f, (Screen.width / 5), (Screen.height / 10)), menu_text, button))
            {
                paused = false;
                Time.timeScale = 1;
                Application.LoadLevel("menu");

            }
            if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 1.9f, (Screen.width / 5), (Screen.height / 10)), more_games_text, button))
            {

                Application.OpenURL("http://play.google.com/store/apps/developer?id=ExampleStudio");
            }
        }

        // Shown once the countdown after a crash ends; distance and coins_level hold their final
        // values by then.
        if (crashed_timer <= 0)
        {
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", black_phon);
                GUI.Box(new Rect(Screen.width/3.5f, Screen.height/5, Screen.width/2.32f,Screen.height/2.4f), finish_text, status_box);

                text.fontSize = Screen.width / 28;
                text.normal.textColor = Color.white;
                
                GUI.Label(new Rect(Screen.width / 3.2f, Screen.height / 2.9f, Screen.width / 2.32f, Screen.height / 2.4f), distance_text , text);
                
                text.normal.textColor = Color.green;

                // The number's x position depends on the language, matching the different widths
                // of the two distance labels.
                if (PlayerPrefs.GetInt("language") == 0)
                {
                    GUI.Label(new Rect(Screen.width / 2.12f, Screen.height / 2.9f, Screen.width / 2.32f, Screen.height / 2.4f), "" + Mathf.Round(distance) + " m.", text);
                }
                else
                {
                    GUI.Label(new Rect(Screen.width / 1.9f, Screen.height / 2.9f, Screen.width / 2.32f, Screen.height / 2.4f), "" + Mathf.Round(distance) + " м.", text);
                }

                text.normal.textColor = Color.white;
                GUI.Label(new Rect(Screen.width / 3.2f, Screen.height / 2.2f, Screen.width / 2.32f, Screen.height / 2.4f), coin_text, text);

                text.normal.textColor = Color.yellow;
                if (PlayerPrefs.GetInt("language") == 0)
                {
                    GUI.Label(new Rect(Screen.width / 2.38f, Screen.height / 2.2f, Screen.width / 2.32f, Screen.height / 2.4f), "" + coins_level, text);
                }
                else
                {
                    GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 2.2f, Screen.width / 2.32f, Screen.height / 2.4f), "" + coins_level, text);
                }

                // The button style is shared, so this size also applies to the pause menu buttons
                // drawn in later calls.
                button.fontSize = Screen.width / 30;

                if (GUI.Button(new Rect(Screen.width / 3.5f, Screen.height / 1.6f, (Screen.width / 5), (Screen.height / 10)), menu_text, button))
                    {
                        Application.LoadLevel("menu");
                    }
                if (GUI.Button(new Rect(Screen.width / 1.94f, Screen.height / 1.6f, (Screen.width / 5), (Screen.height / 10)), again_text, button))
                    {
                        Application.LoadLevel("map_" + map);
                    }

        }
    }

}
