/*
 * Runs one customer from arrival to exit. Each frame it walks the object to _target, then picks an
 * order number once and builds a matching order prefab under MenuOrder. It fills the three idFood
 * slots with numeric codes. While the order is open, _timeLeft counts up and moves the Animator
 * through its mood bools and the angry sound. This lasts until time runs out or isOrderDone is set
 * by the delayed CheckDone that OrderDone schedules. OrderSussuce and cupcakeEat react to food
 * received by resetting the timer and playing an eat or drink clip. Once hideOrderBanner is set,
 * the arrival and timer code is locked out, the customer walks right and destroys itself six
 * seconds later; the static hungry, curr_custom and lastRandomNumber are shared by every customer.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an Animator on the same object, read in Start, and a _target that carries a ListOrder
/// component. idFood must have at least three entries, because the leave path clears indices 0 to 2
/// and ShowOrder writes index 2.
/// </summary>
public class PlayerController : MonoBehaviour
{
    //Location of customers
    public Transform _target;

    //UIOrder
    public GameObject _OrderBanner;

    //Is heart store
    public bool isHeart;

    //idCustomer
    public int indexCustomer;
    /// <summary>
    /// Reward tier handed to the coin effect on a served exit. CheckDone sets 3 for an order
    /// finished in under 10 seconds and 1 for one finished before the angry threshold; otherwise
    /// the value stays as it was, 0 for a customer not yet rewarded.
    /// </summary>
    private int bonus;

    private bool isBoy;

    //Food ID
    public int[] idFood;

    //Food
    public bool isOrder;
    /// <summary>
    /// Set by CheckDone 0.7 seconds after OrderDone. The next Update then runs the leave path as a
    /// served customer, and the angry branch no longer applies.
    /// </summary>
    public bool isOrderDone;
    /// <summary>
    /// Order template number. It is drawn once on arrival from 1 to GameSetting.NUM_FOOD, or forced
    /// by a tutorial override, and ShowOrder uses it to pick the FoodN prefab and the slot codes.
    /// </summary>
    public int Food_ID;

    //Time Wait
    public float _timeLeft;

    /// <summary>
    /// Snapshot of _timeLeft taken in OrderDone, so the bonus is judged on the time at that call
    /// rather than the later value when CheckDone runs.
    /// </summary>
    private float timeCout;

    public Image[] imgFood;

    /// <summary>
    /// Cached in Start. Update, the CheckSussuce coroutine and cupcakeEat set the Move and State1
    /// to State4 bools on it and fire the isState5 trigger.
    /// </summary>
    private Animator anim;
    private bool stateOrder1, stateOrder2, stateOrder3;
    /// <summary>
    /// Once true, the customer is leaving: it blocks the walk to _target, the timer and the leave
    /// block itself, and makes Update walk the object to the right. This class never sets it back
    /// to false.
    /// </summary>
    private bool hideOrderBanner;
    /// <summary>
    /// Keeps State4 from being set more than once.
    /// </summary>
    private bool setAim;

    public GameObject FrieEffect1;
    public GameObject FrieEffect2;

    //List menu order
    [SerializeField]
    private GameObject[] listMenuOrder;
    [SerializeField]
    private Transform MenuOrder;
    /// <summary>
    /// Order prefab created by ShowOrder. CheckSussuce later calls SetDone on its MenuOrder
    /// component, so ShowOrder must have run before food is received.
    /// </summary>
    public GameObject objInitFood;

    //SOund
    public AudioSource characterSound;
    public AudioClip sound_move;
    public AudioClip sound_hello1;
    public AudioClip sound_hello2;
    public AudioClip sound_hello3;
    public AudioClip sound_eat;
    public AudioClip sound_eatFood;
    public AudioClip sound_drink;
    public AudioClip sound_Happy;
    public AudioClip sound_angry1;
    public AudioClip sound_angry2;
    /// <summary>
    /// Latched after the greeting plays, so it is not restarted on every frame while the order is
    /// open.
    /// </summary>
    private bool isSound_hello = false;
    /// <summary>
    /// Latched after an angry clip starts, so the random pick between the two clips happens only
    /// once.
    /// </summary>
    private bool isSound_angry = false;
    /// <summary>
    /// Static count of customers that left served, shared by all instances and incremented in the
    /// leave path of Update.
    /// </summary>
    public static long curr_custom = 0;


    /// <summary>
    /// Cache behind the Manage property, filled on first access.
    /// </summary>
    protected GameManage _manage;
    protected GameManage Manage
    {
        get
        {
            if (_manage == null)
            {
                // Looked up by the GameController tag on first use. An object with that tag and a
                // GameManage component must exist by then, or the chained GetComponent call throws
                // a NullReferenceException.
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return _manage;
        }
    }

    /// <summary>
    /// Unity runs this before Start on first activation and again on every re-enable, so the wait
    /// timer restarts from zero each time.
    /// </summary>
    void OnEnable()
    {
        _timeLeft = 0;

        // Only isFinish 3, 10, 13 and 15 raise isHeart. Any other value leaves it as it was; it is
        // not cleared.
        switch (GameSetting.isFinish)
        {
            case 10:
            case 13:
            case 15:
            case 3:
                isHeart = true;
                break;
        }

    }
    /// <summary>
    /// Caches the Animator that Update depends on. Unity runs Start before the first Update, so
    /// anim is ready when the walking code first uses it.
    /// </summary>
    void Start()
    {
        anim = GetComponent<Animator>();

        // Only indexCustomer 1, 2, 4, 8 or 9 play the walking clip; other customers arrive without
        // it. Looping is not changed here; the greeting later replaces this clip and turns looping
        // off.
        if(indexCustomer == 1 || indexCustomer == 2 || indexCustomer == 4 || indexCustomer == 8 || indexCustomer == 9)
        {
            characterSound.clip = sound_move;
            characterSound.volume = SettingSoundMusic.volumSound;
            characterSound.Play();
        }

    }

    /// <summary>
    /// Static flag raised when any customer leaves with its order unfinished, shared by all
    /// customers and not cleared in this class.
    /// </summary>
    public static bool hungry = false;
    /// <summary>
    /// Writes a burger code into idFood[index] and the matching sprite into listFood[index] of the
    /// MenuOrder on obj. id is the burger tier: tier 0 always gives code 1, and tiers 1 to 3 draw
    /// from wider ranges. The sprite file number is always code + 1, so code 3 loads burger4 from
    /// Upgrade/Up{BurgerUp}. An id outside 0 to 3 writes nothing.
    /// </summary>
    void RandomBurger(int id, GameObject obj, int index)
    {
        switch(id)
        {
            case 0:
                idFood[index] = 1;
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger2");
                break;

            case 1:
                // Integer Random.Range excludes its upper bound, so n is 1 or 2 here, 1 to 3 in
                // tier 2 and 1 to 5 in tier 3.
                int n = Random.Range(1, 3);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (n + 1));
                idFood[index] = n;
                break;

            case 2:
                int n2 = Random.Range(1, 4);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (n2 + 1));
                idFood[index] = n2;
                break;

            case 3:
                int n3 = Random.Range(1, 6);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (n3 + 1));
                idFood[index] = n3;
                break;
        }
    }

    /// <summary>
    /// Hotdog codes are 6 or 7, and the sprite hd{code} under Upgrade/Up{HotdogUp} uses the code
    /// directly. Tier 1 always gives 6 and tier 2 picks 6 or 7. Any other id, including 0, leaves
    /// the slot and its sprite as they were.
    /// </summary>
    void RandomHotdog(int id, GameObject obj, int index)
    {
        switch (id)
        {
            case 1:
                idFood[index] = 6;
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                     Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd6");
                break;

            case 2:
                int n2 = Random.Range(6, 8);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd" + n2);
                idFood[index] = n2;
                break;
        }
    }

    /// <summary>
    /// Restaurant 2 burrito, with sprites from Restaurant2/Up{BurritoUp}. Tiers 1 and 2 store the
    /// sprite number itself as the code, 1 to 2 and 1 to 4. Tiers 3 and 4 pick a sprite and map it
    /// to a fixed code; for example, sprite 10 gives 100 and sprite 15 gives 406. Any other id
    /// writes nothing.
    /// </summary>
    void RandomBurrito(int id, GameObject obj, int index)
    {
        switch (id)
        {
            case 1:     //burrito nguoi a
                int n = Random.Range(1, 3);
                // The restaurant 2 tutorial overrides the draw, so tier 1 always yields sprite
                // burrito_2 and code 2 there.
                if (TutorialRes2.isTutorial)
                {
                    n = 2;
                }
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + n);
                idFood[index] = n;
                Debug.Log(idFood[index]);
                break;

            case 2:     // burrito nguoi b
                int n2 = Random.Range(1, 5);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + n2);
                idFood[index] = n2;
                Debug.Log(idFood[index]);
                break;

            case 3:     // burrito thit
                // n3 is 9 or 10, so one of the two branches below always writes the slot.
                int n3 = Random.Range(9, 11);
                if (n3 == 9)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + 9);
                    idFood[index] = 17;
                }
                else if (n3 == 10)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + 10);
                    idFood[index] = 100;
                }
                break;

            case 4:     //burrito lon phô mai
                // n4 is 14, 15 or 16, and each value has its own branch, so the slot is always
                // written.
                int n4 = Random.Range(14, 17);
                if (n4 == 14)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + 14);
                    idFood[index] = 316;
                }
                if (n4 == 15)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + 15);
                    idFood[index] = 406;
                }
                if (n4 == 16)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + 16);
                    idFood[index] = 506;
                }
                break;
        }
    }

    /// <summary>
    /// Restaurant 2 taco. The tier 1 code is sprite + 6, so sprite 1 gives 7. Each higher tier
    /// gives a single fixed sprite and code.
    /// </summary>
    void RandomTaco(int id, GameObject obj, int index)
    {
        switch (id)
        {
            case 1:     //taco on
                // Random.Range(1, 2) can only return 1, so tier 1 gives the same result with or
                // without the tutorial override.
                int n = Random.Range(1, 2);
                if (TutorialRes2.isTutorial)
                {
                    n = 1;
                }
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + n);
                idFood[index] = (n + 6);
                Debug.Log(idFood[index]);
                break;

            // The fixed tiers map sprite 7 to 345, sprite 8 to 15 and sprite 15 to 312, with no
            // random draw.
            case 2:     //taco thit
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + 7);
                idFood[index] = 345;
                Debug.Log(idFood[index]);
                break;

            case 3:     //taco lon
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + 8);
                idFood[index] = 15;
                Debug.Log(idFood[index]);
                break;

            case 4:     //taco lon phô mai
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + 15);
                idFood[index] = 312;
                Debug.Log(idFood[index]);
                break;
        }
    }
    /// <summary>
    /// Restaurant 3 burrito, with sprites from Restaurant3/Up{R3_BurritoUp}. Every code is offset
    /// by 10000, which keeps these codes apart from the restaurant 2 ones. Tiers 1 and 2 give 10000
    /// + sprite, 10001 to 10004. Tiers 3 and 4 use the same nine-entry table, drawn evenly.
    /// </summary>
    void RandomBurrito3(int id, GameObject obj, int index)
    {
        Debug.Log("id=" + id);
        switch (id)
        {
            case 1:     //burrito nguoi a
                int n = Random.Range(1, 3);
                // The restaurant 3 tutorial fixes tier 1 at sprite 2 and code 10002.
                if (TutorialRes3.isTutorial)
                {
                    n = 2;
                }
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + n);
                idFood[index] = n + 10000;
                Debug.Log(idFood[index]);
                break;

            case 2:     // burrito nguoi b
                int n2 = Random.Range(1, 5);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + n2);
                idFood[index] = n2 + 10000;
                Debug.Log(idFood[index]);
                break;

            case 3:     // burrito custom
                // Random.Range(1, 10) yields 1 to 9, and each value has one branch, so the slot is
                // always written. For example, n3 = 4 loads burrito_7 and stores 10016.
                int n3 = Random.Range(1, 10);
                if (n3 == 1)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 1);
                    idFood[index] = 10001;
                }
                else if (n3 == 2)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 2);
                    idFood[index] = 10002;
                }
                else if (n3 == 3)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 3);
                    idFood[index] = 10003;
                }
                else if (n3 == 4)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 7);
                    idFood[index] = 10016;
                }
                else if (n3 == 5)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 10);
                    idFood[index] = 10100;
                }
                else if (n3 == 6)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 11);
                    idFood[index] = 10116;
                }
                else if (n3 == 7)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 14);
                    idFood[index] = 10316;
                }
                else if (n3 == 8)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 15);
                    idFood[index] = 10406;
                }
                else if (n3 == 9)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 16);
                    idFood[index] = 10506;
                }
                Debug.Log(idFood[index]);
                break;

            case 4:     // burrito level cu
                // Same sprite and code table as tier 3, branch for branch.
                int n4 = Random.Range(1, 10);
                if (n4 == 1)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 1);
                    idFood[index] = 10001;
                }
                else if (n4 == 2)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 2);
                    idFood[index] = 10002;
                }
                else if (n4 == 3)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 3);
                    idFood[index] = 10003;
                }
                else if (n4 == 4)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 7);
                    idFood[index] = 10016;
                }
                else if (n4 == 5)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 10);
                    idFood[index] = 10100;
                }
                else if (n4 == 6)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 11);
                    idFood[index] = 10116;
                }
                else if (n4 == 7)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 14);
                    idFood[index] = 10316;
                }
                else if (n4 == 8)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 15);
                    idFood[index] = 10406;
                }
                else if (n4 == 9)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + 16);
                    idFood[index] = 10506;
                }
                Debug.Log(idFood[index]);
                break;
        }
    }

    /// <summary>
    /// Restaurant 3 taco, with sprites from Restaurant3/Up{R3_TacoUp}. Tiers 1 and 2 both draw
    /// sprite 1 or 2 and store sprite + 6 + 10000; for example, sprite 2 gives 10008. Only tier 1
    /// honours the restaurant 3 tutorial, which fixes sprite 1 and code 10007. Tiers 3 and 4 use
    /// one shared nine-entry table.
    /// </summary>
    void RandomTaco3(int id, GameObject obj, int index)
    {
        Debug.Log("id=" + id);
        switch (id)
        {
            case 1:     //taco on
                int n = Random.Range(1, 3);
                if (TutorialRes3.isTutorial)
                {
                    n = 1;
                }
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + n);
                idFood[index] = n + 6 + 10000;
                Debug.Log(idFood[index]);
                break;

            case 2:     //taco thit
                int n2 = Random.Range(1, 3);
                obj.GetComponent<MenuOrder>().listFood[index].sprite =
                Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + n2);
                idFood[index] = n2 + 6 + 10000;
                Debug.Log(idFood[index]);
                break;

            case 3:     //taco custom
                // n3 runs from 1 to 9 with one branch each; for example, 7 loads taco_14 and
                // stores 10212.
                int n3 = Random.Range(1, 10);
                if (n3 == 1)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 1);
                    idFood[index] = 10007;
                }
                else if (n3 == 2)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 2);
                    idFood[index] = 10008;
                }
                else if (n3 == 3)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 3);
                    idFood[index] = 10009;
                }
                else if (n3 == 4)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 7);
                    idFood[index] = 10012;
                }
                else if (n3 == 5)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 10);
                    idFood[index] = 10109;
                }
                else if (n3 == 6)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 11);
                    idFood[index] = 10112;
                }
                else if (n3 == 7)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 14);
                    idFood[index] = 10212;
                }
                else if (n3 == 8)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 15);
                    idFood[index] = 10312;
                }
                else if (n3 == 9)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 16);
                    idFood[index] = 10512;
                }
                Debug.Log(idFood[index]);
                break;

            case 4:     //taco level cu
                // Identical to the tier 3 table.
                int n4 = Random.Range(1, 10);
                if (n4 == 1)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 1);
                    idFood[index] = 10007;
                }
                else if (n4 == 2)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 2);
                    idFood[index] = 10008;
                }
                else if (n4 == 3)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 3);
                    idFood[index] = 10009;
                }
                else if (n4 == 4)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 7);
                    idFood[index] = 10012;
                }
                else if (n4 == 5)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 10);
                    idFood[index] = 10109;
                }
                else if (n4 == 6)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 11);
                    idFood[index] = 10112;
                }
                else if (n4 == 7)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 14);
                    idFood[index] = 10212;
                }
                else if (n4 == 8)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 15);
                    idFood[index] = 10312;
                }
                else if (n4 == 9)
                {
                    obj.GetComponent<MenuOrder>().listFood[index].sprite =
                    Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + 16);
                    idFood[index] = 10512;
                }
                Debug.Log(idFood[index]);
                break;
        }
    }

    /// <summary>
    /// Draws from min up to but not including max, and calls itself again while the result equals
    /// the previous pick. lastRandomNumber is static, so the no-repeat rule spans all customers: if
    /// the last pick was 4, a new 4 is discarded and redrawn. The range must therefore contain some
    /// value other than the last pick.
    /// </summary>
    public static int generateRandomNumber(int min, int max)
    {
        int randomNumber = Random.Range(min, max);
        if (randomNumber == lastRandomNumber)
        {
            return generateRandomNumber(min, max);
        }
        else
        {
            lastRandomNumber = randomNumber;
            return randomNumber;
        }
    }

    /// <summary>
    /// Starts at 0, so the first draw with min 1 is never rejected.
    /// </summary>
    private static int lastRandomNumber;
    // Update is called once per frame
    void Update()
    {
        // Pauses or resumes this customer's clip on every frame to follow the game state. The rest
        // of Update is not skipped by this check.
        if(GameSetting._gameState == GameSetting.GameState.isPause ||
            GameSetting._gameState == GameSetting.GameState.isGameover)
        {
            characterSound.Pause();
        }
        else
        {
            characterSound.UnPause();
        }
        // Walking phase: moves at GameConstan.speedCus units per second until within 0.05 of
        // _target. The hideOrderBanner check stops a leaving customer from being pulled back
        // toward _target.
        if ((Vector3.Distance(transform.position, _target.position) > 0.05f) && !hideOrderBanner)
        {
            anim.SetBool("Move", true);

            transform.position = Vector3.MoveTowards(transform.position, _target.position, GameConstan.speedCus * Time.deltaTime);
        }
        else
        if (!isOrder)
        {

            // Arrival runs once, because isOrder is set true at the end of this block and later
            // frames skip it. checkCus raised here is lowered again only on an unserved exit or
            // through RemoveCharacter.
            _target.GetComponent<ListOrder>().checkCus = true;

            anim.SetBool("Move", false);

            // The upper bound is exclusive, so the +1 makes NUM_FOOD itself reachable: NUM_FOOD 18
            // gives 1 to 18, never equal to the previous pick.
            Food_ID = generateRandomNumber(1, GameSetting.NUM_FOOD + 1);

            // Tutorial overrides replace the random pick, and only the first matching condition
            // applies. The last branch keeps the random pick and calls FinishTutorialDay1 when the
            // tutorial is at step 9.
            if (TutorialController.isTutorial && GameManage.instance.CountCus == 1)
            {
                Food_ID = 1;
            }
            else if (TutorialController.isTutorial && GameManage.instance.CountCus == 2)
            {
                Food_ID = 2;
                // The second tutorial customer also moves the tutorial to step 7 as its order
                // appears.
                TutorialController.instance.SetStep(7);
            }
            else if(TutorialRes2.isTutorial && GameSetting.Num_Levels == 31)
            {
                Food_ID = 1;
            }
            else if (TutorialRes2.isTutorial && GameSetting.Num_Levels == 32)
            {
                Food_ID = 6;
            }
            else if (TutorialRes3.isTutorial && GameSetting.Num_Levels == 71)
            {
                Food_ID = 1;
            }
            else if (TutorialRes3.isTutorial && GameSetting.Num_Levels == 72)
            {
                Food_ID = 6;
            }
            else if (TutorialController.isTutorial && TutorialController.CurrentStep == 9)
            {
                TutorialController.instance.FinishTutorialDay1();
            }

            // ShowOrder must run after Food_ID is final, because it reads Food_ID to choose the
            // prefab and the slot codes.
            ShowOrder();

            anim.SetBool("State1", true);


            isOrder = true;

            _OrderBanner.SetActive(true);
            // The banner countdown gets the same TIME_CUS limit that the leave check below
            // compares _timeLeft with.
            _OrderBanner.GetComponent<CountTimeOrder>()._TimeWait = GameSetting.TIME_CUS;
        }

        // Order phase; it also runs on the arrival frame, right after the block above.
        if (isOrder)
        {

            // The greeting replaces whatever clip was playing, such as the walking sound, and
            // turns looping off so it plays once.
            if(!isSound_hello)
            {
                characterSound.clip = sound_hello1;
                characterSound.volume = SettingSoundMusic.volumSound;
                characterSound.Play();
                characterSound.loop = false;
                isSound_hello = true;
            }
            if (! hideOrderBanner)
            {
                // The timer does not advance during any of the three tutorials, so a tutorial
                // customer stays in its first mood and never reaches the timeout.
                if(!TutorialController.isTutorial && !TutorialRes2.isTutorial && !TutorialRes3.isTutorial)
                {
                    _timeLeft += Time.deltaTime;
                }

                // Mood changes use one-second windows: between 10 and 11 seconds State1 gives way
                // to State2, and between 14 and 15 State2 gives way to State3. Between windows the
                // bools keep their last values.
                if (_timeLeft > 10f && _timeLeft < 11f)
                {
                    anim.SetBool("State1", false);
                    anim.SetBool("State2", true);
                }
                else
                if (_timeLeft > 14f && _timeLeft < 15f)
                {
                    anim.SetBool("State2", false);
                    anim.SetBool("State3", true);
                }
                else
                    if (_timeLeft >= GameConstan.time_customer_angry && !isOrderDone)
                    {

                        // Angry phase, reached once _timeLeft reaches
                        // GameConstan.time_customer_angry without the order being done. The angry
                        // clip and State4 each start only once, guarded by isSound_angry and
                        // setAim.
                        anim.SetBool("State3", false);

                        if(!isSound_angry)
                        {
                            // n is 1 or 2, which picks one of the two angry clips with even odds.
                            int n = Random.Range(1, 3);
                            if(n == 1)
                            {
                                characterSound.clip = sound_angry1;
                            }
                            else
                            {
                                characterSound.clip = sound_angry2;
                            }
                            isSound_angry = true;
                            characterSound.loop = false;
                            characterSound.volume = SettingSoundMusic.volumSound;
                            characterSound.Play();
                        }

                        if (!setAim)
                        {
                            anim.SetBool("State4", true);
                            
                            setAim = true;
                        }

                    }

                // Leave check: fires on the frame the wait reaches TIME_CUS, or once the order is
                // done, whichever comes first.
                if (_timeLeft >= GameSetting.TIME_CUS || isOrderDone)
                {

                    if (!isOrderDone)
                    {
                        // Returning here skips the leave sequence and the rest of Update,
                        // including the R key and lose-screen checks, so an unserved tutorial
                        // customer keeps waiting.
                        if (TutorialController.isTutorial)
                            return;
                        // At game over an unserved customer is not sent away, counted or marked
                        // hungry. The rest of Update, including the lose-screen check at the end,
                        // is skipped on every frame this holds.
                        if (GameSetting._gameState == GameSetting.GameState.isGameover)// khi ket thu game ma luc nay den gio ma khach ko lay duoc mon thi khong bi truot
                            return;
                      
                        hungry = true;

                        // When GameSetting.isFinish is 5, 8 or 14, a single unserved exit sets
                        // GameLost.errorPlay and activates the lose screen through Manage.
                        if(GameSetting.isFinish == 5 || GameSetting.isFinish == 8 || GameSetting.isFinish == 14)
                        {
                            GameLost.errorPlay = true;

                            Manage._gameLose.SetActive(true);
                        }
                    }

                    // Zeroes all three order codes before leaving, whether served or not.
                    for (int i=0; i<3; i++)
                    {
                        idFood[i] = 0;
                    }
                
                    _timeLeft = 0;

                    anim.SetBool("State4", false);

                    anim.SetBool("Move", true);

                    _OrderBanner.SetActive(false);

                    // Setting this stops the timer and this leave block from running again and
                    // starts the walk to the right below.
                    hideOrderBanner = true;

                    // The object keeps walking right until DestroyCus runs six seconds later.
                    Invoke("DestroyCus", 6);

                    // A served exit shows the target's coin effect and passes it the bonus tier
                    // chosen in CheckDone. An unserved exit lowers checkCus instead.
                    if (isOrderDone)
                    {
                        _target.GetComponent<ListOrder>().Coins.SetActive(true);

                        curr_custom += 1;
                        _target.GetComponent<ListOrder>().Coins.GetComponent<CoinsEffect>().bonus = this.bonus;

                        if(TutorialController.isTutorial && TutorialController.CurrentStep == 5)
                        {
                            TutorialController.instance.handB5.SetActive(true);
                        }


                    }

                    else
                        _target.GetComponent<ListOrder>().checkCus = false;

                    // Counts every customer that leaves through this path, served or not;
                    // RemoveCharacter adds to the same counter.
                    GameManage.num_customer += 1;

                    // Moves this object to the first position among its parent's children.
                    transform.SetSiblingIndex(0);

                }

            }
            // Walks along the object's own right axis, because Translate works in local space by
            // default, until the delayed destroy.
            if (hideOrderBanner)
            {
                anim.SetBool("Move", true);

                transform.Translate(Vector3.right * GameConstan.speedCus * Time.deltaTime);
            }
        }

        // Pressing R restarts only the banner countdown; _timeLeft and the mood bools are not
        // touched.
        if (Input.GetKeyDown(KeyCode.R))
        {
            _OrderBanner.GetComponent<CountTimeOrder>().ResetTime = true;
        }

        // Any customer still present while the lose screen is active destroys itself at once,
        // without walking off. The check reads GameManage.instance, not the Manage property.
        if(GameManage.instance._gameLose.activeInHierarchy)
        {
            DestroyCus();
        }
    }

    /// <summary>
    /// Called by name through Invoke in two places, so renaming it silently breaks the delayed
    /// destroy.
    /// </summary>
    void DestroyCus()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Sends the customer away unserved from outside. It repeats the banner, counter and
    /// delayed-destroy steps of the timed-out path, but does not clear idFood, set hungry or check
    /// lose conditions, and isOrder keeps its value.
    /// </summary>
    public void RemoveCharacter()
    {
        _timeLeft = 0;

        anim.SetBool("Move", true);

        _OrderBanner.SetActive(false);

        hideOrderBanner = true;

        Invoke("DestroyCus", 6);

        GameManage.num_customer += 1;

        // checkCus is lowered even if the order had been completed, unlike the served exit in
        // Update.
        _target.GetComponent<ListOrder>().checkCus = false;
    }

    /// <summary>
    /// The idFood parameter is a single code and hides the field of the same name. It is passed to
    /// SetDone and compared with the drink codes.
    /// </summary>
    public void OrderSussuce(int idFood)
    {
        StartCoroutine(CheckSussuce(idFood));
    }

    // get food
    IEnumerator CheckSussuce(int idFood)
    {
        // Everything below happens half a second after OrderSussuce, including SetDone on the
        // order prefab.
        yield return new WaitForSeconds(0.5f);

        // objInitFood is the prefab ShowOrder created, so ShowOrder must have run for this
        // customer first.
        objInitFood.GetComponent<MenuOrder>().SetDone(idFood);

        _OrderBanner.GetComponent<CountTimeOrder>().ResetTime = true;

        // Resetting _timeLeft restarts the mood timer with each item received, so a customer
        // served item by item can wait longer than TIME_CUS in total.
        _timeLeft = 0;

        // The four mood bools are cleared before isState5 fires. They are only set again when the
        // timer re-enters a mood window.
        anim.SetBool("State1", false);
        anim.SetBool("State2", false);
        anim.SetBool("State3", false);
        anim.SetBool("State4", false);


        anim.SetTrigger("isState5");

        // Levels below 31 use drink code 8. Restaurant 2 uses 12 and 13, and restaurant 3 the
        // same codes plus 10000.
        if (GameSetting.Num_Levels < GameConstan.levelRestaurant2)
        {
            // Below the restaurant 2 level only code 8 gets the drink clip, so a code of 9 plays
            // the eating clip.
            if (idFood == 8)    //drink
            {
                characterSound.clip = sound_drink;
            }
            else
            {
                characterSound.clip = sound_eatFood;
            }
        }
        else
        {
            // Every other code, including restaurant 3 food codes above 10000, plays the eating
            // clip.
            if (idFood == 12 || idFood == 13 || idFood == 10012 || idFood == 10013)   //drink
            {
                characterSound.clip = sound_drink;
            }
            else
            {
                characterSound.clip = sound_eatFood;
            }
        }
      
        // Looping is turned off so the reaction clip plays once.
        characterSound.loop = false;
        characterSound.volume = SettingSoundMusic.volumSound;
        characterSound.Play();
    }

    /// <summary>
    /// Same reaction as CheckSussuce, but it runs at once, does not call SetDone on the order
    /// prefab and always plays the eating clip.
    /// </summary>
    public void cupcakeEat()
    {
        {
            _OrderBanner.GetComponent<CountTimeOrder>().ResetTime = true;

            _timeLeft = 0;

            anim.SetBool("State1", false);
            anim.SetBool("State2", false);
            anim.SetBool("State3", false);
            anim.SetBool("State4", false);


            anim.SetTrigger("isState5");

            characterSound.clip = sound_eatFood;
            characterSound.loop = false;
            characterSound.volume = SettingSoundMusic.volumSound;
            characterSound.Play();
        }
    }

    /// <summary>
    /// Records the wait time now and marks the order done 0.7 seconds later through CheckDone.
    /// Until then Update still treats the order as open and the timer keeps running.
    /// </summary>
    public void OrderDone()
    {
        timeCout = _timeLeft;

        // Invoked by method name, so CheckDone must keep exactly that name.
        Invoke("CheckDone", .7f);
    }
    void CheckDone()
    {
        // From the next Update on, the leave check sees isOrderDone and sends the customer off as
        // served.
        isOrderDone = true;

        // The Expressions prefab is loaded from Resources and placed under this customer's parent,
        // at the customer's local x and a fixed local height of 230, with unit scale.
        GameObject obj = Instantiate(Resources.Load("Prefab/Expressions"), Vector3.zero, Quaternion.identity) as GameObject;

        obj.transform.SetParent(transform.parent);

        obj.transform.localPosition = new Vector3(transform.localPosition.x, 230, 0);

        obj.transform.localScale = Vector3.one;

        obj.SetActive(true);

        // Example: timeCout 7 gives bonus 3. A timeCout between 10 and time_customer_angry gives
        // 1, and a timeCout at or above time_customer_angry leaves bonus at its earlier value.
        if (timeCout < 10)
        {
            bonus = 3;
            // happy
        }
        else
            if (timeCout < GameConstan.time_customer_angry)
        {
            bonus = 1;
            // normal
        }
    }

    /// <summary>
    /// Turns Food_ID into an order: the level range picks the prefab folder (Order, Order2 or
    /// Order3) and the case picks FoodN. Each case writes fixed codes straight into idFood and
    /// fills food slots through the helpers; FoodID1 sets the burger or burrito tier and FoodID2
    /// the hotdog or taco tier. Slots a case does not write keep their earlier values. A Food_ID
    /// with no case, or a level at or past levelRestaurant4, creates nothing.
    /// </summary>
    void ShowOrder()
    {
        if (GameSetting.Num_Levels < GameConstan.levelRestaurant2)
        {
            switch (Food_ID)
            {
                case 1:
                    objInitFood = Instantiate(Resources.Load("Order/Food1")) as GameObject;
                    // Parenting comes before setting localPosition and localScale, so both values
                    // are relative to MenuOrder.
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    // Case 1 is a single burger in slot 0.
                    RandomBurger(GameSetting.FoodID1, objInitFood, 0);

                    break;

                case 2:
                    // Restaurant 1 writes the fixed codes 8 and 9 straight into slots that need no
                    // random pick; case 2 is a lone code 8 in slot 0.
                    idFood[0] = 8;
                    objInitFood = Instantiate(Resources.Load("Order/Food2")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 3:
                    objInitFood = Instantiate(Resources.Load("Order/Food3")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurger(GameSetting.FoodID1, objInitFood, 0);
                    // Slot 0 gets a burger and slot 1 gets code 8.
                    idFood[1] = 8;
                    break;

                case 4:
                    idFood[0] = 8;
                    idFood[1] = 8;
                    objInitFood = Instantiate(Resources.Load("Order/Food4")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 5:
                    objInitFood = Instantiate(Resources.Load("Order/Food5")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    // The two burgers are drawn independently, so slots 0 and 1 can hold different
                    // codes.
                    RandomBurger(GameSetting.FoodID1, objInitFood, 0);
                    RandomBurger(GameSetting.FoodID1, objInitFood, 1);
                    break;


                case 6:
                    objInitFood = Instantiate(Resources.Load("Order/Food6")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
                    break;


                case 7:
                    objInitFood = Instantiate(Resources.Load("Order/Food7")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    idFood[0] = 8;
                    RandomHotdog(GameSetting.FoodID2, objInitFood, 1);
                    break;

                case 8:
                    objInitFood = Instantiate(Resources.Load("Order/Food8")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    // Two independent hotdog draws; at hotdog tier 1 both slots are 6.
                    RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
                    RandomHotdog(GameSetting.FoodID2, objInitFood, 1);
                    break;


                case 9:
                    objInitFood = Instantiate(Resources.Load("Order/Food9")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
                    // The index argument decides the slot, not the call order: slot 0 is a hotdog
                    // and slot 1 a burger.
                    RandomBurger(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 10:
                    // Three-item order: slot 0 burger, slot 1 hotdog, slot 2 code 8.
                    idFood[2] = 8;
                    objInitFood = Instantiate(Resources.Load("Order/Food10")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurger(GameSetting.FoodID1, objInitFood, 0);
                    RandomHotdog(GameSetting.FoodID2, objInitFood, 1);
                    break;

                case 11:
                    idFood[0] = 8;
                    idFood[2] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food11")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurger(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 12:
                    idFood[1] = 9;
                    idFood[2] = 8;
                    objInitFood = Instantiate(Resources.Load("Order/Food12")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 13:
                    idFood[2] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food13")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurger(GameSetting.FoodID1, objInitFood, 1);
                    RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 14:
                    idFood[1] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food14")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 15:
                    idFood[1] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food15")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurger(GameSetting.FoodID1, objInitFood, 0);
                    break;

                case 16:
                    idFood[0] = 8;
                    idFood[1] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food16")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 17:
                    idFood[0] = 9;
                    idFood[1] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food17")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 18:
                    idFood[0] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food18")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                // Uses the same Food18 prefab and the same slot code as case 18.
                case 19:
                    idFood[0] = 9;
                    objInitFood = Instantiate(Resources.Load("Order/Food18")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(0, -14, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

            }

        }
        // order res 2
        else if (GameSetting.Num_Levels >= GameConstan.levelRestaurant2 && GameSetting.Num_Levels < GameConstan.levelRestaurant3)
        {
            // Restaurant 2 follows the restaurant 1 layout case by case, with burrito and taco in
            // place of burger and hotdog and codes 12 and 13 in place of 8 and 9. The prefab
            // offset is (-4, 0, 0), and there is no case 19.
            switch (Food_ID)
            {
                case 1:
                    objInitFood = Instantiate(Resources.Load("Order2/Food1")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 0);

                    break;

                case 2:
                    idFood[0] = 12; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food2")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 3:
                    objInitFood = Instantiate(Resources.Load("Order2/Food3")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
                    idFood[1] = 12; //drink code  = 12 (burrito table)
                    break;

                case 4:
                    idFood[0] = 12; //drink code  = 12 (burrito table)
                    idFood[1] = 12; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food4")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 5:
                    objInitFood = Instantiate(Resources.Load("Order2/Food5")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
                    RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 6:
                    objInitFood = Instantiate(Resources.Load("Order2/Food6")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    // Case 6 is a single taco in slot 0. The tutorial overrides in Update force
                    // Food_ID 6 at levels 32 and 72.
                    RandomTaco(GameSetting.FoodID2, objInitFood, 0);
                    break;


                case 7:
                    objInitFood = Instantiate(Resources.Load("Order2/Food7")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    idFood[0] = 12; //drink code  = 12 (burrito table)
                    RandomTaco(GameSetting.FoodID2, objInitFood, 1);
                    break;

                case 8:
                    objInitFood = Instantiate(Resources.Load("Order2/Food8")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco(GameSetting.FoodID2, objInitFood, 0);
                    RandomTaco(GameSetting.FoodID2, objInitFood, 1);
                    break;


                case 9:
                    objInitFood = Instantiate(Resources.Load("Order2/Food9")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco(GameSetting.FoodID2, objInitFood, 0);
                    RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 10:
                    idFood[2] = 12; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food10")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
                    RandomTaco(GameSetting.FoodID2, objInitFood, 1);
                    break;

                case 11:
                    idFood[0] = 12; //drink code  = 12 (burrito table)
                    idFood[2] = 13; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food11")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 12:
                    idFood[1] = 13; //drink code  = 13 (taco table)
                    idFood[2] = 12; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food12")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 13:
                    idFood[2] = 13; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food13")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
                    RandomTaco(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 14:
                    idFood[1] = 13; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food14")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 15:
                    idFood[1] = 13; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food15")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
                    break;

                case 16:
                    idFood[0] = 12; //drink code  = 12 (burrito table)
                    idFood[1] = 13; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food16")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 17:
                    idFood[0] = 13; //drink code  = 13 (taco table)
                    idFood[1] = 13; //drink code  = 13 (taco table) ok
                    objInitFood = Instantiate(Resources.Load("Order2/Food17")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 18:
                    idFood[0] = 13; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order2/Food18")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;
            }
        }
        //Lv120
        else if (GameSetting.Num_Levels >= GameConstan.levelRestaurant3 && GameSetting.Num_Levels < GameConstan.levelRestaurant4)
        {
            // Restaurant 3 follows the restaurant 2 layout with every fixed code raised by 10000
            // and the restaurant 3 helpers used for the food slots.
            switch (Food_ID)
            {
                case 1:
                    objInitFood = Instantiate(Resources.Load("Order3/Food1")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
                    break;

                case 2:
                    idFood[0] = 10012; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food2")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 3:
                    // This fixed code is written before the burrito, which makes no difference
                    // because it fills slot 1 and the burrito fills slot 0.
                    idFood[1] = 10012;
                    objInitFood = Instantiate(Resources.Load("Order3/Food3")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
                    break;

                case 4:
                    idFood[0] = 10012; //drink code  = 12 (burrito table)
                    idFood[1] = 10012; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food4")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 5:
                    objInitFood = Instantiate(Resources.Load("Order3/Food5")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 6:
                    objInitFood = Instantiate(Resources.Load("Order3/Food6")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
                    break;


                case 7:
                    objInitFood = Instantiate(Resources.Load("Order3/Food7")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    idFood[0] = 10012; //drink code  = 12 (burrito table)
                    RandomTaco3(GameSetting.FoodID2, objInitFood, 1);
                    break;

                case 8:
                    objInitFood = Instantiate(Resources.Load("Order3/Food8")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
                    RandomTaco3(GameSetting.FoodID2, objInitFood, 1);
                    break;


                case 9:
                    objInitFood = Instantiate(Resources.Load("Order3/Food9")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 10:
                    idFood[2] = 10012; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food10")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
                    RandomTaco3(GameSetting.FoodID2, objInitFood, 1);
                    break;

                case 11:
                    idFood[0] = 10012; //drink code  = 12 (burrito table)
                    idFood[2] = 10013; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food11")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
                    break;

                case 12:
                    idFood[1] = 10013; //drink code  = 13 (taco table)
                    idFood[2] = 10012; //drink code  = 12 (burrito table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food12")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 13:
                    idFood[2] = 10013; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food13")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
                    RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 14:
                    idFood[1] = 10013; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food14")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
                    break;

                case 15:
                    idFood[1] = 10013; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food15")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
                    break;

                case 16:
                    idFood[0] = 10012; //drink code  = 12 (burrito table)
                    idFood[1] = 10013; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food16")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                case 17:
                    idFood[0] = 10013; //drink code  = 13 (taco table)
                    idFood[1] = 10013; //drink code  = 13 (taco table) ok
                    objInitFood = Instantiate(Resources.Load("Order3/Food17")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;

                // Highest restaurant 3 case; a Food_ID of 19 or more creates no order here.
                case 18:
                    idFood[0] = 10013; //drink code  = 13 (taco table)
                    objInitFood = Instantiate(Resources.Load("Order3/Food18")) as GameObject;
                    objInitFood.transform.SetParent(MenuOrder);
                    objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
                    objInitFood.transform.localScale = Vector3.one;

                    break;
            }
        }
    }
}
