/*
 * Spawns the course ahead of the ship as the ship's travelled distance passes a moving threshold.
 * Each Update first re-arms a spawn once ShipController.distance reaches distance_generate,
 * picking one of four layouts that differs from the last one picked there. The armed spawn then
 * places that layout, or an obelisk while key_kol is positive, 100 units past the threshold and
 * moves the threshold 60 units on. Each layout spawn also rolls a 1-in-50 bonus and, past 500
 * distance, a key. The spawn count, bonus count, key count and threshold are static, so they are
 * shared across instances.
 */
using UnityEngine;

public class generations_contenet : MonoBehaviour {
	private int key_id;


    /// <summary>
    /// Layout id from the previous re-arm; the re-roll loop in Update compares against it. Starts
    /// at 0, which no roll yields.
    /// </summary>
    private int rnd_prov;
	private int rnd_bonus;///// определение объектов в этом случае бонусов

    /// <summary>
    /// Threshold the ship must reach before the next spawn is armed. Every spawn places its objects
    /// at this value plus 100 and then adds 60. Start resets it to 0.
    /// </summary>
    public static float distance_generate = 0;//дистанция по которой генерируются объекты
    private int id_bonus;
    /// <summary>
    /// Keys placed but not yet matched by an obelisk: raised when a key is spawned and lowered by
    /// each obelisk. While it is above zero, the obelisk replaces the normal layout.
    /// </summary>
    public static int key_kol;////////кол-во ключей


    private int id_objects_inst_dop2;///// определение доп объектов
    private int id_objects_inst_dop;///// определение доп объектов

    private int id_objects_inst;///// определение создаваемого префаба
    private int id_objects;//// определение позиции спавна основных объектов

    public GameObject[] dock_1;
    public GameObject[] dock_2;
    public GameObject[] dock_3;
    public GameObject[] dock_4;
    public GameObject[] bridge;///// создание объектов
    public GameObject pirates;///// создание объектов
    public GameObject coin;///// создание объектов

    public GameObject magnet;///// создание объектов
    public GameObject anchor;///// создание объектов
    public GameObject key;///// создание объектов
    public GameObject calm;///// создание объектов


    /// <summary>
    /// Bonus pickups counted against a cap of one; this class only increments it, so while it is 1
    /// or more no further bonus is placed.
    /// </summary>
    public static int sum_objects_bonus;///// сумма объектов бонус
    /// <summary>
    /// Spawns counted against a cap of five; this class only increments it, and at 5 both the
    /// layout and the obelisk branches stop.
    /// </summary>
    public static int sum_objects; ////// cумма объектов в момент игры
    private int id_generated_objects_dist;/// id генерации объектов по дистанции

    /// <summary>
    /// Only stops the re-arming step in Update; a spawn that is already armed (gener true) still
    /// goes ahead.
    /// </summary>
    public static bool deactive_generation;/// деактиввция генерации объектов
    /// <summary>
    /// Set by every layout spawn, so the key check gets one chance tied to that spawn.
    /// </summary>
    private bool gener_key;//// разрешение на генерацию ключа
    private bool gener_bonus;//// разрешение на генерацию бонуса
    /// <summary>
    /// Set when a spawn is armed and cleared once it is placed, so each threshold crossing yields
    /// at most one layout or obelisk.
    /// </summary>
    private bool gener;/// разрешение на генерацию основного объекта


    // Use this for initialization
    void Start () {
        // Starts armed, so the first layout is placed on the first frame at z 100 without waiting
        // for the ship to move.
        gener = true;
        gener_bonus = false;
        deactive_generation = false;
        gener_key = false;
        id_generated_objects_dist = 0;

        sum_objects = 0;
        distance_generate = 0;

        // Random.Range with ints excludes the upper bound, so this yields 1 to 3; layout 4 cannot
        // come first, unlike the 1 to 4 range used when re-arming.
        id_objects = Random.Range(1,4);//случайно задаем 1 объект(1-причал вниз,2-причал вверх,3-буй)
	}

