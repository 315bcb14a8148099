/*
 * Central table of names that other scripts compare against GameObject names in string switches.
 * Each value must match the scene object's name exactly, including case. Because they are const,
 * the values are copied into each caller at compile time, so changing one means recompiling every
 * user.
 */
using UnityEngine;

public class ConstGame : MonoBehaviour
{
	public const string TRANG_TRI = "TrangTri";
	public const string ANIMALS = "Animal";
	public const string FRUIT_TREE = "FruitTree";
	public const string MAY_MOC = "MayMocs";
	public const string CHUONG = "Chuong";
	//Object Home
	public const string OBJECT = "ObjectHome";
	public const string CUT = "Cut";
	public const string BIG_TREE = "TreeBig";
	public const string SMALL_TREE = "TreeSmall";
	public const string STUMP_TREE = "TreeStump";
	public const string BIG_STONE = "StoneBig";
	public const string SMALL_STONE = "StoneSmall";
	public const string POND = "Pond";
	public const string SAW = "Saw";
	public const string POLEAX = "Poleax";
	public const string SHOVEL = "Shovel";
	public const string GUNPOWDER = "Gunpowder";
	public const string FIREWORK = "Firework";
	//Patch
	public const string DAT = "Patch";
	public const string LUA_MI = "Wheat";
	public const string NGO = "Corn";
	public const string MIA = "Sugarcane";
	public const string CA_ROT = "Carrot";
	public const string DAU_TUONG = "Soybean";
	public const string OAI_HUONG = "Lavender";
    //Animal
    public const string GA = "Chicken";
	public const string BO = "Cow";
	public const string LON = "Pig";
	public const string DE = "Goat";
	public const string THO = "Rabbit";
	public const string CUU = "Sheep";
	public const string CA = "Fish";

	//Chuong
	public const string CHUONG_GA = "ChickenCoop";
	public const string CHUONG_BO = "CowPen";
	public const string CHUONG_LON = "PigPen";
	public const string CHUONG_DE = "GoatPen";
	public const string CHUONG_THO = "RabbitHutch";
	public const string CHUONG_CUU = "SheepPen";
	public const string AO_CA = "FishPond";

	//Thuc An
	public const string TA_GA = "TAga";
	public const string TA_BO = "TAbo";
	public const string TA_LON = "TAlon";
	public const string TA_DE = "TAde";
	public const string TA_THO = "TAtho";
	public const string TA_CUU = "TAcuu";
	public const string TA_CA = "TAca";

	/// <summary>
	/// Display names passed to BuyItemManager.SelectFood when a hungry animal is fed with no stock
	/// left.
	/// </summary>
	public const string L_TA_GA = "Chicken Feed";
	public const string L_TA_BO = "Cow Feed";
	public const string L_TA_LON = "Pig Feed";
	public const string L_TA_DE = "Goat Feed";
	public const string L_TA_THO = "Rabbit Feed";
	public const string L_TA_CUU = "Sheep Feed";
	public const string L_TA_CA = "Fish Feed";

    public const string MOLASSES = "Molasses";
    public const string WHITESUGAR = "White Sugar";
    public const string BROWNSUGAR = "Brown Sugar";
    public const string CREAM = "Cream";
    public const string CHEESE = "Cheese";
    public const string BUTTER = "Butter";
    public const string BREAD = "Bread";
    public const string WAFERS = "Wafers";
    public const string BISCUIT = "Biscuit";
    public const string SMACK = "Smack";
    public const string BEANIE = "Beanie";
    public const string SWEATER = "Sweater";
    public const string CAKE1 = "Cake 1";
    public const string CAKE2 = "Cake 2";
    public const string CAKE3 = "Cake 3";
    public const string POPCORN1 = "Popcorn 1";
    public const string POPCORN2 = "Popcorn 2";
    public const string LONG_CUU = "Fleece";
    public const string SUA_BO = "Dairy Cow";
    public const string TRUNG_GA = "Egg";
    public const string THIT_LON = "Pork";
    public const string THIT_THO = "Rabbit Meat";
    public const string SUA_DE = "Goat Milk";
    
	//Tree
	public const string TAO = "AppleTree";
	public const string PHUC_BON = "RaspbenyTree";
	public const string MAM_XOI = "BlacbenyTree";
	public const string CA_CAO = "CocoaTree";
	public const string CA_FE = "CoffeeTree";

	//Building
	public const string MILL = "FeedMill";
	public const string BACKERY = "Bakery";
	public const string DAILYMACKER = "DailyMaker";
	public const string SUGARMILL = "SugarMill";
	public const string PIEMACKER = "PieMaker";
	public const string POPCORNMACKER = "PopcornCart";
	public const string LOOM = "Loom";
	//Trang hoang
	public const string SUNFLOWER = "Sunflower";
	public const string BAMBOO = "BambooFence";
	public const string WHITEBRICK = "WhileBrick";
	public const string SCANE = "Scanecrow";
	public const string GRAVED = "GravedPath";
	public const string BINDAWAY = "BindAway";
	public const string WHEEL = "Wheelbarrow";
	public const string GARDEN = "Garden";
	public const string FLOWER = "FlowerPor";
	public const string GARDENFRAME = "GardenFrame";
	public const string ROUNDPANTENE = "RoundPanteme";
	public const string STREETLIGHT = "StreetLight";
	public const string WOODPATH ="WoodPath";
	public const string WHITEFENCE = "WhiteFence";
	public const string BENCH = "Bench";
	public const string FOUNT="Fount";
	public const string GANDENFRAME = "GandenFrame";
	public const string PAMILION = "Pamilion";
}
