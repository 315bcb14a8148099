/*
 * Drives one popup that shows progress, feed counts, machine queues or item counts for whatever
 * the player tapped. Each public entry point moves the popup, records the ruby price and target
 * object, picks panel groups through Active, and either starts a once-per-second countdown or
 * shows fixed text. CountDownTimer updates the bar and the hh:mm:ss label until it reaches zero.
 * Finish spends priceRuby to call Finished on the recorded target. Releasing the mouse over no 2D
 * collider hides every group.
 */
using UnityEngine;
using UnityEngine.UI;

public class Plan : Singleton<Plan>
{
    public Slider progressBar;
    public GameObject panelProgress, iCon;
    public Text timeEnd, nameObject, labelPriceRuby;
    /// <summary>
    /// Eight panel groups that Active toggles together, in the order of its parameters. item is
    /// overwritten by ObjectHome.
    /// </summary>
    public GameObject dat, thucan, tree, cut, maymoc, wait, objectHome, item;
    /// <summary>
    /// timeRemaining and timeTotal are in seconds and feed CountDownTimer. priceRuby is both shown
    /// and charged by Finish, and gameObjectFinish is the object Finish completes.
    /// </summary>
    int timeRemaining;
    int timeTotal;
    string treeName;
    int priceRuby = 0;
    GameObject gameObjectFinish;
    GameManager game;
    CropManager crop;
    public Text[] labelfoodplant;

    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // A raycast with zero direction only tests for a 2D collider at that point. A release
            // over no collider hides all groups.
            Vector2 origin = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(origin, Vector2.zero);
            if (hit.collider == null)
            {
                UnLock();
            }
        }

       
        // The labels refresh every frame. labelfoodplant needs at least six entries, filled in the
        // order numberLuaMi, numberNgo, numberMia, numberCaRot, numberDauTuong, numberOaiHuong.
        labelPriceRuby.text = "" + priceRuby;
        labelfoodplant[0].text = "" + crop.numberLuaMi;
        labelfoodplant[1].text = "" + crop.numberNgo; 
        labelfoodplant[2].text = "" + crop.numberMia; 
        labelfoodplant[3].text = "" + crop.numberCaRot;
        labelfoodplant[4].text = "" + crop.numberDauTuong; 
        labelfoodplant[5].text = "" + crop.numberOaiHuong; 
    }
    /// <summary>
    /// crop and game are assigned here before Update or Active use them; both dereference these
    /// fields.
    /// </summary>
    void Start()
    {
        crop = CropManager.Instance;
        game = GameManager.Instance;

        Active(false, false, false, false, false, false, false, false);
    }

    public void Dat(int time, GameObject goFood, int totalTime, bool state,int price, Vector2 position)
    {
        UiControl.Instance.ShowIsStack("Plan");
        // Moves the popup's parent, so the whole popup follows the tapped object's world position.
        transform.parent.transform.position = position;
        priceRuby = price;
        gameObjectFinish = goFood;
        // A planted plot shows the countdown for its crop. An empty plot shows the dat group
        // instead.
        if (state)
        {

            Active(true, false, false, false, false, false, false, false);
            TimeEnd(time, goFood.name, totalTime,0);
        }
        else
        {
            Active(false, true, false, false, false, false, false, false);
        }
    }

    public void FruitTree(GameObject goTree, int timeEnd, int totalTime,int i,int price)
    {
        UiControl.Instance.ShowIsStack("Plan");
        priceRuby = price;
        gameObjectFinish = goTree;
        // transform passes through Unity's implicit object-to-bool conversion, so the progress
        // panel shows while the component exists. This entry point does not move the popup.
        Active(transform, false, false, false, false, false, false, false);
        TimeEnd(timeEnd, goTree.name, totalTime, i);
    }

    public void ObjectHome(string name ,int number, GameObject itemO, Vector2 position)
    {
        UiControl.Instance.ShowIsStack("Plan");
        transform.parent.transform.position = position;
        Active(false, false, false, false, false, false, false, true);
        // Shows only the child matching name, plus the Label child carrying the count, and hides
        // the rest.
        foreach (Transform g in objectHome.transform)
        {
            if (g.name == name)
            {
                g.gameObject.SetActive(true);
                item = itemO.gameObject;
            }
            else if (g.name == "Label")
            {
                g.gameObject.SetActive(true);
                g.transform.GetComponent<Text>().text = ""+ number;
            }
            else
            {
                g.gameObject.SetActive(false);
            }
        }


    }

    /// <summary>
    /// Maps a barn's name to the feed tag of its entry in thucan. A name not listed leaves the
    /// thucan group open with its children unchanged.
    /// </summary>
    public void BarnChanged(string name, bool isCheck, int number, Vector2 position)
    {
        UiControl.Instance.ShowIsStack("Plan");
        transform.parent.transform.position = position;
        Active(false, false, true, false, false, false, false, false);
        switch (name)
        {
            case "ChickenCoop":
                ThucAn("TAga", isCheck, number);
                break;
            case "CowPen":
                ThucAn("TAbo", isCheck, number);
                break;
            case "GoatPen":
                ThucAn("TAde", isCheck, number);
                break;
            case "PigPen":
                ThucAn("TAlon", isCheck, number);
                break;
            case "RabbitHutch":
                ThucAn("TAtho", isCheck, number);
                break;
            case "SheepPen":
                ThucAn("TAcuu", isCheck, number);
                break;
            case "FishPond":
                ThucAn("TAca", isCheck, number);
                break;

        }
    }

    /// <summary>
    /// Shows the matching feed entry with its count. The harvest entry ThuHoach is shown only when
    /// isCheck is true, and every other child is hidden.
    /// </summary>
    void ThucAn(string tag, bool isCheck, int number)
    {
        foreach (Transform g in thucan.transform)
        {
            if (tag == g.name)
            {
                g.gameObject.SetActive(true);
                // Child index 1 of the matching entry must carry the Text that displays the count.
                g.transform.GetChild(1).GetComponent<Text>().text = "" + number;
            }
            else if (g.transform.name == "ThuHoach")
            {
                if (isCheck)
                {
                    g.gameObject.SetActive(true);
                }
                else
                {
                    g.gameObject.SetActive(false);
                }
            }
            else
            {
                g.gameObject.SetActive(false);
            }
        }
    }

    public void Animal(int timeEnd, GameObject goAnimal, int totalTime, bool state, string sState, int price, Vector2 position)
    {
        UiControl.Instance.ShowIsStack("Plan");
        transform.parent.transform.position = position;
        priceRuby = price;
        Active(true, false, false, false, false, false, false, false);
        gameObjectFinish = goAnimal;
        // A running animal gets a live countdown. Otherwise sState is shown as fixed text with
        // totalTime as the bar value.
        if (state)
        {
            TimeEnd(timeEnd, goAnimal.name, totalTime, 1);

        }
        else
        {
            TimeEnd(sState, goAnimal.name, totalTime, 1);
        }
    }

    public void MayMoc(GameObject gameMayMoc,string nameFood, int timeEnd, int totalTime, bool state, int price, Vector2 position)
    {
        UiControl.Instance.ShowIsStack("Plan");
        transform.parent.transform.position = position;
        priceRuby = price;
        // Opens the progress, maymoc and wait groups together.
        Active(true, false, false, false, false, true, true, false);
        gameObjectFinish = gameMayMoc;
        if (state)
        {
            TimeEnd(timeEnd, nameFood, totalTime, 0);
        }
        else
        {
            // With no product running, the label reads Null, the title is the machine name, and
            // totalTime goes straight to the bar value.
            TimeEnd("Null", gameMayMoc.name, totalTime, 1);
        }


        // Only the maymoc child whose name equals the machine's name stays visible.
        foreach (Transform g in maymoc.transform)
        {
            if (g.name == gameMayMoc.name)
            {
                g.gameObject.SetActive(true);
            }
            else
            {
                g.gameObject.SetActive(false);
            }
        }
    }

    public void Cut(Vector2 position)
    {
        transform.parent.transform.position = position;
        // Unlike the other entry points, this does not call ShowIsStack; it only positions the
        // popup and opens the cut group.
        Active(false, false, false, false, true, false, false, false);
    }

    public void TimeEnd(int time, string name, int totalTime, int i)//Show the remain time
    {
        // CancelInvoke with no arguments stops every pending invoke on this component, so only one
        // countdown runs at a time.
        CancelInvoke();
        treeName = name;
        timeTotal = totalTime;
        // The extra second offsets the first tick. InvokeRepeating with zero delay runs
        // CountDownTimer at once and it decrements first, so time 90 first shows 00:01:30.
        timeRemaining = time + 1;
        InvokeRepeating("CountDownTimer", 0, 1);
        SpriteChangedIcon(name, i);

    }

    /// <summary>
    /// Shows fixed text with no countdown; value is written directly to the bar.
    /// </summary>
    public void TimeEnd(string state, string name, int value, int i)
    {
        CancelInvoke();
        nameObject.text = name;
        timeEnd.text = state;
        progressBar.value = value;
        SpriteChangedIcon(name, i);
    }

    void CountDownTimer()
    {
        timeRemaining -= 1;
        // Splits the seconds into two-digit fields. For example, 3725 gives hour 1, secondsOfHour
        // 125, minute 2 and second 5, so the label reads 01:02:05.
        int hour = timeRemaining / 3600;
        int secondsOfHour = timeRemaining - hour * 3600;
        int minute = secondsOfHour / 60;
        int second = secondsOfHour - (minute * 60);
        string textHour;
        string textMinute;
        string textSecond;
        if (hour < 10)
            textHour = "0" + hour + ":";
        else
            textHour = "" + hour + ":";
        if (minute < 10)
            textMinute = "0" + minute + ":";
        else
            textMinute = "" + minute + ":";
        if (second < 10)
            textSecond = "0" + second + "";
        else
            textSecond = "" + second + "";

        // Repetition stops at zero, but this tick still draws 00:00:00 and a full bar.
        if (timeRemaining <= 0)
        {
            CancelInvoke();
        }
        float countSecond = timeRemaining;
        // Computes the fraction of time elapsed; 30 of 120 seconds left gives 1 - 30/120 = 0.75.
        float progress = 1-countSecond / timeTotal;
        progressBar.value = progress;
        nameObject.text = treeName;
        timeEnd.text = "" + textHour + "" + textMinute + "" + textSecond;
    }

    void Active(bool p, bool d, bool c, bool t, bool k, bool mm, bool w, bool oh)
    {
        panelProgress.gameObject.SetActive(p);
        dat.SetActive(d);
        thucan.SetActive(c);
        tree.SetActive(t);
        cut.SetActive(k);
        maymoc.SetActive(mm);
        wait.SetActive(w);
        objectHome.SetActive(oh);

        // Every call also refreshes UiPlant's items for the current game level.
        gameObject.GetComponent<UiPlant>().ShowItem(game.level);


    }

    public void UnLock()
    {
        Active(false, false, false, false, false, false, false, false);
    }

    public void SpriteChangedIcon(string name, int k)
    {
        Wait.Instance.ChangedSpriteItem(iCon.GetComponent<Image>(), name);
    }

    /// <summary>
    /// Charges priceRuby and completes the recorded target, or opens the ruby shop when the balance
    /// is short.
    /// </summary>
    public void Finish()
    {
        if (GameManager.Instance.ruby >= priceRuby)
        {
            GameManager.Instance.ruby -= priceRuby;
            // Each of the four component types found on the target gets its own Finished call.
            if (gameObjectFinish.gameObject.GetComponent<FoodPlant>() != null)
                gameObjectFinish.gameObject.GetComponent<FoodPlant>().Finished();
            if (gameObjectFinish.gameObject.GetComponent<FruitTrees>() != null)
                gameObjectFinish.gameObject.GetComponent<FruitTrees>().Finished();
            if (gameObjectFinish.gameObject.GetComponent<Animals>() != null)
                gameObjectFinish.gameObject.GetComponent<Animals>().Finished();
            if (gameObjectFinish.gameObject.GetComponent<Machines>() != null)
                gameObjectFinish.gameObject.GetComponent<Machines>().Finished();
            // The price is reset after paying, so the label shows 0 from the next frame.
            priceRuby = 0;
        }
        else
        {
            BuyItemManager.Instance.ShowPanelBuyRuby();
        }
    }
}
