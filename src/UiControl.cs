/*
 * Mirrors GameManager's level, gold, ruby and experience into HUD labels every frame, and runs the
 * shop panel slide, the icon toggles and the opening cloud animation. Shop and MoveDownTabBar
 * slide PanelShop between two fixed positions with iTween, swap ButtonShop with ButtonMoveDown,
 * and keep checkShop in step. ShowIsStack closes every other panel except the one named, so
 * opening a panel first closes the rest. Start schedules TheFirstInGame 1.5 seconds later.
 */
using UnityEngine;

public class UiControl : Singleton<UiControl> {
	public GameObject ButtonShop,PanelShop,ButtonMoveDown;
	public GameObject[] volume,sound,move;
	public UILabel star,gold,ruby,score;
	public bool checkShop = false , isCheckUI = false;

	private GameManager game;
	/// <summary>
	/// All three start false. Each toggle flips one of them and picks which of two icons is
	/// visible.
	/// </summary>
	private bool moveO,muter,muter1 ;

	// Use this for initialization
	void Start () {
		ButtonMoveDown.SetActive (false);
		game = Singleton<GameManager>.Instance;
		Invoke ("TheFirstInGame",1.5f);
	}
	void Update(){
		star.text = string.Empty+game.level;
		gold.text = string.Empty+game.gold;
		ruby.text = string.Empty+game.ruby;
		// Shows experience against hasExperienced, for example "40/100".
		score.text = string.Empty+game.experience+"/"+game.hasExperienced;
		if (Input.GetMouseButtonDown(0)) {
			Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hitInfor = Physics2D.Raycast(mousePos,Vector2.zero);
			if(hitInfor.collider == null){
			}
		}

	}

	//hiện shop
	public void Shop(){
		// Passing "Shop" skips MoveDownTabBar, so the panel is not sent down just before it slides
		// up, while the other panels are closed.
		ShowIsStack ("Shop");
		checkShop = true;
		Vector3 to = new Vector3 (0.96f,0.442f,0);
		iTween.MoveTo (PanelShop, iTween.Hash ("position", to, "time", 0.5f));
		ButtonShop.SetActive (false);
		ButtonMoveDown.SetActive (true);
	}
	/// <summary>
	/// an ho tro
	/// </summary>
	public void Move(){
		//chuyen doi trang thai cua bien
		moveO = !moveO;
		// When moveO is true, the second icon shows and ButtonShop is hidden. The next call
		// reverses both.
		if (moveO) {
			move[0].SetActive(false);
			move[1].SetActive(true);
			ButtonShop.SetActive(false);
		}
		else{
			move[0].SetActive(true);
			move[1].SetActive(false);
			ButtonShop.SetActive(true);
		}
	}

    /// <summary>
    /// tat thanh shop
    /// </summary>
    public void MoveDownTabBar(){
		checkShop = false;
		Vector3 to = new Vector3 (-0.78f,0.442f,0);
		iTween.MoveTo (PanelShop, iTween.Hash ("position", to, "time", 0.5f));
		ButtonShop.SetActive (true);
		ButtonMoveDown.SetActive (false);
    }
	
	public void ButtonVolume()
	{
		muter = !muter;
		if (muter) {
			volume[0].SetActive(false);
			volume[1].SetActive(true);
		}
		else
		{
			volume[0].SetActive(true);
			volume[1].SetActive(false);
		}
	}
	public void ButtonSound()
	{
		muter1 = !muter1;
		if (muter1) {
			sound[0].SetActive(false);
			sound[1].SetActive(true);		
		}
		else
		{
			sound[0].SetActive(true);
			sound[1].SetActive(false);
		}
	}
	
	public void TheFirstInGame()
	{
		// Level 0 is treated as a new game, so the GameManager first-game setup runs only then.
		if (game.level == 0) {
			game.TheFirstInGame ();
		}
		GameObject clound1 = GameObject.Find ("Clound1");
		GameObject clound2 = GameObject.Find ("Clound2");
		Vector3 moveR = new Vector3(-50,1.7f,0);
		Vector3 moveL = new Vector3(20,-1.41f,0);
		if (clound1 != null) {
			iTween.MoveTo (clound1.gameObject, moveR, 4);
		}
		if(clound2 != null){
			iTween.MoveTo(clound2.gameObject,moveL,4);
		}
		// Destruction is delayed 3 seconds, so the clouds are removed before their 4-second moves
		// finish.
		Destroy(clound1,3);
		Destroy(clound2,3);
	}
	public void ShowIsStack(string stack){
		// Each check closes one panel unless its name matches stack. For example, "Crop" runs
		// every close call except CropManager.Exit.
		if (stack != "Shop") {
			MoveDownTabBar();
		}
		if (stack != "Crop") {
			Singleton<CropManager>.Instance.Exit();
		}
		if (stack != "Plan") {
			Singleton<Plan>.Instance.UnLock();
		}
		if (stack != "Breed") {
			Singleton<BreedManager>.Instance.Exit();
		}
		if (stack != "Reward") {
			Singleton<RewardManager>.Instance.ButtonExit();
		}
        if (stack!="Exitgame")
        {
            Singleton<Save>.Instance.NoSave();
        }
		
		if (stack != "Menu") {
			Singleton<MenuFood>.Instance.Exit();
		}
	}
}
