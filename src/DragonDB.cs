/*
 * Holds the fixed stats of 36 dragons in a dictionary keyed by ID, and maps IDs, element types and
 * rooms to sprites, colors, names and prices. DragonDB's constructor fills the table once; callers
 * then fetch a DragonData by ID and ask it for the cost, coin rate and attack power at a level.
 * Those values come from a base plus linear or exponential growth, rounded up, then scaled by
 * TechData bonuses for the dragon's element and for all dragons. Rooms 1 to 3 each list twelve
 * consecutive dragon IDs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each instance builds its own copy of the table, while the sprite, color, room name and room cost
/// lookups are static and need no instance.
/// </summary>
public class DragonDB {
    /// <summary>
    /// Keys are dragon IDs 1 to 36, matching the cases of GetDragonPhoto and the three room arrays.
    /// </summary>
    private Dictionary<int, DragonData> DATABASE = new Dictionary<int, DragonData>();

	/// <summary>
	/// Each entry passes, in order: name, description, element type (0 to 3, see the DragonData
	/// constants), base cost, cost growth factor, flat cost growth, base coins per minute and its
	/// flat growth, base attack power and its flat growth, required stone ID and level, required
	/// dragon ID and level, whether to show the requirement, two stuff IDs and a perk ID range.
	/// Dictionary.Add throws on a repeated key, so each ID may appear only once.
	/// </summary>
	public DragonDB() {
		// The perk range 101 to 142 yields 42 IDs, while most entries get 27 and a few (dragons 6,
		// 18 and 30) get only 19.
		DATABASE.Add(1, new DragonData("Green Petite","A baby dragon capable of growing to epic proportions!",0,50.0,1.0499999523162842,15.0, 12.0, 6.0, 1.0, 1.0, 1, 5, 0, 0, true, new int[]{1,2}, generateIDs(101,142)));
		// From here most dragons require the dragon one ID lower at a given level, e.g. dragon 2
		// needs dragon 1 at level 5; this is the only entry with the requirement hidden.
		DATABASE.Add(2, new DragonData("Boar Dragon","This dragon has a very keen sense of smell.",1,520.0,1.0549999475479126, 100.0, 120.0, 30.0, 2.0, 2.0, 0, 0, 1, 5, false, new int[]{3,4}, generateIDs(201,227)));
		DATABASE.Add(3, new DragonData("Twin Dragon","A pair of fire-breathing heads is surely better than one!",3,6000.0,1.0549999475479126, 500.0, 500.0, 200.0, 3.0, 3.0, 0, 0, 2, 5, true, new int[]{5,6}, generateIDs(301,327)));
		DATABASE.Add(4, new DragonData("Thumper Drake","Wingless dragon that can leap great distances!",2,80000.0,1.059999942779541,1000.0,5000.0,2000.0,5.0,5.0,0,0,3,5,true,new int[]{7,8}, generateIDs(401,427)));
		DATABASE.Add(5, new DragonData("Purple Smiley","It always wears a big grin across its face.",1,1500000.0,1.065000057220459,100000.0,60000.0,10000.0,10.0,8.0,0,0,4,10,true,new int[]{9,10}, generateIDs(501,527)));
		DATABASE.Add(6, new DragonData("Lake Dragon","Often found near lakes and other bodies of water.",2,30000000.0,1.065000057220459,1000000.0,800000.0,70000.0,20.0,12.0,0,0,5,10,true,new int[]{11,12}, generateIDs(601,619)));
		DATABASE.Add(7, new DragonData("Silver Coatl","A small, winged serpent-like dragon.",0,300000000.0,1.059999942779541,50000000.0,5000000.0,225000.0,50.0,28.0,0,0,6,15,true,new int[]{13,14}, generateIDs(701,727)));
		DATABASE.Add(8, new DragonData("Steel Dragon","This dragon's skin is coated with stainless steel.",3,10000000000.0,1.059999942779541,100000000.0,40000000.0,6000000.0,80.0,40.0,0,0,7,15,true,new int[]{15,16}, generateIDs(801,827)));
		DATABASE.Add(9, new DragonData("Sun Coatl","It glistens as it basks under the sun.",1,199999995904.0,1.059999942779541,2000000000.0,500000000.0,65000000.0,120.0,68.0,0,0,8,15,true,new int[]{17,18}, generateIDs(901,927)));
		DATABASE.Add(10, new DragonData("Crimson Wing","A mischievous baby dragon with a tendency to start fires.",0,3000000053248.0,1.0579999685287476,49999998976.0,6000000000.0,900000000.0,150.0,90.0,0,0,9,20,true,new int[]{19,20}, generateIDs(1001,1027)));
		DATABASE.Add(11, new DragonData("Dragon Golem","An artificial dragon built by fairies for protection.",2,39999999311872.0,1.0499999523162842,4999999913984.0,49999998976.0,4000000000.0,180.0,106.0,0,0,10,20,true,new int[]{21,22}, generateIDs(1101,1127)));
		DATABASE.Add(12, new DragonData("Aurora Dragon","This dragon emits a rainbow aura that can hypnotize its prey.",3,200000000753664.0,1.0540000200271606,50000000188416.0,299999985664.0,30000001024.0,200.0,125.0,0,0,11,25,true,new int[]{23,24}, generateIDs(1201,1227)));
		// The first dragon of each room (1, 13 and 25) is gated by the stone with that room's
		// number at level 5 instead of by a dragon, and its perk range again holds 42 IDs.
		DATABASE.Add(13, new DragonData("Drill Drake","Likes to drill through rocks and boulders!",2,5000000136282112.0,1.0399999618530273,200000000753664.0,2100000063488.0,199999995904.0,225.0,132.0,2,5,0,0,true,new int[]{25,26}, generateIDs(5101,5142)));
		DATABASE.Add(14, new DragonData("Trihorn Drake","Despite its many horns, it is very friendly.",0,3.000000081769267e+16,1.0449999570846558,5000000136282112.0,12500000047104.0,899999998976.0,260.0,140.0,0,0,13,5,true,new int[]{27,28}, generateIDs(5201,5227)));
		DATABASE.Add(15, new DragonData("Dark Dragon","A grumpy dragon who is always pessimistic!",1,2.4999999607668736e+17,1.0420000553131104,8.00000021805138e+16,72999998849024.0,4999999913984.0,275.0,145.0,0,0,14,5,true,new int[]{29,30}, generateIDs(5301,5327)));
		DATABASE.Add(16, new DragonData("Rock Petite","A small dragon that eats rocks and pebbles.",3,4.999999990253224e+18,1.0420000553131104,1.4999999421003858e+18,437999993094144.0,25000000094208.0,290.0,150.0,0,0,15,5,true,new int[]{31,32}, generateIDs(5401,5427)));
		DATABASE.Add(17, new DragonData("Mud Dragon","It can control mud, forming all sorts of shapes with it.",3,3.1999999497815982e+19,1.0399999618530273,3.999999937226998e+18,2800000044105728.0,1.50000004759552e+14,310.0,158.0,0,0,16,10,true,new int[]{33,34}, generateIDs(5501,5527)));
		DATABASE.Add(18, new DragonData("Coal Dragon","A dragon that can survive in a volcano.",0,6.000000120245264e+20,1.0399999618530273,5.000000100204387e+19,1.6499999483363328e+16,8.60000025051136e+14,320.0,164.0,0,0,17,10,true,new int[]{35,36}, generateIDs(5601,5619)));
		DATABASE.Add(19, new DragonData("Beryl Drake","A drake that is immune to many toxins.",2,9.999999778196308e+21,1.0399999618530273,3.5000000349586986e+21,9.999999843067494e+16,5.09999985983488e+15,335.0,180.0,0,0,18,15,true,new int[]{37,38}, generateIDs(5701,5727)));
		DATABASE.Add(20, new DragonData("Gummi Dragon","A dragon that somewhat resembles a gummi bear.",1,9.999999778196308e+22,1.0399999618530273,2.9999999334588925e+22,5.999999905840497e+17,4.500000015279718e+16,350.0,195.0,0,0,19,15,true,new int[]{39,40}, generateIDs(5801,5827)));
		DATABASE.Add(21, new DragonData("Emerald Dragon","Plants grow around each of its footprints.",3,1.9999999556392617e+23,1.0399999618530273,5.999999866917785e+22,3.6000000809432515e+18,1.8000000404716257e+18,400.0,205.0,0,0,20,15,true,new int[]{41,42}, generateIDs(5901,5927)));
		DATABASE.Add(22, new DragonData("Ruby Dragon","Can fire a searing beam with its jewel.",0,2.4999998905058816e+24,1.0449999570846558,1.199999973383557e+23,2.09999991894054e+19,1.1999999536803086e+19,420.0,212.0,0,0,21,20,true,new int[]{43,44}, generateIDs(6001,6027)));
		DATABASE.Add(23, new DragonData("Amethyst Dragon","Capable of conjuring a storm with its jewel.",1,2.9999999838992083e+25,1.0449999570846558,1.5999999645114093e+24,1.2000000416412389e+20,6.000000208206194e+19,450.0,220.0,0,0,22,20,true,new int[]{45,46}, generateIDs(6101,6127)));
		DATABASE.Add(24, new DragonData("Crystal Dragon","The guardian dragon of The Highlands.",2,4.499999837498232e+26,1.0420000553131104,2.0000000507552858e+26,7.199999722081852e+20,3.199999993762063e+20,472.0,225.0,0,0,23,25,true,new int[]{47,48}, generateIDs(6201,6227)));
		DATABASE.Add(25, new DragonData("Moon Petite","A dragon who originated from the moon!",1,8.999999970144369e+27,1.0420000553131104,4.4999999850721845e+27,4.3000000509914005e+21,2.0000000400817547e+21,485.0,235.0,3,5,0,0,true,new int[]{49,50}, generateIDs(10101,10142)));
		DATABASE.Add(26, new DragonData("Moss Wyrm","A legless dragon that eats moss.",3,9.000000324321855e+28,1.0399999618530273,4.500000162160928e+28,2.499999944549077e+22,1.1999999959015551e+22,500.0,250.0,0,0,25,5,true,new int[]{51,52}, generateIDs(10201,10227)));
		DATABASE.Add(27, new DragonData("Twilight Coatl","It changes color depending on the time of day.",2,1.0000000150474662e+29,1.0399999618530273,5.000000075237331e+28,1.2500000173105348e+23,6.4999998558276004e+22,510.0,260.0,0,0,26,5,true,new int[]{53,54}, generateIDs(10301,10327)));
		DATABASE.Add(28, new DragonData("Stellar Dragon","A dragon who specializes on astronomy.",0,2.0000000300949324e+30,1.0399999618530273,1.0000000150474662e+30,7.199999840301342e+23,3.599999920150671e+23,520.0,272.0,0,0,27,5,true,new int[]{55,56}, generateIDs(10401,10427)));
		DATABASE.Add(29, new DragonData("Hibiscus Drake","Flowers spontaneously sprout on its hair.",3,2.999999954472962e+31,1.0399999618530273,1.499999977236481e+31,4.1999999428712465e+24,2.0999999714356233e+24,535.0,280.0,0,0,28,10,true,new int[]{57,58}, generateIDs(10501,10527)));
		DATABASE.Add(30, new DragonData("Ebony Coatl","Its scales are sometimes mistaken for ebony.",1,5.999999812231859e+32,1.0399999618530273,2.9999999061159294e+32,2.5000000634441073e+25,1.2500000317220536e+25,550.0,300.0,0,0,29,10,true,new int[]{59,60}, generateIDs(10601,10619)));
		DATABASE.Add(31, new DragonData("Mutant Wyrm","It can shapeshift parts of its body.",2,1.2000000243433737e+34,1.034999966621399,6.000000121716869e+33,1.5000000380664644e+26,7.500000190332322e+25,575.0,325.0,0,0,30,15,true,new int[]{61,62}, generateIDs(10701,10727)));
		DATABASE.Add(32, new DragonData("Grape Petite","A small dragon that matches the color of purple grapes.",0,7.200000294613047e+35,1.034999966621399,3.6000001473065235e+35,8.999999674996464e+26,4.499999837498232e+26,620.0,360.0,0,0,31,15,true,new int[]{63,64}, generateIDs(10801,10827)));
		DATABASE.Add(33, new DragonData("Feather Drake","The fairies gave it a hat as a gift.",2,1.4499999840650398e+37,1.034999966621399,7.199999977700397e+36,5.400000100145784e+27,2.700000050072892e+27,650.0,420.0,0,0,32,15,true,new int[]{65,66}, generateIDs(10901,10927)));
		DATABASE.Add(34, new DragonData("Gel Wyrm","The squishy substance on its head is very flammable.",0,2.9000000188361036e+38,1.034999966621399,1.5000000027488779e+38,3.24000006008747e+28,1.620000030043735e+28,700.0,485.0,0,0,33,20,true,new int[]{67,68}, generateIDs(11001,11027)));
		DATABASE.Add(35, new DragonData("Spotted Dragon","The spots turn into rings as it gets older.",3,5.8e+39,1.034999966621399,2.9e+39,1.9499999915636273e+29,9.80000037413876e+28,750.0,535.0,0,0,34,20,true,new int[]{69,70}, generateIDs(11101,11127)));
		DATABASE.Add(36, new DragonData("Crescent Dragon","The blades on its back are razor sharp.",1,1.2e+41,1.031999945640564,6e+40,1.2000000180569595e+30,6.000000090284797e+29,900.0,600.0,0,0,35,25,true,new int[]{71,72}, generateIDs(11201,11227)));
	}

    /// <summary>
    /// Static, so it can be called without a DragonDB instance; IDs outside 1 to 36, including 0
    /// and negatives, get the unknownPhoto sprite instead of failing, unlike GetDragonData.
    /// </summary>
    public static Sprite GetDragonPhoto(int dragonID) {
        AssetManager mAssetManager = AssetManager.GetInstance();
        switch(dragonID) {
            case 1: return mAssetManager.dragon1Photo;
            case 2: return mAssetManager.dragon2Photo;
            case 3: return mAssetManager.dragon3Photo;
            case 4: return mAssetManager.dragon4Photo;
            case 5: return mAssetManager.dragon5Photo;
            case 6: return mAssetManager.dragon6Photo;
            case 7: return mAssetManager.dragon7Photo;
            case 8: return mAssetManager.dragon8Photo;
            case 9: return mAssetManager.dragon9Photo;
            case 10: return mAssetManager.dragon10Photo;
            case 11: return mAssetManager.dragon11Photo;
            case 12: return mAssetManager.dragon12Photo;
            case 13: return mAssetManager.dragon13Photo;
            case 14: return mAssetManager.dragon14Photo;
            case 15: return mAssetManager.dragon15Photo;
            case 16: return mAssetManager.dragon16Photo;
            case 17: return mAssetManager.dragon17Photo;
            case 18: return mAssetManager.dragon18Photo;
            case 19: return mAssetManager.dragon19Photo;
            case 20: return mAssetManager.dragon20Photo;
            case 21: return mAssetManager.dragon21Photo;
            case 22: return mAssetManager.dragon22Photo;
            case 23: return mAssetManager.dragon23Photo;
            case 24: return mAssetManager.dragon24Photo;
            case 25: return mAssetManager.dragon25Photo;
            case 26: return mAssetManager.dragon26Photo;
            case 27: return mAssetManager.dragon27Photo;
            case 28: return mAssetManager.dragon28Photo;
            case 29: return mAssetManager.dragon29Photo;
            case 30: return mAssetManager.dragon30Photo;
            case 31: return mAssetManager.dragon31Photo;
            case 32: return mAssetManager.dragon32Photo;
            case 33: return mAssetManager.dragon33Photo;
            case 34: return mAssetManager.dragon34Photo;
            case 35: return mAssetManager.dragon35Photo;
            case 36: return mAssetManager.dragon36Photo;
            default: return mAssetManager.unknownPhoto;
        }
    }

    /// <summary>
    /// Any value other than the four element constants falls back to unknownPhoto. Unlike the other
    /// lookups this is an instance method, though it uses no instance state.
    /// </summary>
    public Sprite GetElementIcon(int type) {
    	AssetManager mAssetManager = AssetManager.GetInstance();
        switch(type) {
            case DragonData.ELEMENT_TYPE_FIRE: return mAssetManager.iconFire;
            case DragonData.ELEMENT_TYPE_AIR: return mAssetManager.iconAir;
            case DragonData.ELEMENT_TYPE_WATER: return mAssetManager.iconWater;
            case DragonData.ELEMENT_TYPE_EARTH: return mAssetManager.iconEarth;
            default: return mAssetManager.unknownPhoto;
        }
    }

    /// <summary>
    /// Returns an eight-digit hex color string for the element; an unrecognised type gets the same
    /// string as fire rather than an error.
    /// </summary>
    public static string GetElementIconHexColor(int type) {
        switch(type) {
            case DragonData.ELEMENT_TYPE_FIRE: return "F90101FF";
            case DragonData.ELEMENT_TYPE_AIR: return "C3006CFF";
            case DragonData.ELEMENT_TYPE_WATER: return "0009C3FF";
            case DragonData.ELEMENT_TYPE_EARTH: return "2A8300FF";
        }
        return "F90101FF";
    }

    /// <summary>
    /// Uses the dictionary indexer, so an ID that is not in the table, such as 0 or 37, throws
    /// KeyNotFoundException instead of returning null.
    /// </summary>
    public DragonData GetDragonData(int dragonID) {
        return DATABASE[dragonID];
    }

    /// <summary>
    /// Room 1 holds dragons 1 to 12, room 2 holds 13 to 24 and room 3 holds 25 to 36. These arrays
    /// are public and mutable, and GetRoomDragonIDs hands out these same instances, so writing into
    /// a returned array changes it for every caller.
    /// </summary>
    public static int[] ROOM_DRAGONS_1 = {1,2,3,4,5,6,7,8,9,10,11,12};
    public static int[] ROOM_DRAGONS_2 = {13,14,15,16,17,18,19,20,21,22,23,24};
    public static int[] ROOM_DRAGONS_3 = {25,26,27,28,29,30,31,32,33,34,35,36};

    /// <summary>
    /// The cases match DragonData's CHORIBA, DRUM and VINDALUKE room constants; any other ID gets a
    /// fallback name.
    /// </summary>
    public static string GetRoomName(int roomID) {
        switch(roomID) {
            case 1: return "The Dracon Forest";
            case 2: return "Everblue Highlands";
            case 3: return "Twilight Valley";
        }
        return "Unknown Area";
    }

    /// <summary>
    /// Only rooms 2 and 3 have a listed cost; room 1 and any unknown ID return int.MaxValue widened
    /// to double, 2147483647.
    /// </summary>
    public static double GetRoomCost(int roomID) {
        switch (roomID) {
            case 2: return 50000000000000.0;
            case 3: return 25000000000000000000000.0;
        }
        return int.MaxValue;
    }

    /// <summary>
    /// Builds the inclusive range from start to end, e.g. (101, 142) gives the 42 IDs 101 through
    /// 142. An end of start - 1 yields an empty array, and any smaller end makes size negative, so
    /// the allocation throws OverflowException.
    /// </summary>
    private int[] generateIDs(int start, int end) {
        int size = end - start + 1;
        int[] result = new int[size];
        for(int i=0; i<size; i++) {
            result[i] = start + i;
        }
        return result;
    }

    /// <summary>
    /// An unknown room ID falls back to room 1's array rather than failing.
    /// </summary>
    public int[] GetRoomDragonIDs(int roomID) {
        switch(roomID) {
            case 1: return ROOM_DRAGONS_1;
            case 2: return ROOM_DRAGONS_2;
            case 3: return ROOM_DRAGONS_3;
        }
        return ROOM_DRAGONS_1;
    }
}

/// <summary>
/// Holds one dragon's fixed stats as public fields and turns a level into a cost, coin rate and
/// attack power. The static helpers compute the raw level value, and each public getter then
/// multiplies in whatever TechData.GetMultiplicativeBonus returns at call time.
/// </summary>
public class DragonData {

    public const int MINIMUM_UNITS_TO_SOFT_RESET = 8;

    //Element types
    public const int ELEMENT_TYPE_FIRE = 0;
    public const int ELEMENT_TYPE_AIR = 1;
    public const int ELEMENT_TYPE_WATER = 2;
    public const int ELEMENT_TYPE_EARTH = 3;

    //Room ids of the three areas
    public const int CHORIBA = 1;
    public const int DRUM = 2;
    public const int VINDALUKE = 3;

    //Static variables
    //Mana, attack power, gems
    public static Color COLOR_MANA = MathLibrary.hexToColor("56C1DCFF");
    public static Color COLOR_ATTACK_POWER = MathLibrary.hexToColor("FF8028FF");
    public static Color COLOR_GEM = MathLibrary.hexToColor("E73D89FF");
    public static Color COLOR_BOOSTER = MathLibrary.hexToColor("00B233FF");

    //Data Variables
    public string name;
    public string description;
    public int elementType;
    /// <summary>
    /// Cost grows by the larger of a per-level factor and a flat per-level amount, while coins and
    /// attack grow only by the flat amount; see GetCostValue and GetLevelValue.
    /// </summary>
    public double baseCost;
    public double costGrowthPow;
    public double costGrowthFlat;
    public double baseCoinsPerMinute;
    public double coinsPerMinuteGrowthFlat;
    public double baseAttackPower;
    public double attackPowerGrowthFlat;
    /// <summary>
    /// In the table each dragon sets either the stone pair or the dragon pair and leaves the other
    /// at 0, e.g. dragon 1 needs stone 1 at level 5 and no dragon.
    /// </summary>
    public int stoneIDReq;
    public int stoneLevelReq;
    public int dragonIDReq;
    public int dragonLevelReq;
    public bool bShowReq;
    public int[] stuffIDs;
    public int[] perkIDs;

    //Construction for dragon
    public DragonData(string name, string description, int elementType, double baseCost, double costGrowthPow, double costGrowthFlat, double baseCoinsPerMinute, double coinsPerMinuteGrowthFlat, double baseAttackPower, double attackPowerGrowthFlat, int stoneIDReq, int stoneLevelReq, int dragonIDReq, int dragonLevelReq, bool bShowReq, int[] stuffIDs, int[] perkIDs)
    {
        this.name = name;
        this.description = description;
        this.elementType = elementType;
        
        this.baseCost = baseCost;
        this.costGrowthPow = costGrowthPow;
        this.costGrowthFlat = costGrowthFlat;

        this.baseCoinsPerMinute = baseCoinsPerMinute;
        this.coinsPerMinuteGrowthFlat = coinsPerMinuteGrowthFlat;

        this.baseAttackPower = baseAttackPower;
        this.attackPowerGrowthFlat = attackPowerGrowthFlat;

        this.stoneIDReq = stoneIDReq;
        this.stoneLevelReq = stoneLevelReq;
        this.dragonIDReq = dragonIDReq;
        this.dragonLevelReq = dragonLevelReq;
        this.bShowReq = bShowReq;

        this.stuffIDs = stuffIDs;
        this.perkIDs = perkIDs;
    }

    //Get the cost for an upgrade from current level to the next level.
    public double GetCost(int level) {
        double result = GetCostValue(baseCost, costGrowthPow, costGrowthFlat, level + 1);
        //Studies that affect the cost of the dragon
        result *= TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_DISCOUNT, elementType));
        result *= TechData.GetMultiplicativeBonus(TechData.TECH_TYPE_DISCOUNT_ALL);
        return result;
    }

    /// <summary>
    /// Sums the undiscounted prices of the next purchaseMultiplier levels and applies the two
    /// discount multipliers once to the total. For example, dragon 1 buying 3 from level 0 costs 50
    /// + 65 + 80 = 145 before discounts. A multiplier of 0 or below skips the loop, so the total
    /// stays 0 before the multipliers.
    /// </summary>
    public double GetCost(int level, int purchaseMultiplier) {
        double result = 0;
        for(int i=0; i<purchaseMultiplier; i++)
            result = result + GetCostValue(baseCost, costGrowthPow, costGrowthFlat, level + 1 + i);
        //Studies that affect the cost of the dragon
        result *= TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_DISCOUNT, elementType));
        result *= TechData.GetMultiplicativeBonus(TechData.TECH_TYPE_DISCOUNT_ALL);
        return result;
    }

    //Get the coins per minute for given level
    public double GetCoinsPerMinute(int level) {
        double result = GetLevelValue(baseCoinsPerMinute, coinsPerMinuteGrowthFlat, level);
        //Studies that affect the generation of coins per minute
        result *= TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_CPS_PLUS_1, elementType));
        result *= TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_CPS_PLUS_2, elementType));
        result *= TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_CPS_PLUS_3, elementType));
        result *= TechData.GetMultiplicativeBonus(TechData.TECH_TYPE_CPS_PLUS_ALL);
        return result;
    }

    //Get the attack power for given level
    public double GetAttackPower(int level) {
        double result = GetLevelValue(baseAttackPower, attackPowerGrowthFlat, level);
        //Studies that affect the attack power
        result *= TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_ATTACK_POWER, elementType));
        result *= TechData.GetMultiplicativeBonus(TechData.TECH_TYPE_ATTACK_POWER_ALL);
        return result;
    }

    /// <summary>
    /// Takes the larger of exponential growth, base * growthPow^(level - 1), and linear growth,
    /// base + (level - 1) * growthFlat, rounded up. The flat term wins early and the power term
    /// later: for dragon 1, exponent 60 gives about 934 against 950, and exponent 61 gives about
    /// 981 against 965. Levels below 1 clamp the exponent to 0 and give the base, and the final Max
    /// keeps a negative result at 0.
    /// </summary>
    private static double GetCostValue(double baseValue, double growthPow, double growthFlat, double level) {
        double result = Math.Ceiling(Math.Max(baseValue * Math.Pow(growthPow, Math.Max(0, level - 1)), baseValue + (Math.Max(0, level - 1) * growthFlat)));
        return Math.Max(0, result);
    }

    /// <summary>
    /// Rounding up after the linear step turns fractional bases or growths into whole numbers;
    /// levels at or below 1 return the base, and negative totals are clamped to 0.
    /// </summary>
    private static double GetLevelValue(double baseValue, double growthFlat, double level) {
        double result = Math.Ceiling(baseValue + (Math.Max(0, level - 1) * growthFlat));
        return Math.Max(0, result);
    }

}