	// Update is called once per frame
	void Update () {
        // Re-arms only after the previous spawn is placed and the ship reaches the moved
        // threshold. After the first spawn distance_generate is 60, so the second layout waits
        // until ShipController.distance is at least 60.
        if (ShipController.distance >= distance_generate && gener==false&& deactive_generation==false)
        {///разрешение генерации разрешить объекта согласно дистанции
            gener = true;
            id_objects = Random.Range(1, 5);
            // Re-roll until the pick differs from the last re-arm's pick, so two consecutive
            // re-armed layouts are never the same type.
            while (id_objects == rnd_prov)
            {
                id_objects = Random.Range(1, 5);
            }
            rnd_prov = id_objects;
      }
        // Layout branch: runs only when armed, with fewer than five spawns and no key waiting for
        // its obelisk; otherwise the obelisk branch below takes the armed spawn.
        if (gener==true && sum_objects<5 && key_kol<=0)
        {
            // Dock on one edge lane (x -5 or 5) with one or two extras on the other side, using
            // lanes 2.5 units apart. Pirates are turned 180 degrees about Y; coins keep the
            // default rotation here.
            if (id_objects == 1)/////// первый объект - причал вниз(id = 1) (доп. объекты: монеты, пираты (описание +- такое же ка и в других продублированных методах))
            {
                // Gives 1 or 2, which picks both the dock_1 prefab and its edge, so dock_1 needs
                // at least two elements.
                id_objects_inst = Random.Range(1, 3);
                if (id_objects_inst == 1)
                {
                    Instantiate(dock_1[0], new Vector3(-5, 20, distance_generate+100), Quaternion.Euler(0, 0, 0));
                    ///создали объект
                    id_objects_inst_dop = Random.Range(1, 3);
                   
                    // The first flip decides which right-hand lane (5 or 2.5) gets the pirates;
                    // the second decides whether a coin also fills the other lane.
                    if (id_objects_inst_dop == 1)
                    {
                        id_objects_inst_dop2 = Random.Range(1, 3);
                        if (id_objects_inst_dop2 == 1)
                        {
                            Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));
                            Instantiate(pirates, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        }
                        if (id_objects_inst_dop2 == 2)
                        {
                            Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        }
                    }
                    if (id_objects_inst_dop == 2)
                    {
                        id_objects_inst_dop2 = Random.Range(1, 3);
                        if (id_objects_inst_dop2 == 1)
                        {
                            Instantiate(coin, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));
                            Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        }
                        if (id_objects_inst_dop2 == 2)
                        {
                            Instantiate(pirates, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0)); 
                        }
                    }
                }
                // Mirror case with the dock on the right edge: a single coin or pirates on lane -5
                // or -2.5, never two extras.
                if (id_objects_inst == 2)
                {
                    Instantiate(dock_1[1], new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));///создали объект

