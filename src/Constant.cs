/*
 * Holds game-wide values as static members of one static class, so each value lasts for the whole
 * run of the app and is shared by every script that uses it, across scene loads. The string fields
 * serve either as PlayerPrefs key names or as display text. Paired Set/Get methods store a bool as
 * 0 or 1 under one of those keys and read it back. All other numeric and flag fields start at
 * their declared value or the type default, and this class never saves them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Constant
{  
   
    //PlayerPrefs Key Names Level Info
    public static string level = "Level";
    public static string Episode = "Episode";

	public static bool IsPuppyHave;
    public static int Selected_Level;
	public static int currentLevel = 1;
	/// <summary>
	/// Matches the thirty ObjectiveLvl strings further down; 30 divided by totalEpisodeLevel's 10
	/// gives 3.
	/// </summary>
	public static int totalLevel = 30;
	public static int totalEpisodeLevel = 10;
	/// <summary>
	/// Only an initial value: nothing in this class raises it or stores it.
	/// </summary>
	public static int NumberOfLeveUnlock = 1;
    
    //Player Info
    public static string XP = "PlayerXP";
    public static string MaxXP = "MaxXp";
   
    /// <summary>
    /// xp, CurrentXP, PayerCurrentXP and MaxXp are separate in-memory floats, and this class never
    /// reads or writes them through the XP or MaxXP keys. The key MaxXP and the float MaxXp differ
    /// only in letter case, so they are distinct members.
    /// </summary>
    public static float xp;
    public static float Currenthealth;
    public static float maxHealth;
    public static int   EnemyTaskLevelBase;


    //PlayerPrefs Key Names PlayerInfo
    public static string PlayerLevel = "PlayerLevel";
    public static string Friend1 = "friend1";
    public static string Friend2 = "friend2";
    public static string Wife = "Wife";
    public static string PuppyCount = "Puppies";
    public static string PuppyAdult = "Adult";

    /// <summary>
    /// Writes false as 0 and true as 1. Every setter below follows the same pattern, each under its
    /// own key.
    /// </summary>
    public static void SetPuppiesAdult(bool state)
    {
        PlayerPrefs.SetInt(PuppyAdult, state == false ? 0 : 1);
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key that was never set, so this reads false on first run.
    /// Any stored value other than 1, such as 2 written elsewhere, also reads false.
    /// </summary>
    public static bool GetPuppiesAdult()
    {
        if (PlayerPrefs.GetInt(PuppyAdult) == 1)
            return true;
        else
            return false;
    }

    public static void SetFriend1Status(bool state)
    {
        PlayerPrefs.SetInt(Friend1, state == false ? 0 : 1);
    }

    /// <summary>
    /// The lowercase f differs from SetFriend1Status, but both methods use the same Friend1 key.
    /// </summary>
    public static bool Getfriend1Status()
    {
        if (PlayerPrefs.GetInt(Friend1) == 1)
            return true;
        else
            return false;
    }

    public static void SetFriend2Status(bool state)
    {
        PlayerPrefs.SetInt(Friend2, state == false ? 0 : 1);
    }

    public static bool Getfriend2Status()
    {
        if (PlayerPrefs.GetInt(Friend2) == 1)
            return true;
        else
            return false;
    }


    public static void SetWifeStatus(bool state)
    {
        PlayerPrefs.SetInt(Wife, state == false ? 0 : 1);
    }

    /// <summary>
    /// Reads false until SetWifeStatus(true) has stored 1 under the Wife key.
    /// </summary>
    public static bool GetWifeStatus()
    {
        if (PlayerPrefs.GetInt(Wife) == 1)
            return true;
        else
            return false;
    }

    //PlayerPrefs Key Names Game Settings/Info
    public static string MenuMusic = "MenuMusic";
    /// <summary>
    /// GamePlayMusic, PlayerCoins, PlayerEnergy and the two energy-time keys have no accessor
    /// methods in this class, unlike MenuMusic, Sound and RateUs.
    /// </summary>
    public static string GamePlayMusic = "GamePlayMusic";
    public static string Sound = "Sound";
    public static string RateUs = "RateUs";
    public static string PlayerCoins = "Coins";
    public static string PlayerEnergy = "PlayerEnergy";
    /// <summary>
    /// The field name and the stored key text differ, and PlayerPrefs only ever sees the string
    /// value.
    /// </summary>
    public static string EnergyTime = "sysString";
    public static string EnergyTimeInSeconds = "TimerInSeconds";
    

    /// <summary>
    /// Only the MenuMusic key is written; no setter here touches GamePlayMusic.
    /// </summary>
    public static void SetMusicStatus(bool state)
    {
        PlayerPrefs.SetInt(MenuMusic, state == false ? 0 : 1);
    }

    public static bool GetMusicStatus()
    {
        if (PlayerPrefs.GetInt(MenuMusic) == 1)
            return true;
        else
            return false;
    }

    public static void SetSoundStatus(bool state)
    {
        PlayerPrefs.SetInt(Sound, state == false ? 0 : 1);
    }

    public static bool GetSoundStatus()
    {
        if (PlayerPrefs.GetInt(Sound) == 1)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Same 0/1 pattern under the RateUs key; an unset key reads as false, so the stored value
    /// starts out false.
    /// </summary>
    public static void SetRateUsStatus(bool state)
    {
        PlayerPrefs.SetInt(RateUs, state == false ? 0 : 1);
    }

    public static bool GetRateUsStatus()
    {
        if (PlayerPrefs.GetInt(RateUs) == 1)
            return true;
        else
            return false;
    }

    //Scene Graph
    public static string HomeScreen = "MainMenu";
    public static string GameplayScreen = "GamePlay";
    public static string LoadingScreen = "Loading";
    /// <summary>
    /// Has no initial value, so it stays null until something assigns it, unlike the three scene
    /// name strings above it.
    /// </summary>
    public static string CurrentScene;
   
    public static float CurrentXP;
    public static float MaxXp;
    public static int Playerlevel;
    
    
    public static int LevelBaseCoins;

    public static int Energy;

    /// <summary>
    /// Per-animal counters that all start at 0; this class never assigns them or links them to the
    /// kill counts written in the objective text.
    /// </summary>
    public static int HenTaskToKill;
    public static int RabitTaskToKill;
    public static int SheepTaskToKill;
    public static int StagTaskToKill;
    public static int ZebraTaskToKill;
    public static int CowTaskToKill;
    public static int crocodileTaskToKill;
    public static int WolfTaskToKill;
    public static int BearTaskToKill;
    public static int ElephantTaskToKill;
    public static int RhinoTaskToKill;
    public static int FoxTaskToKill;
    public static int PantherTaskToKill;
    public static int LionTaskToKill;
    /// <summary>
    /// The int puppyCount and the key string PuppyCount differ only in case.
    /// </summary>
    public static int puppyCount;

    public static float PayerCurrentXP;
    /// <summary>
    /// These flags start false and keep any value they are given across scene loads, because they
    /// are static.
    /// </summary>
    public static bool Isnext;
    public static bool IsAdDisplayed;
    public static bool IsNeXtLevelUnlock;
    public static bool IsFirstTimeEnergyDeduct;
    public static bool IsWaterDrank;
    public static bool IsDialogShow;

    //Tips
    public static string Tip1 = "Tip: Hunt if needed to get food. Find water and fullfil your thirst.";
    public static string Tip2 = "Tip: Keep collecting your food and drink water when required.";
    public static string Tip3 = "Tip: Maintain your energy & thirst as this is the key to survive.";

    /// <summary>
    /// Some objective strings share the same text: 2, 5 and 9 are identical, as are 7 and 10, while
    /// 4 and 8 differ only in trailing dots.
    /// </summary>
    public static string ObjectiveLvl1 = "Rescue the boy in cars Accident";
    public static string ObjectiveLvl2 = "Aliens Robot Attack on City.GO and defend the public from them";
    public static string ObjectiveLvl3 = "Resuue the Man Stuck In Gas Station Fire";
    public static string ObjectiveLvl4 = "Rescue The boy Stuck In roof Fire..";

    public static string ObjectiveLvl5 = "Aliens Robot Attack on City.GO and defend the public from them";
    public static string ObjectiveLvl6 = "Ambulance has broken down.Take the ambulance patient to the nearesthospital and save him";
    public static string ObjectiveLvl7 = "Defend the Policemen Receiving Heavey Attack From Aliens Robots";
    public static string ObjectiveLvl8 = "Rescue The boy Stuck In roof Fire.";
    public static string ObjectiveLvl9 = "Aliens Robot Attack on City.GO and defend the public from them";
    public static string ObjectiveLvl10 = "Defend the Policemen Receiving Heavey Attack From Aliens Robots";

    /// <summary>
    /// From level 11 on, the kill counts appear only inside the text, so changing a target means
    /// editing both this string and whatever sets the matching counter.
    /// </summary>
    public static string ObjectiveLvl11 = "Find your COMPANION TIGER and start your jungle hunt.Fight & kill 2 Rhino, 1 Rabbit and 1 Stag for survival";
    public static string ObjectiveLvl12 = "Fight & kill 2 Crocodile, 1 Hen and 1 Sheep for survival or be killed!";
    public static string ObjectiveLvl13 = "Fight & kill 2 Bear, 1 Zebra and 1 Stag for survival or be killed!";
    public static string ObjectiveLvl14 = "Fight & kill 2 Bull, 1 Fox and 1 Sheep for survival or be killed!";
    public static string ObjectiveLvl15 = "It’s getting difficult to survive inside the jungle now! Find another COMPANION TIGER and Kill 2 Wolf, 2 Crocodile and 1 Stag!";
    public static string ObjectiveLvl16 = "Fight & kill 2 Bear, 2 Bull and 1 Zebra for survival or be killed!";
    public static string ObjectiveLvl17 = "Fight & kill 2 Rhino, 2 Fox and 1 Hen for survival or be killed!";
    public static string ObjectiveLvl18 = "Fight & kill 1 Panther, 2 Wolf and 1 Rabbit for survival or be killed!";
    public static string ObjectiveLvl19 = "Time to fight for your survival in the jungle. Kill 1 Panther, 2 Crocodile and 1 Sheep!";
    public static string ObjectiveLvl20 = "Time to fight for your survival in the jungle. Kill 2 Bear, 2 Bull and 2 Fox!";
    public static string ObjectiveLvl21 = "You need to raise your family now! The time has come to meet your female partner. Find your female Partner and Kill 1 Elephant!";
    public static string ObjectiveLvl22 = "Start your hunt and let’s fight. Kill 1 Elephant and 2 Rhino or be killed!";
    public static string ObjectiveLvl23 = "Raising your little Cubs isn’t a easy task! Protect them against other wild animals.Fight and Kill 2 Panther and 2 Rhino!";
    public static string ObjectiveLvl24 = "Time to show your love for family! Protecting your little Cubs is your first priority now! Fight and Kill 2 Panther and 1 Elephant!";
    public static string ObjectiveLvl25 = "Raising your little Cubs isn’t a easy task! Protect them against other wild animals. Fight and Kill 2 Elephant, 2 Wolf and 2 Crocodile!";
    public static string ObjectiveLvl26 = "Now you have raised your family well to fight against other wild animals. Fight and Kill 1 Lion";
    public static string ObjectiveLvl27 = "Now attack and kill with more power!  Fight and Kill 1 Lion and 1 Elephant";
    public static string ObjectiveLvl28 = "With your family and frineds now it’s easy to hunt, fight and survive in the jungle. Fight and Kill 1 Elelephant , 2 Panther and 2 Lion ";
    public static string ObjectiveLvl29 = "Now attack and kill with more power! Your little ones are grown up now. Fight and Kill 3 Lion and 2 Rhino";
    public static string ObjectiveLvl30 = "Now attack and kill with more power! Fight and Kill 2 Elelephant , 4 Lion and 3 Panther";

    /// <summary>
    /// Repeat variants exist only for levels 11, 15, 21, 23, 24 and 25; the other levels have just
    /// one string each.
    /// </summary>
    public static string ObjectiveLvl11Repeat = "You already have your companion Tiger with you so begin hunting and Fight & kill 2 Rhino 1 Rabbit and 1 Stag for survival ";
    public static string ObjectiveLvl15Repeat = "You already have your companion Tiger with you so begin hunting and Fight & kill 2 Wolf, 2 Crocodile for survival ";
    public static string ObjectiveLvl21Repeat = "You already have your female partner with you so Let's complete your further tasks and Fight & kill 1 Panther and 2 Bear";
    public static string ObjectiveLvl23Repeat = "Now you have raised your family well to fight against other wild animals and Fight & kill 2 Panther and 2 Rhino";
    public static string ObjectiveLvl24Repeat = "Now you have raised your family well to fight against other wild animals and Fight & kill 2 Panther and 1 Elephant";
    public static string ObjectiveLvl25Repeat = "Now you have raised your family well to fight against other wild animals and Fight & kill 2 Elephant, 2 Wolf and 2 Crocodile";

    /// <summary>
    /// Text shown after the companion is found, alongside a separate message for meeting the female
    /// partner.
    /// </summary>
    public static string ObjectiveMeetFrined = "You have successfully found your companion. Now let's begin your hunting ";
    public static string ObjectiveMeetWife = "You have successfully found your female partner. Now let's begin your hunting ";

    //InApp Purchase Constants
    public static string Package_Name = "com.survival.games.superhero.rescue.flyingspider";
    public static string InApp_Package01 = "coins2000";
    public static string InApp_Package02 = "coins4000";
    public static string InApp_Package03 = "coins6000";
    public static string InApp_Package04 = "coins10000";
    public static string InApp_Package05 = "coins20000";
    public static string InApp_Package06 = "coins50000";
    public static string InApp_Package07 = "unlocklevels";
    public static string InApp_Package08 = "unlockepisode1";
    public static string InApp_Package09 = "unlockepisode2";
    public static string InApp_Package10 = "unlockepisode3";
    public static string InApp_Package11 = "removeads";

    /// <summary>
    /// Plain ints with no unit or bound enforced here; because they are not const, any script can
    /// change them at run time.
    /// </summary>
    public static int MaxEnergy = 7;
    public static int NextLevelUnlockValue = 1500;
    public static int EnergyRefillValue = 1000;
    public static int DogAttack = 20;
    /// <summary>
    /// Starts at 0 and is not derived from the per-animal counters above.
    /// </summary>
    public static int TotalEnemyToKIll;
    public static bool isPlayerAttack;
    public static bool IsPlayerCanMove;
}
