/*
 * Runs a garage screen where the player steps through car models with arrow buttons, buys cars
 * with saved money and picks one as active, all through mouse clicks raycast against scene
 * objects. Start loads the purchase flags, the active-car flags, the browsed index and the money
 * from PlayerPrefs. Update then handles clicks and writes every change straight back to
 * PlayerPrefs. After that it sets which buttons, price labels and car model are shown for the
 * browsed index. Pressing S wipes the saved progress, and OnGUI copies the money into a text
 * label.
 */
using UnityEngine;

public class Garaze : MonoBehaviour
{
    /// <summary>
    /// Purchase flags for browse indices 1 to 4: 0 means not bought, and a purchase sets the flag
    /// to 1. Index 0 has no flag and is treated as always owned.
    /// </summary>
    public int open_buy_car = 0;
    public int open_buy_car2= 0;
    public int open_buy_car3 = 0;
    public int open_buy_car4 = 0;
    /// <summary>
    /// Index of the car being browsed, which also decides what the buy and select buttons act on.
    /// It is static, so it keeps its value across scene loads in one run and is the fallback when
    /// PlayerPrefs has no saved entry.
    /// </summary>
    public static int Select_Car = 0;
    /// <summary>
    /// Car models, shown one at a time according to Select_Car; Select_but_car[0] steps left and
    /// Select_but_car[1] steps right.
    /// </summary>
    public GameObject[] Cars;
    public GameObject[] Select_but_car;

    public GameObject back_menu;

    /// <summary>
    /// buy_car is the buy button and Active_car is the button that makes the browsed car active.
    /// select_car_m is shown in place of Active_car once that car already is active.
    /// </summary>
    public GameObject buy_car;
    public GameObject select_car_m;
    public GameObject Active_car;
    public GUIText MONEY_GUI_TEXT;
    /// <summary>
    /// One-hot flags for the active car, where ACTIVE_CARS_n belongs to browse index n-1, so index
    /// 0 maps to ACTIVE_CARS_1. Every activation block and the S reset set exactly one of them to
    /// 1.
    /// </summary>
    public int ACTIVE_CARS_1= 0;
    public int ACTIVE_CARS_2= 0;
    public int ACTIVE_CARS_3= 0;
    public int ACTIVE_CARS_4= 0;
    public int ACTIVE_CARS_5= 0;

    /// <summary>
    /// Price labels: Price_car[n-1] is shown next to the buy button while car n is not bought.
    /// </summary>
    public GameObject[] Price_car;
    public static int Money = 0;
    public static int Select_Car_ACTIVE = 0;
    /// <summary>
    /// Loaded in Start and zeroed by the S reset, which is the only place here that saves it.
    /// </summary>
    public static int new_game = 0;

