/*
 * Runs a shop with five tabs, using parallel arrays of tab highlights (selectButton) and tab
 * panels (selectObject) that each tab handler switches together, so exactly one tab is shown.
 * Every frame, Update rewrites "count" and "/max" labels from the BuyItemManager singleton's
 * arrays, but only for the first three tabs and only for the one that is selected. It then passes
 * the GameManager level to ItemBar, which unlocks item buttons whose level threshold has been
 * reached. Unlocking enables the button's Collider and hides its "Hide" child, and for non-tree
 * buttons it also shows "LabelNumber". ItemBar only ever unlocks, so calling it every frame
 * repeats the same result until the level rises.
 */
using UnityEngine;

public class ShopGUIManager : Singleton<ShopGUIManager> {
	/// <summary>
	/// Tab highlights in the order used by ShowButton: 0 buttonChuong tab, 1 animal, 2 buttonMayMoc
	/// tab, 3 tree, 4 buttonTrangTri tab. Update reads activeSelf of indices 0 to 2 to choose which
	/// labels to refresh, so it needs at least five entries.
	/// </summary>
	public GameObject[] selectButton;
	/// <summary>
	/// Tab content panels with the same index order as selectButton, switched by Shop.
	/// </summary>
	public GameObject[] selectObject;
	/// <summary>
	/// Needs at least seven entries because ShowBarn writes indices 0 to 6. ItemBar unlocks indices
	/// 1 to 6 but never touches index 0.
	/// </summary>
	public GameObject[] buttonChuong;
	/// <summary>
	/// Needs at least seven entries. ShowAnimal writes indices 0 to 6, and ItemBar unlocks each of
	/// them at some level.
	/// </summary>
	public GameObject[] buttonAnimal;
	/// <summary>
	/// Needs at least seven entries. ShowMachines writes indices 0 to 6, and ItemBar unlocks each
	/// of them at some level.
	/// </summary>
	public GameObject[] buttonMayMoc;
	/// <summary>
	/// Tree buttons 0 to 4 are unlocked through ShowTree. They get no count labels.
	/// </summary>
	public GameObject[] buttonTree;
	public GameObject[] buttonTrangTri;