                    id_objects_inst_dop = Random.Range(1, 3);
                    if (id_objects_inst_dop == 1)
                    {
                        id_objects_inst_dop2 = Random.Range(1, 3);
                        if (id_objects_inst_dop2 == 1)
                        {
                            Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));


                        }
                        if (id_objects_inst_dop2 == 2)
                        {
                            Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        }
                    }
                    if (id_objects_inst_dop == 2)
                    {
                        id_objects_inst_dop2 = Random.Range(1, 3);
                        if (id_objects_inst_dop2 == 1)
                        {
                            Instantiate(coin, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));
                        }
                        if (id_objects_inst_dop2 == 2)
                        {
                            Instantiate(pirates, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0)); 
                        }
                    }
                }

            }

            // Second dock type on one edge, then one of six fillings of the three remaining lanes
            // (0, 2.5, 5 or their mirror). Each filling holds at least one coin and at least one
            // pirates object.
            if (id_objects == 2)///// второй объект - причал вверх(id = 2) (доп.объекты) (описание +- такое же ка и в других продублированных методах)
            {
                id_objects_inst = Random.Range(1, 3);
                if (id_objects_inst == 1)
                {
                    // dock_2[0] on the left edge is turned 180 about Y, while dock_2[1] on the
                    // right keeps the default rotation.
                    Instantiate(dock_2[0], new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));///создали объект
                    // Gives 1 to 6, one per filling below.
                    id_objects_inst_dop2 = Random.Range(1, 7);
                    if (id_objects_inst_dop2 == 1)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 2)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 3)
                    {
                        Instantiate(coin, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 4)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 5)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 6)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                }

                if (id_objects_inst == 2)
                {
                    Instantiate(dock_2[1], new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));
                    id_objects_inst_dop2 = Random.Range(1, 7);
                    if (id_objects_inst_dop2 == 1)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 2)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 3)
                    {
                        Instantiate(coin, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 4)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 5)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 6)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                }
            }

            // Centre piece at x 0 from three dock_3 prefabs; Range(1, 4) gives 1 to 3, so dock_3
            // needs three elements. The extras' lanes depend on which prefab was chosen.
            if (id_objects == 3)///// третий объект - буй (id=3)
            {
                id_objects_inst = Random.Range(1, 4);
                if (id_objects_inst == 1)
                {
                    Instantiate(dock_3[0], new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));///создали объект
                    // Gives 1 to 4: four fillings of lanes -5, 0 and 5, each with one or two
                    // pirates and at least one coin.
                    id_objects_inst_dop2 = Random.Range(1, 5);
                    if (id_objects_inst_dop2 == 1)
                    {
                        Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 2)
                    {
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 3)
                    {
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 4)
                    {
                        Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                }

                if (id_objects_inst == 2)
                {
                    Instantiate(dock_3[1], new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));///создали объект
                    // Only lanes 0 and -5 are filled here, and the third roll places two coins
                    // with no pirates.
                    id_objects_inst_dop2 = Random.Range(1, 4);
                    if (id_objects_inst_dop2 == 1)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 2)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 3)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(-5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                }
                if (id_objects_inst == 3)
                {
                    Instantiate(dock_3[2], new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));///создали объект
                    // Same three fillings as the case above, but on lanes 0 and 5.
                    id_objects_inst_dop2 = Random.Range(1, 4);
                    if (id_objects_inst_dop2 == 1)
                    {
                        Instantiate(pirates, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                    if (id_objects_inst_dop2 == 2)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(pirates, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));

                    }
                    if (id_objects_inst_dop2 == 3)
                    {
                        Instantiate(coin, new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                        Instantiate(coin, new Vector3(5, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));
                    }
                }
            }

            // Centre piece from dock_4 with a single coin on lane 2.5 or -2.5; no pirates come
            // with this layout.
            if (id_objects == 4)//// чувак с бридой
            {
                id_objects_inst = Random.Range(1, 3);
                if (id_objects_inst == 1)
                {
                    Instantiate(dock_4[0], new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));///создали объект
                    Instantiate(coin, new Vector3(2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));///создали объект
                }

                if (id_objects_inst == 2)
                {
                    Instantiate(dock_4[1], new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(0, 0, 0));///создали объект
                    Instantiate(coin, new Vector3(-2.5f, 20, distance_generate + 100), Quaternion.Euler(0, 180, 0));///создали объект
                }
            }

    // Every layout spawn re-enables one bonus check and one key check. The obelisk branch does not
    // set either flag.
    gener_bonus = true;
            gener_key = true;
            // 1 to 50; only 1 leads to a bonus below, so a 1-in-50 chance per layout.
            id_bonus = Random.Range(1, 51);///генерация бонуса
            // Key odds grow with distance: 1 in 20 between 500 and 2000, 1 in 15 beyond 2000. At
            // 500 or less, or exactly 2000, key_id keeps its last value (0 until first set).
            if (ShipController.distance > 500 && ShipController.distance < 2000)
            {
                key_id = Random.Range(1, 21);
            }
            else if (ShipController.distance > 2000)
            {
                key_id = Random.Range(1, 16);
            }/// генерация ключа

            // The threshold moves 60 ahead and gener is cleared in the same frame. That stops the
            // obelisk branch from also running this frame and makes re-arming wait for the ship.
            // With distance_generate 120, the layout goes to z 220 and the threshold becomes 180.
            sum_objects++;
            id_generated_objects_dist++;
            distance_generate += 60;
            gener = false;
        }

        // Obelisk branch: takes an armed spawn while a key is outstanding and places bridge[0] on
        // the centre lane with a fixed (270, 270, 0) rotation. It uses up one key, counts toward
        // the five-spawn cap and moves the threshold like a layout.
        if (key_kol > 0 && gener == true && sum_objects < 5)// генерация обелиска
        {
            Instantiate(bridge[0], new Vector3(0, 20, distance_generate + 100), Quaternion.Euler(270, 270, 0));
            key_kol--;

            sum_objects++;
            id_generated_objects_dist++;
            distance_generate += 60;
            gener = false;
        }

        // Runs after the threshold has moved, so the bonus lands at the new distance_generate +
        // 15. That is 25 units before the layout just placed: old + 75 against old + 100.
        // Random.Range(-5, 6) gives an integer lane from -5 to 5.
        if (id_bonus == 1 && gener_bonus == true && sum_objects_bonus < 1)// генерация бонуса
        {
            // 0 to 2 selects anchor, magnet or calm, each with its own rotation.
            rnd_bonus = Random.Range(0, 3);
            if (rnd_bonus == 0)
            {
                Instantiate(anchor, new Vector3(Random.Range(-5, 6), 20, distance_generate + 15), Quaternion.Euler(-45, 0, 90));
                gener_bonus = false;
                sum_objects_bonus++;
            }
            if (rnd_bonus == 1)
            {
                Instantiate(magnet, new Vector3(Random.Range(-5, 6), 20, distance_generate + 15), Quaternion.Euler(0, 0, 0));
                gener_bonus = false;
                sum_objects_bonus++;
            }
            if (rnd_bonus == 2)
            {
                Instantiate(calm, new Vector3(Random.Range(-5, 6), 20, distance_generate + 15), Quaternion.Euler(0, 0, 0));
                gener_bonus = false;
                sum_objects_bonus++;
            }
            // Cleared so one roll places at most one bonus. When the cap keeps this block from
            // running, gener_bonus and id_bonus stay as they are, and the check repeats each frame
            // until the next layout spawn.
            gener_bonus = false;
        }

        // Placed at the new distance_generate + 15 like the bonus, on a random integer lane from
        // -5 to 5. key_id is not reset here, so gener_key alone limits this to one key per layout
        // spawn. Raising key_kol makes the next armed spawn an obelisk.
        if (key_id == 1 && gener_key == true)// генерация ключа
        {
            Instantiate(key, new Vector3(Random.Range(-5, 6), 20, distance_generate + 15), Quaternion.Euler(0, 0, 0));
            key_kol++;
            gener_key = false;
        }
    }
}