    void Start()
    {
        // Each saved value falls back to the field's current value when its key is missing, so a
        // fresh install starts from the Inspector or static defaults.
        Select_Car = PlayerPrefs.GetInt("Select_cars_enter", Select_Car);
        Money = PlayerPrefs.GetInt("money_game", Money);
        open_buy_car = PlayerPrefs.GetInt("open_buy_car1", open_buy_car);
        open_buy_car2 = PlayerPrefs.GetInt("open_buy_car2", open_buy_car2);
        open_buy_car3 = PlayerPrefs.GetInt("open_buy_car3", open_buy_car3);
        open_buy_car4 = PlayerPrefs.GetInt("open_buy_car4", open_buy_car4);
        ACTIVE_CARS_1 = PlayerPrefs.GetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
        ACTIVE_CARS_2 = PlayerPrefs.GetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
        ACTIVE_CARS_3 = PlayerPrefs.GetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
        ACTIVE_CARS_4 = PlayerPrefs.GetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
        ACTIVE_CARS_5 = PlayerPrefs.GetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);
        new_game = PlayerPrefs.GetInt("new_game_moneys", new_game);
    }

    void Update()
    {
        Debug.Log("Select_cars_enter" + Select_Car);
        Debug.Log("open_buy_car" + open_buy_car);
        // ОБРАБОТКА ЛЕВОЙ КНОПКИ ВЫБОРА МАШИНЫ
        if (Input.GetMouseButtonUp(0))
        {
            // Each click handler casts its own ray from the cursor, and the collider the ray hits
            // decides which button, if any, responds to the release.
            Ray ray11 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit11;

            if (Physics.Raycast(ray11, out hit11))
            {

                if (hit11.collider.gameObject == Select_but_car[0])
                {
                    // Stepping left from 0 gives -1, which the wrap near the end of Update turns
                    // into 2.
                    Select_Car -= 1;
                }
            }
        }
      // ОБРАБОТКА ПРАВОЙ КНОПКИ ВЫБОРА МАШИНЫ
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray112 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit112;

            if (Physics.Raycast(ray112, out hit112))
            {



                if (hit112.collider.gameObject == Select_but_car[1])
                {
                    // Stepping right from 2 gives 3, which the wrap near the end of Update turns
                    // back into 0.
                    Select_Car += 1;
                }
            }
        }

        // ОБРАБОТКА КУПИТЬ МАШИНУ
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray14 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit14;

            if (Physics.Raycast(ray14, out hit14))
            {
                    
                if (hit14.collider.gameObject == buy_car)
                {
                    // A car can be bought only while its flag is 0 or less, it is the browsed car,
                    // and the money is strictly above its price. With exactly 3000 this first car
                    // stays locked; with 3500 it costs 3000 and leaves 500. The money and the flag
                    // are saved together.
                    if ((open_buy_car <= 0) && Select_Car == 1 & Money > 3000)
                    {
                        Money -= 3000;
                        open_buy_car += 1;
                        PlayerPrefs.SetInt("money_game", Money);
                        PlayerPrefs.SetInt("open_buy_car1", open_buy_car);
                    }
                    // Prices rise by index: 5000, 6000 and 8000 for indices 2 to 4. On a click,
                    // only the block whose index equals Select_Car can fire.
                    if ((open_buy_car2 <= 0) && Select_Car == 2 & Money > 5000)
                    {
                        Money -= 5000;
                        open_buy_car2 += 1;
                        PlayerPrefs.SetInt("money_game", Money);
                        PlayerPrefs.SetInt("open_buy_car2", open_buy_car2);
                    }
                    if ((open_buy_car3 <= 0) && Select_Car == 3 & Money > 6000)
                    {
                        Money -= 6000;
                        open_buy_car3 += 1;
                        PlayerPrefs.SetInt("money_game", Money);
                        PlayerPrefs.SetInt("open_buy_car3", open_buy_car3);
                    }
                    if ((open_buy_car4 <= 0) && Select_Car == 4 & Money > 8000)
                    {
                        Money -= 8000;
                        open_buy_car4 += 1;
                        PlayerPrefs.SetInt("money_game", Money);
                        PlayerPrefs.SetInt("open_buy_car4", open_buy_car4);
                    }
                }
            }
        }


        // ОБРАБОТКА ВЫБРАТЬ МАШИНУ
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray113 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit113;

            if (Physics.Raycast(ray113, out hit113))
            {
                if (hit113.collider.gameObject == Active_car)
                {
                    // Index 0 needs no purchase and can always be made active. Each block saves
                    // the browsed index and rewrites all five active flags, so the saved one-hot
                    // state stays consistent.
                    if (Select_Car == 0)
                    {
                        PlayerPrefs.SetInt("Select_cars_enter", Select_Car);
                        ACTIVE_CARS_1 = 1;
                        ACTIVE_CARS_2 = 0;
                        ACTIVE_CARS_3 = 0;
                        ACTIVE_CARS_4 = 0;
                        ACTIVE_CARS_5 = 0;


                        PlayerPrefs.SetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);
                    }

                    // Cars 1 to 4 can be made active only once their purchase flag is exactly 1.
                    if (Select_Car == 1 & open_buy_car == 1)
                    {
                        PlayerPrefs.SetInt("Select_cars_enter", Select_Car);
                        ACTIVE_CARS_1 = 0;
                        ACTIVE_CARS_2 = 1;
                        ACTIVE_CARS_3 = 0;
                        ACTIVE_CARS_4 = 0;
                        ACTIVE_CARS_5 = 0;

                        PlayerPrefs.SetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);
                    }
                    if (Select_Car == 2 & open_buy_car2 == 1)
                    {
                        PlayerPrefs.SetInt("Select_cars_enter", Select_Car);
                        ACTIVE_CARS_1 = 0;
                        ACTIVE_CARS_2 = 0;
                        ACTIVE_CARS_3 = 1;
                        ACTIVE_CARS_4 = 0;
                        ACTIVE_CARS_5 = 0;
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);
                    }
                    if (Select_Car == 3 & open_buy_car3 == 1)
                    {
                        PlayerPrefs.SetInt("Select_cars_enter", Select_Car);
                        ACTIVE_CARS_1 = 0;
                        ACTIVE_CARS_2 = 0;
                        ACTIVE_CARS_3 = 0;
                        ACTIVE_CARS_4 = 1;
                        ACTIVE_CARS_5 = 0;
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);
                    }
                    if (Select_Car == 4 & open_buy_car4 == 1)
                    {
                        PlayerPrefs.SetInt("Select_cars_enter", Select_Car);
                        ACTIVE_CARS_1 = 0;
                        ACTIVE_CARS_2 = 0;
                        ACTIVE_CARS_3 = 0;
                        ACTIVE_CARS_4 = 0;
                        ACTIVE_CARS_5 = 1;
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
                        PlayerPrefs.SetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);
                    }
                }
            }
        }
        // Sets the panel for the browsed index, and runs after the click handlers so a purchase or
        // activation shows in the same frame. A car not yet bought shows buy_car with its price. A
        // bought but inactive car shows Active_car, and a bought and active car shows select_car_m
        // instead.
        if (ACTIVE_CARS_1 == 1 & Select_Car == 0)
        {
            buy_car.SetActive(false);
            select_car_m.SetActive(true);
            Active_car.SetActive(false);
            Price_car[0].SetActive(false);
            Price_car[1].SetActive(false);
            Price_car[2].SetActive(false);
            Price_car[3].SetActive(false);
        }

        // Index 0 has no buy state, so only the two owned cases exist for it.
        if (ACTIVE_CARS_1 == 0 & Select_Car == 0)
        {
            buy_car.SetActive(false);
            select_car_m.SetActive(false);
            Active_car.SetActive(true);
            Price_car[0].SetActive(false);
            Price_car[1].SetActive(false);
            Price_car[2].SetActive(false);
            Price_car[3].SetActive(false);
        }
        // For example, with index 1 not bought and 2000 money, buy_car and Price_car[0] show, and
        // clicking buy does nothing until the money exceeds 3000.
        if (open_buy_car == 0 & Select_Car == 1)
        {
            buy_car.SetActive(true);
            Price_car[0].SetActive(true);
            Price_car[1].SetActive(false);
            Price_car[2].SetActive(false);
            Price_car[3].SetActive(false);
            select_car_m.SetActive(false);
            Active_car.SetActive(false);
        }
        // The bought check and the active check are nested, so with a flag of 1 and ACTIVE_CARS_2
        // at 0 or 1, exactly one of the two inner branches applies to index 1.
        if (open_buy_car == 1)
        {
            if (ACTIVE_CARS_2 == 1 & Select_Car == 1)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(true);
                Active_car.SetActive(false);
            }
        }
        if (open_buy_car == 1)
        {
            if (ACTIVE_CARS_2 == 0 & Select_Car == 1)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(false);
                Active_car.SetActive(true);
            }
        }
        if (open_buy_car2 == 0 & Select_Car == 2)
        {
            buy_car.SetActive(true);
            Price_car[0].SetActive(false);
            Price_car[1].SetActive(true);
            Price_car[2].SetActive(false);
            Price_car[3].SetActive(false);
            select_car_m.SetActive(false);
            Active_car.SetActive(false);
        }
        if (open_buy_car2 == 1)
        {
            if (ACTIVE_CARS_3 == 1 & Select_Car == 2)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(true);
                Active_car.SetActive(false);
            }
        }
        if (open_buy_car2 == 1)
        {
            if (ACTIVE_CARS_3 == 0 & Select_Car == 2)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(false);
                Active_car.SetActive(true);
            }
        }
        // Indices 3 and 4 follow the same pattern, but their not-bought branch comes after the
        // owned branches. The conditions exclude each other, so this order gives the same result.
        if (open_buy_car3 == 1)
        {
            if (ACTIVE_CARS_4 == 1 & Select_Car == 3)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(true);
                Active_car.SetActive(false);
            }
        }
        if (open_buy_car3 == 1)
        {
            if (ACTIVE_CARS_4 == 0 & Select_Car == 3)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(false);
                Active_car.SetActive(true);
            }
        }
        if (open_buy_car3 == 0 & Select_Car == 3)
        {
            buy_car.SetActive(true);
            Price_car[0].SetActive(false);
            Price_car[1].SetActive(false);
            Price_car[2].SetActive(true);
            Price_car[3].SetActive(false);
            select_car_m.SetActive(false);
            Active_car.SetActive(false);
        }
        if (open_buy_car4 == 1)
        {
            if (ACTIVE_CARS_5 == 1 & Select_Car == 4)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(true);
                Active_car.SetActive(false);
            }
        }
        if (open_buy_car4 == 1)
        {
            if (ACTIVE_CARS_5 == 0 & Select_Car == 4)
            {
                buy_car.SetActive(false);
                Price_car[0].SetActive(false);
                Price_car[1].SetActive(false);
                Price_car[2].SetActive(false);
                Price_car[3].SetActive(false);
                select_car_m.SetActive(false);
                Active_car.SetActive(true);
            }
        }
        if (open_buy_car4 == 0 & Select_Car == 4)
        {
            buy_car.SetActive(true);
            Price_car[0].SetActive(false);
            Price_car[1].SetActive(false);
            Price_car[2].SetActive(false);
            Price_car[3].SetActive(true);
            select_car_m.SetActive(false);
            Active_car.SetActive(false);
        }


        // НАЖАТИЕ НА КНОПКУ НАЗАД
        if (Input.GetMouseButton(0))
        {
            // This handler checks GetMouseButton, so the menu scene loads while the button is held
            // over back_menu instead of on release as the other buttons do.
            Ray ray115 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit115;

            if (Physics.Raycast(ray115, out hit115))
            {
                if (hit115.collider.gameObject == back_menu)
                {
                    Application.LoadLevel("Menu");
                }
            }
        }



        // Shows only the model for the browsed index. Indices 0 to 2 each have a branch; for any
        // other value the models keep their previous state.
        if (Select_Car == 0)
        {
            Cars[0].SetActive(true);
            Cars[1].SetActive(false);
            Cars[2].SetActive(false);
            Cars[3].SetActive(false);
            Cars[4].SetActive(false);

        }
        else if (Select_Car == 1)
        {
            Cars[0].SetActive(false);
            Cars[1].SetActive(true);
            Cars[2].SetActive(false);
            Cars[3].SetActive(false);
            Cars[4].SetActive(false);

        }
        else if (Select_Car == 2)
        {
            Cars[0].SetActive(false);
            Cars[1].SetActive(false);
            Cars[2].SetActive(true);
            Cars[3].SetActive(false);
            Cars[4].SetActive(false);
        }
        // The wrap keeps browsing within 0 to 2. Because it runs after the panel and model
        // updates, a 3 or -1 produced by this frame's click is what those updates see for that one
        // frame.
        if (Select_Car >= 3)
        {
            Select_Car = 0;
        }
        if (Select_Car <= -1)
        {
            Select_Car = 2;
        }

        // On releasing S, clears every purchase and makes index 0 both the browsed and the active
        // car. It also zeroes money and new_game, in the fields and in PlayerPrefs.
        if (Input.GetKeyUp(KeyCode.S))
        {
            // Each argument is an assignment expression, so the field is set to 0 and that 0 is
            // the value saved.
            PlayerPrefs.SetInt("open_buy_car1", open_buy_car = 0);
            PlayerPrefs.SetInt("open_buy_car2",open_buy_car2 = 0);
            PlayerPrefs.SetInt("open_buy_car3", open_buy_car3 = 0);
            PlayerPrefs.SetInt("open_buy_car4", open_buy_car4 = 0);

            PlayerPrefs.SetInt("Select_cars_enter", 0);
            Select_Car = 0;
            PlayerPrefs.SetInt("Select_cars_enter", Select_Car);
            ACTIVE_CARS_1 = 1;
            ACTIVE_CARS_2 = 0;
            ACTIVE_CARS_3 = 0;
            ACTIVE_CARS_4 = 0;
            ACTIVE_CARS_5 = 0;
            PlayerPrefs.SetInt("ACTIVE_CARSSS_1", ACTIVE_CARS_1);
            PlayerPrefs.SetInt("ACTIVE_CARSSS_2", ACTIVE_CARS_2);
            PlayerPrefs.SetInt("ACTIVE_CARSSS_3", ACTIVE_CARS_3);
            PlayerPrefs.SetInt("ACTIVE_CARSSS_4", ACTIVE_CARS_4);
            PlayerPrefs.SetInt("ACTIVE_CARSSS_5", ACTIVE_CARS_5);


            PlayerPrefs.SetInt("money_game", Money= 0);
            PlayerPrefs.SetInt("new_game_moneys",new_game= 0);
        }
    }
    void OnGUI()
    {
        // OnGUI can run several times per frame and only copies the static Money, so the label
        // shows the value left by this frame's Update.
        MONEY_GUI_TEXT.text = Money.ToString();
    }
}