	/// <summary>
	/// Cached in Start. Unity runs Start before the first Update, so the label refreshes in Update
	/// see it set.
	/// </summary>
	private BuyItemManager buy;
	void Start () {
		buy = Singleton<BuyItemManager>.Instance;
		// The scene opens on the first tab. Both calls get the same flags so the highlight and the
		// panel match.
		ShowButton(true,false,false,false,false);
		Shop(true,false,false,false,false);
	}
	void Update(){
		// The three checks are independent. Because the tab handlers keep just one highlight
		// active, at most one refresh runs per frame, and none runs when the tree or
		// buttonTrangTri tab is open.
		if (selectButton [0].activeSelf) {
			ShowBarn();
		}
		if(selectButton[1].activeSelf){
			ShowAnimal();
		}
		if(selectButton[2].activeSelf){
			ShowMachines();
		}
		// This runs every frame whatever the tab, so buttons on hidden tabs unlock as soon as the
		// level reaches their threshold.
		ItemBar(Singleton<GameManager>.Instance.level);
	}
	//bien doi du lieu
	public void BtChuong(){
		// Each Bt handler sends the same one-hot pattern to ShowButton and Shop. For example,
		// BtAnimal sets index 1 true and indices 0, 2, 3 and 4 false in both arrays.
		ShowButton (true,false,false,false,false);
		Shop(true,false,false,false,false);
	}
	public void BtAnimal(){
		ShowButton (false,true,false,false,false);
		Shop(false,true,false,false,false);
	}
	public void BtMayMoc(){
		ShowButton (false,false,true,false,false);
		Shop(false,false,true,false,false);
	}
	public void BtTree(){
		ShowButton (false,false,false,true,false);
		Shop(false,false,false,true,false);
	}
	public void BtTrangTri(){
		ShowButton (false,false,false,false,true);
		Shop(false,false,false,false,true);
	}

	
	/// <summary>
	/// The flags map in order to selectButton indices 0 to 4, so the array must have at least five
	/// entries.
	/// </summary>
	private void ShowButton(bool chuong, bool animal, bool mayMoc, bool tree,bool trangTri)
	{
		selectButton[0].SetActive (chuong);
		selectButton[1].SetActive (animal);
		selectButton[2].SetActive (mayMoc);
		selectButton[3].SetActive (tree);
		selectButton[4].SetActive (trangTri);
	}
	/// <summary>
	/// The flags map in order to selectObject indices 0 to 4, matching ShowButton.
	/// </summary>
	private void Shop(bool chuong,bool animal,bool mayMoc, bool tree,bool trangTri){
		selectObject [0].SetActive (chuong);
		selectObject [1].SetActive (animal);
		selectObject [2].SetActive (mayMoc);
		selectObject [3].SetActive (tree);
		selectObject [4].SetActive (trangTri);
	}
	/// <summary>
	/// The thresholds add up, so a level unlocks everything at or below it. Tracing level 10:
	/// buttonChuong 1, 2 and 3, buttonAnimal 0, 1, 2 and 6, and buttonMayMoc 0, 1, 2 and 5 are
	/// unlocked, with no trees yet because trees start at 15. At level 20, buttonChuong 5 and 6,
	/// buttonAnimal 4 and 5, buttonMayMoc 3, 4 and 6, and buttonTree 0 and 1 are added.
	/// </summary>
	public void ItemBar(int level){
		if(level >= 2)
		{
			Item(buttonChuong[1]);
			Item(buttonAnimal[0]);
			Item(buttonMayMoc[0]);
		}
		if(level >= 5) 
		{
			Item(buttonMayMoc[1]);
		}
		if(level >= 7) 
		{
			Item(buttonChuong[2]);
			Item(buttonAnimal[1]);
		}
		if(level >= 8) 
		{
			Item(buttonMayMoc[5]);
		}
		if(level >= 10) 
		{
			Item(buttonChuong[3]);
			Item(buttonAnimal[2]);
			Item(buttonAnimal[6]);
			Item(buttonMayMoc[2]);
		}
		if(level >= 12) 
		{
			Item(buttonMayMoc[3]);
		}
		if( level >= 13) 
		{
			Item(buttonMayMoc[4]);
		}
		if(level >= 15) 
		{
			Item(buttonChuong[5]);
			Item(buttonAnimal[4]);
			ShowTree(buttonTree[0]);
		}
		if(level >= 16)
		{
		}
		if(level >= 18)
		{
			ShowTree(buttonTree[1]);
		}
		if(level >= 20)
		{
			Item(buttonChuong[6]);
			Item(buttonAnimal[5]);
			Item(buttonMayMoc[6]);
		}
		if(level >= 22)
		{
			ShowTree(buttonTree[2]);
		}
		// The comparison is strict, so level 26 does not reach this block but level 27 does.
		if(level > 26)
		{
			Item(buttonChuong[4]);
			Item(buttonAnimal[3]);
			ShowTree(buttonTree[3]);
		}
		// The comparison is strict, so buttonTree[4] first unlocks at level 31.
		if(level > 30)
		{
			ShowTree(buttonTree[4]);
		}
	}
	/// <summary>
	/// Expects obj to have a Collider and direct children named "Hide" and "LabelNumber". The
	/// Collider is enabled so the button can receive clicks.
	/// </summary>
	private void Item(GameObject obj){
		obj.transform.gameObject.GetComponent<Collider>().enabled = true;
		obj.transform.FindChild ("Hide").gameObject.SetActive (false);
		obj.transform.FindChild ("LabelNumber").gameObject.SetActive (true);
	}
	/// <summary>
	/// Generic count writer for the first buttonCount buttons, where number and max must have at
	/// least buttonCount entries. The max label here begins with "/ " with a space, unlike the
	/// per-tab writers that use "/".
	/// </summary>
	private void ShowNumber(GameObject[] button,int buttonCount,int[] number,int[] max){
		for(int i = 0 ; i < buttonCount ; i ++){
			button[i].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel>().text = string.Empty + number[i];
			button[i].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/ " + max[i];
		}
	}
	/// <summary>
	/// For each of buttonChuong 0 to 6, writes the owned count into the LabelNumber label and "/"
	/// plus the maximum into that label's first child. For example, a count of 2 and a maximum of 5
	/// display "2" and "/5". Both BuyItemManager arrays need at least seven entries.
	/// </summary>
	private void ShowBarn(){
		//button[0]
		buttonChuong [0].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[0];
		buttonChuong [0].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/"  + buy.arrayMaxShopChuong[0];
		buttonChuong [1].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[1];
		buttonChuong [1].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopChuong[1];
		buttonChuong [2].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[2];
		buttonChuong [2].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopChuong[2];
		buttonChuong [3].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[3];
		buttonChuong [3].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopChuong[3];
		buttonChuong [4].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[4];
		buttonChuong [4].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopChuong[4];
		buttonChuong [5].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[5];
		buttonChuong [5].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopChuong[5];
		buttonChuong [6].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopChuong[6];
		buttonChuong [6].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopChuong[6];
	}
	/// <summary>
	/// Same two-label pattern as ShowBarn, fed from the animal count and max arrays at indices 0 to
	/// 6.
	/// </summary>
	private void ShowAnimal(){
		//buttonAnimal[0]
		buttonAnimal [0].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[0];
		buttonAnimal [0].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[0];
		buttonAnimal [1].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[1];
		buttonAnimal [1].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[1];
		buttonAnimal [2].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[2];
		buttonAnimal [2].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[2];
		buttonAnimal [3].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[3];
		buttonAnimal [3].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[3];
		buttonAnimal [4].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[4];
		buttonAnimal [4].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[4];
		buttonAnimal [5].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[5];
		buttonAnimal [5].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[5];
		buttonAnimal [6].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopAnimal[6];
		buttonAnimal [6].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopAnimal[6];

	}
	/// <summary>
	/// Same two-label pattern, fed from the buttonMayMoc count and max arrays at indices 0 to 6.
	/// </summary>
	private void ShowMachines(){	
		//buttonMayMoc
		buttonMayMoc [0].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[0];
		buttonMayMoc [0].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[0];
		buttonMayMoc [1].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[1];
		buttonMayMoc [1].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[1];
		buttonMayMoc [2].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[2];
		buttonMayMoc [2].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[2];
		buttonMayMoc [3].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[3];
		buttonMayMoc [3].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[3];
		buttonMayMoc [4].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[4];
		buttonMayMoc [4].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[4];
		buttonMayMoc [5].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[5];
		buttonMayMoc [5].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[5];
		buttonMayMoc [6].transform.FindChild ("LabelNumber").gameObject.GetComponent<UILabel> ().text = string.Empty + buy.arrayNumberShopMayMoc[6];
		buttonMayMoc [6].transform.FindChild ("LabelNumber").transform.GetChild (0).GetComponent<UILabel>().text = "/" + buy.arrayMaxShopMayMoc[6];
	}
	/// <summary>
	/// Same as Item but leaves LabelNumber untouched, since Update never writes count labels for
	/// tree buttons.
	/// </summary>
	void ShowTree(GameObject obj)
	{
		obj.transform.gameObject.GetComponent<Collider>().enabled = true;
		obj.transform.FindChild ("Hide").gameObject.SetActive (false);
	}

}
