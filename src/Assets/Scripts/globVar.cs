using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine.SceneManagement;








/// <summary>
/// Persistent game-state holder: it keeps the saved counters and the display tables, writes them to
/// one binary file and reads them back on every scene load.
/// </summary>
public class globVar : MonoBehaviour
{
    /// <summary>
    /// Set in Start, not Awake, so another script's Awake cannot rely on it being filled yet.
    /// </summary>
    public static globVar Instance = null;

    ///SAVED VARIABLES///
    ///////////////////

    public double credits;
    /// <summary>
    /// Saved and cleared by resetter just like credits, so a reset loses this total as well.
    /// </summary>
    public double TotalCredits;

    public int t_attack;
    public int numBombs;

    public string descriptionText;
    public int itemIndex; // used for both items and attachments
    public int rchIndex;
    public int rchViewingIndex;

    public int planetViewingIndex; 


    public int attIdx; // bad coding in old, was supposed to be its own array but oh well... 
                       // used for attachments descriptions

    public float multiplier = 1.04f;
    public float damageInv = 10f;
    /// <summary>
    /// Must equal the row count of itemDisplay and unlockedItems, which is 21. Save and Load loop a
    /// fixed 21, so changing this value alone does not resize anything.
    /// </summary>
    public int totalItems = 21;
    public int totalLocks = 18;
    public float velAng = 40f;
    public int planetIndex = 1;

    public double autoIncrRate;
    public int clickIncrRate = 1;

    public UnityEngine.Sprite[] icons;
    public UnityEngine.Sprite[] itemLockedIcons;
    public UnityEngine.Sprite[] attIcons;
    public UnityEngine.Sprite[] planetSprites;


    public int currentPanelIndex; //the page on the ship page, planets page, shipments page, etc
                                  //0 indicates items, 1 indicates attachments, 2 indicates planets, 3 indicates shipments
    public int bShipmentIdx; // determines the amount shipped, with index value of 0 being 1, and each index after raises it by a tenfold amount
    
    /// <summary>
    /// Load replaces these three arrays with the deserialized ones, so after a load their lengths
    /// come from the save file, not from these initializers.
    /// </summary>
    public bool[] unlockedAtt = new bool[5];
    public bool[] unlockedItems = new bool[21];
    public bool[] sUnlockedAtt = new bool[10];

    public double funds; // the amount of money you have
    public int bMaxIdx; // the maximum amount of shipments that can currently be completed
    public int bIdx; //this determines which currently selected shipment is displayed, with this one being the most recent
    public int lastBIdx; // used to determine when a new shipment is displayed
    public int bIdxQc; // this determines the index of the exotic crystals needed, with index and value of 1 requiring 1 exotic crystal
    public int bIdxQ; // this determines the index of the item needed, with an index of 0 requiring 1 instance of the item, and subsequent indexes denoting 10^(index) amount of the item
    public double bReward; // the amount of funds completing this shipment will produce
    public int bNumOfItemsCurrent; //the amount of a certain item one has. If this is higher or equal to bIdxQ, the item will be subtracted from the current amount.  if not, the shipment is not completeable.
    public int cReward; // the amount of funds the player gets for completing a contract
    public int ccAp; // the current amount of exotic crystals the player has
    public int cgAp; // the cardinality of the required amount of exotic crystals
    public bool bShipmentChecked; // if the current shipment has been completed
    public bool rShipmentChecked;
    public bool cShipmentChecked; // if the current contract has been completed
    public double currRsePts; 
    public double nextRsePts;
    public int rReward;
    public int currRseLevel; 

    // END of SAVED VARIABLES
    /////////////////////////

    public string[,] itemDisplay = new string[21,5]; // stores the item names, costs, amounts generated, descriptions, and income per second of the item
                                // column 1 =  name
                                // column 2 = cost
                                // column 3 = amount generated
                                // column 4 = description
                                // column 5 = income per second

    public string[,] rchDisplay = new string[10, 3];
    /// <summary>
    /// Row 10 is a placeholder that Save and Load never touch; only rows 0 to 9 take part in
    /// saving.
    /// </summary>
    public string[,] attDisplay = new string[11,6]; // stores the names of the attachments, descriptions of the attachments, and the costs of the attachments
                                    // column 1 = name
                                    // column 2 = description
                                    // column 3 = cost
    public string[,] planetDisplay = new string[10, 6]; // stores the names of the planets, descriptions, cost

    public Sprite[] highlightIcons = new Sprite[2];

    
    public GameObject[] panels = new GameObject[4];
    

    /// <summary>
    /// Six entries that mirror the saved column of the first six research rows, refreshed every
    /// Update.
    /// </summary>
    public string[] debugRchDisp = new string[6];

    /// <summary>
    /// Fills every table with its defaults, then Load overwrites the saved columns. This data must
    /// stay identical to what resetter writes, or a reset gives a different game than a fresh
    /// start.
    /// </summary>
    void Start()
    {
        // First save after 10 seconds, then every 5 seconds. On a duplicate that is destroyed
        // below, Unity cancels these invokes along with the object.
        InvokeRepeating("Save", 10, 5);

        // Only the first instance survives scene changes; later copies from reloaded scenes remove
        // themselves.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            // Destroy takes effect at the end of the frame, so the rest of Start still runs on
            // this copy.
            Destroy(this.gameObject);

        }


        // Only columns 1 (cost) and 2 (amount) of each item row are saved; name, description and
        // income per second always come from here.
        itemDisplay[0, 0] = "Mechanical Drill";
        itemDisplay[0, 1] = "100";
        itemDisplay[0, 2] = "0";
        itemDisplay[0, 3] = "A rusty and thoroughly boring drill.";
        itemDisplay[0, 4] = "1";


        itemDisplay[1, 0] = "Zirconium Drill Bit";
        itemDisplay[1, 1] = "480";
        itemDisplay[1, 2] = "0";
        itemDisplay[1, 3] = "Synthesized diamond that's both sparkly and tough.";
        itemDisplay[1, 4] = "4";


        itemDisplay[2, 0] = "Steam Engine Vents";
        itemDisplay[2, 1] = "2000";
        itemDisplay[2, 2] = "0";
        itemDisplay[2, 3] = "It hums cheerfully along.";
        itemDisplay[2, 4] = "15";

        itemDisplay[3, 0] = "Solid State Beam";
        itemDisplay[3, 1] = "8000";
        itemDisplay[3, 2] = "0";
        itemDisplay[3, 3] = "The solid ruby crystal in this thing costs more than your house.";
        itemDisplay[3, 4] = "50";

        itemDisplay[4, 0] = "Adaptive Optics";
        itemDisplay[4, 1] = "30000";
        itemDisplay[4, 2] = "0";
        itemDisplay[4, 3] = "The lenses shift on rails of micrometer precision.";
        itemDisplay[4, 4] = "200";

        itemDisplay[5, 0] = "Positronium Core";
        itemDisplay[5, 1] = "100000";
        itemDisplay[5, 2] = "0";
        itemDisplay[5, 3] = "An electron and positron circle each other in a curious dance.";
        itemDisplay[5, 4] = "650";

        itemDisplay[6, 0] = "Electric Arc Engine";
        itemDisplay[6, 1] = "365409";
        itemDisplay[6, 2] = "0";
        itemDisplay[6, 3] = "Tesla coils are great for entertainment. And generating power.";
        itemDisplay[6, 4] = "1337";

        itemDisplay[7, 0] = "Ionic Geartrain";
        itemDisplay[7, 1] = "999999";
        itemDisplay[7, 2] = "0";
        itemDisplay[7, 3] = "Electrically charged gears in sequence.";
        itemDisplay[7, 4] = "5500";

        itemDisplay[8, 0] = "Magnetic Attenuation";
        itemDisplay[8, 1] = "4800000";
        itemDisplay[8, 2] = "0";
        itemDisplay[8, 3] = "The magnetic flux density of this coil is extraordinary.";
        itemDisplay[8, 4] = "17317";

        itemDisplay[9, 0] = "Alpha Accretion";
        itemDisplay[9, 1] = "18500000";
        itemDisplay[9, 2] = "0";
        itemDisplay[9, 3] = "Alpha particles are attracted to this like radioactive bees to honey.";
        itemDisplay[9, 4] = "55000";

        itemDisplay[10, 0] = "Cold Fission";
        itemDisplay[10, 1] = "90000000";
        itemDisplay[10, 2] = "0";
        itemDisplay[10, 3] = "The heart of a star rendered cold, or actually room-temperature.";
        itemDisplay[10, 4] = "250000";

        itemDisplay[11, 0] = "Binding Energy Augmenter";
        itemDisplay[11, 1] = "265000000";
        itemDisplay[11, 2] = "0";
        itemDisplay[11, 3] = "The gravitational binding energy of the mined material is increased tenfold.";
        itemDisplay[11, 4] = "638000";

        itemDisplay[12, 0] = "Intertial Confinement Caging";
        itemDisplay[12, 1] = "750000000";
        itemDisplay[12, 2] = "0";
        itemDisplay[12, 3] = "This device holds even light static, trapped inside a cage of holographic energy.";
        itemDisplay[12, 4] = "2500000";

        itemDisplay[13, 0] = "Nova-In-A-Jar";
        itemDisplay[13, 1] = "2000000000";
        itemDisplay[13, 2] = "0";
        itemDisplay[13, 3] = "A supernova in a glass mason jar.";
        itemDisplay[13, 4] = "8000000";

        itemDisplay[14, 0] = "Cold Zero-Point Fusion";
        itemDisplay[14, 1] = "7500000000";
        itemDisplay[14, 2] = "0";
        itemDisplay[14, 3] = "An impossible dream for the 21st century, but a commonplace occurence for the 23rd.";
        itemDisplay[14, 4] = "33000000";

        itemDisplay[15, 0] = "Fermion Capture";
        itemDisplay[15, 1] = "30000000000";
        itemDisplay[15, 2] = "0";
        itemDisplay[15, 3] = "A sort of particle-net.";
        itemDisplay[15, 4] = "100000000";

        itemDisplay[16, 0] = "Flux Density Collector";
        itemDisplay[16, 1] = "99999999999";
        itemDisplay[16, 2] = "0";
        itemDisplay[16, 3] = "It captures electromagnetic radiation like dewdrops on morning grass.";
        itemDisplay[16, 4] = "333333333";

        itemDisplay[17, 0] = "Reversed Helicity";
        itemDisplay[17, 1] = "375000000000";
        itemDisplay[17, 2] = "0";
        itemDisplay[17, 3] = "The spin of these neutrinos has been reversed halfway into the fourth dimension.";
        itemDisplay[17, 4] = "895000000";

        itemDisplay[18, 0] = "Light Condenser Coating";
        itemDisplay[18, 1] = "1000000000000";
        itemDisplay[18, 2] = "0";
        itemDisplay[18, 3] = "A coil of solidified aether, condensing ethereal light into a luminescent fluid.";
        itemDisplay[18, 4] = "2500000000";

        itemDisplay[19, 0] = "Relativistically Boosted Bits";
        itemDisplay[19, 1] = "3000000000000";
        itemDisplay[19, 2] = "0";
        itemDisplay[19, 3] = "Burning at 0.9999C, these bits have relativity to increase their efficiency..";
        itemDisplay[19, 4] = "9600000000";

        itemDisplay[20, 0] = "Ballistic Gamma Catalyst";
        itemDisplay[20, 1] = "8000000000000";
        itemDisplay[20, 2] = "0";
        itemDisplay[20, 3] = "Increases the rate of EM half-reactions, taking photons and decelerating them to a snail's pace.";
        itemDisplay[20, 4] = "36000000000";

        // Only rows 0 to 5 get a name and a cost; rows 6 to 9 hold only the column-2 flag.
        rchDisplay[0, 0] = "Laser Generator";
        rchDisplay[0, 1] = "10000";

        rchDisplay[1, 0] = "Plasma Generator";
        rchDisplay[1, 1] = "312000";

        rchDisplay[2, 0] = "Fission Core";
        rchDisplay[2, 1] = "4230000";

        rchDisplay[3, 0] = "Fusion Core";
        rchDisplay[3, 1] = "80000000";

        rchDisplay[4, 0] = "Neutrino Drivers";
        rchDisplay[4, 1] = "8000000000";

        rchDisplay[5, 0] = "Photonic Cells";
        rchDisplay[5, 1] = "214800000000";

        // The flag is kept as the text "false" rather than a bool. Only rows 0 to 5 are saved and
        // restored.
        rchDisplay[0, 2] = "false";
        rchDisplay[1, 2] = "false";
        rchDisplay[2, 2] = "false";
        rchDisplay[3, 2] = "false";
        rchDisplay[4, 2] = "false";
        rchDisplay[5, 2] = "false";
        rchDisplay[6, 2] = "false";
        rchDisplay[7, 2] = "false";
        rchDisplay[8, 2] = "false";
        rchDisplay[9, 2] = "false";
        

        // Columns 1 and 2 of each planet are saved; columns 0 and 3 to 5 are rebuilt from here on
        // every start.
        planetDisplay[0, 0] = "Lacuna-86";
        planetDisplay[0, 1] = "Home Base";
        planetDisplay[0, 2] = "1000";
        planetDisplay[0, 3] = "1000";
        planetDisplay[0, 4] = "1";
        planetDisplay[0, 5] = "The outermost planet. Really, it's more of an asteroid. But it's still where the rebellion calls home, and it is from here that the archimperator commands his deadly fleet."; //  description

        planetDisplay[1, 0] = "Regis";
        planetDisplay[1, 1] = "Hostile";
        planetDisplay[1, 2] = "1000";
        planetDisplay[1, 3] = "1000";
        planetDisplay[1, 4] = "2";
        planetDisplay[1, 5] = "A desolate and rocky planet with a few precious minerals."; //  description

        planetDisplay[2, 0] = "Nocta";
        planetDisplay[2, 1] = "Hostile";
        planetDisplay[2, 2] = "5000";
        planetDisplay[2, 3] = "5000";
        planetDisplay[2, 4] = "5";
        planetDisplay[2, 5] = "It has been long since this planet has seen water. There is pure iridium near its core."; //  description

        planetDisplay[3, 0] = "Lachesia";
        planetDisplay[3, 1] = "Hostile";
        planetDisplay[3, 2] = "40000";
        planetDisplay[3, 3] = "40000";
        planetDisplay[3, 4] = "10";
        planetDisplay[3, 5] = "The night has been liberated on this subplanet. Darkness reigns, and it is only once in every few millenia that light reaches its surface."; //  description

        planetDisplay[4, 0] = "Hyperion";
        planetDisplay[4, 1] = "Hostile";
        planetDisplay[4, 2] = "250000";
        planetDisplay[4, 3] = "250000";
        planetDisplay[4, 4] = "20";
        planetDisplay[4, 5] = "This demiplanet has an extreme magnetic field, most electronics must be shielded before entering its gravity well."; //  description

        planetDisplay[5, 0] = "Rubicon";
        planetDisplay[5, 1] = "Hostile";
        planetDisplay[5, 2] = "1500000";
        planetDisplay[5, 3] = "1500000";
        planetDisplay[5, 4] = "40";
        planetDisplay[5, 5] = "The gates of the empire stand here, surrounded by the praetorian guard."; //  description

        planetDisplay[6, 0] = "Triton";
        planetDisplay[6, 1] = "Hostile";
        planetDisplay[6, 2] = "9999999";
        planetDisplay[6, 3] = "9999999";
        planetDisplay[6, 4] = "100";
        planetDisplay[6, 5] = "The most platinum-rich planet in the sol-4-system."; //  description

        planetDisplay[7, 0] = "Prometheus";
        planetDisplay[7, 1] = "Hostile";
        planetDisplay[7, 2] = "66666666";
        planetDisplay[7, 3] = "66666666";
        planetDisplay[7, 4] = "666";
        planetDisplay[7, 5] = "An eternal fire whips across this planet, and has been burning since the formation of this planet from stardust."; //  description

        planetDisplay[8, 0] = "Epsilion";
        planetDisplay[8, 1] = "Hostile";
        planetDisplay[8, 2] = "300000000";
        planetDisplay[8, 3] = "300000000";
        planetDisplay[8, 4] = "5000";
        planetDisplay[8, 5] = "A neighbour to the galactic citadel, this fortress stands strong before all invaders, equipped with advanced AEGIS-15 shields."; //  description

        planetDisplay[9, 0] = "Nadir";
        planetDisplay[9, 1] = "Hostile";
        planetDisplay[9, 2] = "1000000000";
        planetDisplay[9, 3] = "1000000000";
        planetDisplay[9, 4] = "13500";
        planetDisplay[9, 5] = "The galactic citadel. Defended by the greatest armada in the known universe, commanded by the shadowy Archadmiral known only as Nyx."; //  description


        // Columns 2 (cost) and 3 (the "0"/"1" lock text) are saved; the other columns always come
        // from here.
        attDisplay[0, 0] = "Imp"; //attachment name
        attDisplay[0, 1] = "The infantry cruiser of the insurrection."; //attachment description
        attDisplay[0, 2] = "1000"; //attachment cost
        attDisplay[0, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[0, 4] = "1"; // the district damage protection of the attachment
        attDisplay[0, 5] = "0"; // the total amount of protection from bombings

        attDisplay[1, 0] = "Daemon"; //attachment name
        attDisplay[1, 1] = "An improved model with auxillary lasers."; //attachment description
        attDisplay[1, 2] = "2000"; //attachment cost
        attDisplay[1, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[1, 4] = "3"; // the district damage protection of the attachment
        attDisplay[1, 5] = "0"; // the total amount of protection from bombings

        attDisplay[2, 0] = "Spectre"; //attachment name
        attDisplay[2, 1] = "The latest fighter with ramjet engines and firebombs."; //attachment description
        attDisplay[2, 2] = "5000"; //attachment cost
        attDisplay[2, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[2, 4] = "10"; // the district damage protection of the attachment
        attDisplay[2, 5] = "0"; // the total amount of protection from bombings

        attDisplay[3, 0] = "Phantom"; //attachment name
        attDisplay[3, 1] = "Rocking the newest railguns, the phantom leaves no trace, except for slowly dissipating plasma. "; //attachment description
        attDisplay[3, 2] = "8000"; //attachment cost
        attDisplay[3, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[3, 4] = "25"; // the district damage protection of the attachment
        attDisplay[3, 5] = "0"; // the total amount of protection from bombings

        attDisplay[4, 0] = "Halcyon"; //attachment name
        attDisplay[4, 1] = "Its complex sensors tell all. None escape its infinite sight."; //attachment description
        attDisplay[4, 2] = "25000"; //attachment cost
        attDisplay[4, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[4, 4] = "100"; // the district damage protection of the attachment
        attDisplay[4, 5] = "0"; // the total amount of protection from bombings

        attDisplay[5, 0] = "Manta"; //attachment name
        attDisplay[5, 1] = "The OMEGA class engines let this battleship cut through space at twice the speed of light."; //attachment description
        attDisplay[5, 2] = "40000"; //attachment cost
        attDisplay[5, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[5, 4] = "338"; // the district damage protection of the attachment
        attDisplay[5, 5] = "0"; // the total amount of protection from bombings

        attDisplay[6, 0] = "Lacrimoso"; //attachment name
        attDisplay[6, 1] = "Despite the name, there won't be any tears. You won't have enough time."; //attachment description
        attDisplay[6, 2] = "90000"; //attachment cost
        attDisplay[6, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[6, 4] = "890"; // the district damage protection of the attachment
        attDisplay[6, 5] = "0"; // the total amount of protection from bombings

        attDisplay[7, 0] = "Lamenta"; //attachment name
        attDisplay[7, 1] = "They call this a devourer. Of what, exactly, remains to be seen, as no one except the crew has escaped this dreadnaught."; //attachment description
        attDisplay[7, 2] = "200000"; //attachment cost
        attDisplay[7, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[7, 4] = "1500"; // the district damage protection of the attachment
        attDisplay[7, 5] = "0"; // the total amount of protection from bombings

        attDisplay[8, 0] = "Apollyon"; //attachment name
        attDisplay[8, 1] = "Hellfire and death rain from orbit. The ultimate engine of entropy."; //attachment description
        attDisplay[8, 2] = "1000000"; //attachment cost
        attDisplay[8, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[8, 4] = "10000"; // the district damage protection of the attachment
        attDisplay[8, 5] = "0"; // the total amount of protection from bombings

        attDisplay[9, 0] = "Atropos"; //attachment name
        attDisplay[9, 1] = "The most advanced warship to date. A thousand suns fuel its lasers, which are powerful enough to turn a moon to bone-white ash. There is no escape."; //attachment description
        attDisplay[9, 2] = "6666666"; //attachment cost
        attDisplay[9, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[9, 4] = "66666"; // the district damage protection of the attachment
        attDisplay[9, 5] = "0"; // the total amount of protection from bombings

        // Placeholder row, outside the 0 to 9 range that Save and Load copy, so it never changes
        // after this.
        attDisplay[10, 0] = "LOCKED"; //attachment name
        attDisplay[10, 1] = "UNKNOWN"; //attachment description
        attDisplay[10, 2] = "100000000000000"; //attachment cost
        attDisplay[10, 3] = "???"; //1 - unlocked    0 - locked
        attDisplay[10, 4] = "???"; // the district damage protection of the attachment
        attDisplay[10, 5] = "???"; // the total amount of protection from bombings

        // Loaded values replace these defaults whenever a save file exists.
        unlockedAtt[0] = true;
        unlockedAtt[1] = false;
        unlockedAtt[2] = false;
        unlockedAtt[3] = false;
        unlockedAtt[4] = false;


        // Two entries start true here, and resetter restores the same pair.
        sUnlockedAtt[0] = true;
        sUnlockedAtt[1] = true;
        sUnlockedAtt[2] = false;
        sUnlockedAtt[3] = false;
        sUnlockedAtt[4] = false;
        sUnlockedAtt[5] = false;
        sUnlockedAtt[6] = false;
        sUnlockedAtt[7] = false;
        sUnlockedAtt[8] = false;
        sUnlockedAtt[9] = false;

        // the first three items start unlocked
        unlockedItems[0] = true;
        unlockedItems[1] = true;
        unlockedItems[2] = true;
    }

    /// <summary>
    /// The duplicate copy also subscribes here, and OnDisable removes that subscription when it is
    /// destroyed.
    /// </summary>
    void OnEnable()
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

  

    /// <summary>
    /// Unity raises sceneLoaded after OnEnable but before Start. Running Load immediately would let
    /// Start's default tables overwrite the loaded values, so Load is delayed past Start. It also
    /// runs again on every later scene load, replacing in-memory state with the file.
    /// </summary>
    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        Invoke("Load", .1f);
    }

    /// <summary>
    /// Writes every saved field into one PlayerData object and serializes it to playerInfo.dat in
    /// the persistent data folder, overwriting the previous save.
    /// </summary>
    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create truncates an existing file, so the old save is gone as soon as this line
        // runs.
        FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");
        PlayerData data = new PlayerData();

        data.credits = credits;
        data.TotalCredits = TotalCredits;

        data.t_attack = t_attack;
        data.autoIncrRate = autoIncrRate;
        data.clickIncrRate = clickIncrRate;
        data.totalLocks = totalLocks;

        data.numBombs = numBombs;

        data.rchIndex = rchIndex;


        data.planetIndex = planetIndex;

        // These copy array references; the serializer writes the current contents at Serialize
        // time.
        data.unlockedAtt = unlockedAtt;
        data.unlockedItems = unlockedItems;
        data.sUnlockedAtt = sUnlockedAtt;

        // Fixed count: PlayerData's ibw and iuw arrays must hold at least 21 entries, or indexing
        // throws before anything is written.
        for (int i = 0; i < 21; i++)
        {
            data.ibw[i] = itemDisplay[i,1];
            data.iuw[i] = itemDisplay[i,2];
        }

        // Copies rows 0 to 9 of both planets and attachments, so psw, pcw, apw and auw each need
        // at least 10 slots.
        for (int i = 0; i < 10; i++)
        {
            data.psw[i] = planetDisplay[i,1];
            data.pcw[i] = planetDisplay[i,2];
            data.apw[i] = attDisplay[i,2];
            data.auw[i] = attDisplay[i,3];
        }

        // Only the six research rows that have names are saved; rows 6 to 9 are not.
        for (int i = 0; i < 6; i++)
        {
            data.rsw[i] = rchDisplay[i,2];
        }

        data.bShipmentIdx = bShipmentIdx;
        data.funds = funds;
        data.bMaxIdx = bMaxIdx;
        data.bIdx = bIdx;
        data.lastBIdx = lastBIdx;
        data.bIdxQc = bIdxQc;
        data.bIdxQ = bIdxQ;
        data.bReward = bReward;
        data.bNumOfItemsCurrent = bNumOfItemsCurrent;
        data.cReward = cReward;
        data.ccAp = ccAp;
        data.cgAp = cgAp;
        data.bShipmentChecked = bShipmentChecked;
        data.rShipmentChecked = rShipmentChecked;
        data.cShipmentChecked = cShipmentChecked;
        data.currRsePts = currRsePts;
        data.nextRsePts = nextRsePts;
        data.rReward = rReward;
        data.currRseLevel = currRseLevel;

        bf.Serialize(file, data);
        file.Close();

        Debug.Log("DATA SAVED");

    }

    /// <summary>
    /// Reads playerInfo.dat back into the fields. With no file, every field keeps the defaults set
    /// in Start.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder limits which type names may be created from the file; see
            // PlayerDataBinder.
            bf.Binder = new PlayerDataBinder();
            FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
            // If this throws, on an unexpected type or a damaged file, no field below has been
            // assigned yet, so the in-memory state stays unchanged.
            PlayerData data = (PlayerData)bf.Deserialize(file);
            file.Close();

            credits = data.credits;
            TotalCredits = data.TotalCredits;

            t_attack = data.t_attack;
            autoIncrRate = data.autoIncrRate;
            clickIncrRate = data.clickIncrRate;
            totalLocks = data.totalLocks;

            numBombs = data.numBombs;

            rchIndex = data.rchIndex;

            planetIndex = data.planetIndex;

            // Arrays are replaced, not copied into, so a save written with other lengths changes
            // these lengths too.
            unlockedAtt = data.unlockedAtt;
            unlockedItems = data.unlockedItems;
            sUnlockedAtt = data.sUnlockedAtt;

            for (int i = 0; i < 21; i++)
            {
                // Only cost and amount come from the save; the other item columns keep the
                // defaults from Start.
                itemDisplay[i, 1] = data.ibw[i];
                itemDisplay[i, 2] = data.iuw[i];
            }

        
            // The psw length decides the count for all four arrays: psw may hold at most 10
            // entries, and pcw, apw and auw must each be at least as long as psw.
            for (int i = 0; i < data.psw.Length; i++) // a save from before holds 9 planets and ships
            {
                planetDisplay[i, 1] = data.psw[i];
                planetDisplay[i, 2] = data.pcw[i];
                attDisplay[i, 2] = data.apw[i];
                attDisplay[i, 3] = data.auw[i];
            }

            for (int i = 0; i < 6; i++)
            {
                rchDisplay[i, 2] = data.rsw[i];
            }

            bShipmentIdx = data.bShipmentIdx;
            funds = data.funds;
            bMaxIdx = data.bMaxIdx;
            bIdx = data.bIdx;
            lastBIdx = data.lastBIdx;
            bIdxQc = data.bIdxQc;
            bIdxQ = data.bIdxQ;
            bReward = data.bReward;
            bNumOfItemsCurrent = data.bNumOfItemsCurrent;
            cReward = data.cReward;
            ccAp = data.ccAp;
            cgAp = data.cgAp;
            bShipmentChecked = data.bShipmentChecked;
            rShipmentChecked = data.rShipmentChecked;
            cShipmentChecked = data.cShipmentChecked;
            currRsePts = data.currRsePts;
            nextRsePts = data.nextRsePts;
            rReward = data.rReward;
            currRseLevel = data.currRseLevel;

            Debug.Log("DATA LOADED");
        }
    }

    /// <summary>
    /// Handles the debug keys and keeps the save file current.
    /// </summary>
    private void Update()
    {
        for (int i = 0; i < 6; i++)
        {
            debugRchDisp[i] = rchDisplay[i, 2];
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            Save();
        }

        if (Input.GetKeyDown(KeyCode.L))
        {
            Load();
        }

        // Wipes all progress and saves at once, so the old state cannot be reloaded afterwards.
        if (Input.GetKeyDown(KeyCode.R))
        {
            resetter();
        }

        if (!IsInvoking("Load")) // once a scene has loaded, its Load reads the save first
        {
            // Runs on every such frame, on top of the repeating Save started in Start.
            Save();
        }
    }

    // auto save when quit
    void OnApplicationQuit()
    {
        // Last write before exit, so changes made after the most recent save are kept.
        Save();
    }

    void OnDisable()
    {
        // Without this, a destroyed copy would stay subscribed and its handler would run on later
        // scene loads.
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }


    /// <summary>
    /// Turns a value into a short text with a scale word, rounded to at most two decimals with
    /// trailing zeros dropped. For example, 1,500,000 gives "1.5 million" and 2,345,678 gives "2.35
    /// million". Separators follow the current culture.
    /// </summary>
    public string dNum(double num) // formats numbers into commmon (thousands, millions, etc) numbers
    {
        string output = string.Empty;

        if (num >= 1000000 && num < 1000000000)
        {
            // The float divisor is promoted to double; 1e6 and 1e9 are exact in float, so the
            // result is the same as with a double divisor.
            output = string.Format("{0:0.##}", num / 1000000f) + " million";
        }
        else if (num >= 1000000000 && num < 1000000000000)
        {
            output = string.Format("{0:0.##}", num / 1000000000f) + " billion";
        }
        else if (num >= 1000000000000 && num < 1000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000d) + " trillion";
        }
        else if (num >= 1000000000000000 && num < 1000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000d) + " quadrillion";
        }
        else if (num >= 1000000000000000000 && num < 1000000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000000d) + " quintillion";
        }
        else if (num >= 1000000000000000000000d && num < 1000000000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000000000d) + " sexillion";
        }
        else if (num >= 1000000000000000000000000d && num < 1000000000000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000000000000d) + " septillion";
        }
        else if (num >= 1000000000000000000000000000d && num < 1000000000000000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000000000000000d) + " octillion";
        }
        else if (num >= 1000000000000000000000000000000d && num < 1000000000000000000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000000000000000000d) + " nonillion";
        }
        else if (num >= 1000000000000000000000000000000000d && num < 1000000000000000000000000000000000000d)
        {
            output = string.Format("{0:0.##}", num / 1000000000000000000000000000000000d) + " decillion";
        }
        else
        {
            // Reached below one million, for negative values and from 1e36 up. Digits are grouped
            // and fractions are rounded away: 12,345.6 gives "12,346". The two zero placeholders
            // pad single digits, so 5 gives "05".
            return String.Format("{0:0,0}", num);
        }

        return output;
    }


    /// <summary>
    /// Restores every table and counter to its starting value, rebuilds the shipments and saves at
    /// once. The table data must stay identical to what Start writes.
    /// </summary>
    public void resetter() //resets all data back to default
    {
        Debug.Log("RESET");
        credits = 0;
        TotalCredits = 0;

        t_attack = 0;
        numBombs = 0;

        // damageInv, velAng and totalItems are not part of the save file, so they only need
        // resetting in memory.
        damageInv = 10f;

        totalItems = 21;
        totalLocks = 18;

        velAng = 40f;

        descriptionText = string.Empty;
        itemIndex = 0;
        rchIndex = 0;
        rchViewingIndex = 0;
        // Matches the field initializer, where planet 1 is the starting index rather than 0.
        planetIndex = 1;
        planetViewingIndex = 0;
        attIdx = 0;

        autoIncrRate = 0;
        clickIncrRate = 1;

        // begin reset itemDisplay

        itemDisplay[0, 0] = "Mechanical Drill";
        itemDisplay[0, 1] = "100";
        itemDisplay[0, 2] = "0";
        itemDisplay[0, 3] = "A rusty and thoroughly boring drill.";
        itemDisplay[0, 4] = "1";


        itemDisplay[1, 0] = "Zirconium Drill Bit";
        itemDisplay[1, 1] = "480";
        itemDisplay[1, 2] = "0";
        itemDisplay[1, 3] = "Synthesized diamond that's both sparkly and tough.";
        itemDisplay[1, 4] = "4";

        itemDisplay[2, 0] = "Steam Engine Vents";
        itemDisplay[2, 1] = "2000";
        itemDisplay[2, 2] = "0";
        itemDisplay[2, 3] = "It hums cheerfully along.";
        itemDisplay[2, 4] = "15";

        itemDisplay[3, 0] = "Solid State Beam";
        itemDisplay[3, 1] = "8000";
        itemDisplay[3, 2] = "0";
        itemDisplay[3, 3] = "The solid ruby crystal in this thing costs more than your house.";
        itemDisplay[3, 4] = "50";

        itemDisplay[4, 0] = "Adaptive Optics";
        itemDisplay[4, 1] = "30000";
        itemDisplay[4, 2] = "0";
        itemDisplay[4, 3] = "The lenses shift on rails of micrometer precision.";
        itemDisplay[4, 4] = "200";

        itemDisplay[5, 0] = "Positronium Core";
        itemDisplay[5, 1] = "100000";
        itemDisplay[5, 2] = "0";
        itemDisplay[5, 3] = "An electron and positron circle each other in a curious dance.";
        itemDisplay[5, 4] = "650";

        itemDisplay[6, 0] = "Electric Arc Engine";
        itemDisplay[6, 1] = "365409";
        itemDisplay[6, 2] = "0";
        itemDisplay[6, 3] = "Tesla coils are great for entertainment. And generating power.";
        itemDisplay[6, 4] = "1337";

        itemDisplay[7, 0] = "Ionic Geartrain";
        itemDisplay[7, 1] = "999999";
        itemDisplay[7, 2] = "0";
        itemDisplay[7, 3] = "Electrically charged gears in sequence.";
        itemDisplay[7, 4] = "5500";

        itemDisplay[8, 0] = "Magnetic Attenuation";
        itemDisplay[8, 1] = "4800000";
        itemDisplay[8, 2] = "0";
        itemDisplay[8, 3] = "The magnetic flux density of this coil is extraordinary.";
        itemDisplay[8, 4] = "17317";

        itemDisplay[9, 0] = "Alpha Accretion";
        itemDisplay[9, 1] = "18500000";
        itemDisplay[9, 2] = "0";
        itemDisplay[9, 3] = "Alpha particles are attracted to this like radioactive bees to honey.";
        itemDisplay[9, 4] = "55000";

        itemDisplay[10, 0] = "Cold Fission";
        itemDisplay[10, 1] = "90000000";
        itemDisplay[10, 2] = "0";
        itemDisplay[10, 3] = "The heart of a star rendered cold, or actually room-temperature.";
        itemDisplay[10, 4] = "250000";

        itemDisplay[11, 0] = "Binding Energy Augmenter";
        itemDisplay[11, 1] = "265000000";
        itemDisplay[11, 2] = "0";
        itemDisplay[11, 3] = "The gravitational binding energy of the mined material is increased tenfold.";
        itemDisplay[11, 4] = "638000";

        itemDisplay[12, 0] = "Intertial Confinement Caging";
        itemDisplay[12, 1] = "750000000";
        itemDisplay[12, 2] = "0";
        itemDisplay[12, 3] = "This device holds even light static, trapped inside a cage of holographic energy.";
        itemDisplay[12, 4] = "2500000";

        itemDisplay[13, 0] = "Nova-In-A-Jar";
        itemDisplay[13, 1] = "2000000000";
        itemDisplay[13, 2] = "0";
        itemDisplay[13, 3] = "A supernova in a glass mason jar.";
        itemDisplay[13, 4] = "8000000";

        itemDisplay[14, 0] = "Cold Zero-Point Fusion";
        itemDisplay[14, 1] = "7500000000";
        itemDisplay[14, 2] = "0";
        itemDisplay[14, 3] = "An impossible dream for the 21st century, but a commonplace occurence for the 23rd.";
        itemDisplay[14, 4] = "33000000";

        itemDisplay[15, 0] = "Fermion Capture";
        itemDisplay[15, 1] = "30000000000";
        itemDisplay[15, 2] = "0";
        itemDisplay[15, 3] = "A sort of particle-net.";
        itemDisplay[15, 4] = "100000000";

        itemDisplay[16, 0] = "Flux Density Collector";
        itemDisplay[16, 1] = "99999999999";
        itemDisplay[16, 2] = "0";
        itemDisplay[16, 3] = "It captures electromagnetic radiation like dewdrops on morning grass.";
        itemDisplay[16, 4] = "333333333";

        itemDisplay[17, 0] = "Reversed Helicity";
        itemDisplay[17, 1] = "375000000000";
        itemDisplay[17, 2] = "0";
        itemDisplay[17, 3] = "The spin of these neutrinos has been reversed halfway into the fourth dimension.";
        itemDisplay[17, 4] = "895000000";

        itemDisplay[18, 0] = "Light Condenser Coating";
        itemDisplay[18, 1] = "1000000000000";
        itemDisplay[18, 2] = "0";
        itemDisplay[18, 3] = "A coil of solidified aether, condensing ethereal light into a luminescent fluid.";
        itemDisplay[18, 4] = "2500000000";

        itemDisplay[19, 0] = "Relativistically Boosted Bits";
        itemDisplay[19, 1] = "3000000000000";
        itemDisplay[19, 2] = "0";
        itemDisplay[19, 3] = "Burning at 0.9999C, these bits have relativity to increase their efficiency..";
        itemDisplay[19, 4] = "9600000000";

        itemDisplay[20, 0] = "Ballistic Gamma Catalyst";
        itemDisplay[20, 1] = "8000000000000";
        itemDisplay[20, 2] = "0";
        itemDisplay[20, 3] = "Increases the rate of EM half-reactions, taking photons and decelerating them to a snail's pace.";
        itemDisplay[20, 4] = "36000000000";
        // end reset itemDisplay

        rchDisplay[0, 0] = "Laser Generator";
        rchDisplay[0, 1] = "10000";

        rchDisplay[1, 0] = "Plasma Generator";
        rchDisplay[1, 1] = "312000";

        rchDisplay[2, 0] = "Fission Core";
        rchDisplay[2, 1] = "4230000";

        rchDisplay[3, 0] = "Fusion Core";
        rchDisplay[3, 1] = "80000000";

        rchDisplay[4, 0] = "Neutrino Drivers";
        rchDisplay[4, 1] = "8000000000";

        rchDisplay[5, 0] = "Photonic Cells";
        rchDisplay[5, 1] = "214800000000";

        rchDisplay[0, 2] = "false";
        rchDisplay[1, 2] = "false";
        rchDisplay[2, 2] = "false";
        rchDisplay[3, 2] = "false";
        rchDisplay[4, 2] = "false";
        rchDisplay[5, 2] = "false";
        rchDisplay[6, 2] = "false";
        rchDisplay[7, 2] = "false";
        rchDisplay[8, 2] = "false";
        rchDisplay[9, 2] = "false";
        // end reset rchDisplay

        planetDisplay[0, 0] = "Lacuna-86";
        planetDisplay[0, 1] = "Home Base";
        planetDisplay[0, 2] = "1000";
        planetDisplay[0, 3] = "1000";
        planetDisplay[0, 4] = "1";
        planetDisplay[0, 5] = "The outermost planet. Really, it's more of an asteroid. But it's still where the rebellion calls home, and it is from here that the archimperator commands his deadly fleet."; //  description

        planetDisplay[1, 0] = "Regis";
        planetDisplay[1, 1] = "Hostile";
        planetDisplay[1, 2] = "1000";
        planetDisplay[1, 3] = "1000";
        planetDisplay[1, 4] = "2";
        planetDisplay[1, 5] = "A desolate and rocky planet with a few precious minerals."; //  description

        planetDisplay[2, 0] = "Nocta";
        planetDisplay[2, 1] = "Hostile";
        planetDisplay[2, 2] = "5000";
        planetDisplay[2, 3] = "5000";
        planetDisplay[2, 4] = "5";
        planetDisplay[2, 5] = "It has been long since this planet has seen water. There is pure iridium near its core."; //  description

        planetDisplay[3, 0] = "Lachesia";
        planetDisplay[3, 1] = "Hostile";
        planetDisplay[3, 2] = "40000";
        planetDisplay[3, 3] = "40000";
        planetDisplay[3, 4] = "10";
        planetDisplay[3, 5] = "The night has been liberated on this subplanet. Darkness reigns, and it is only once in every few millenia that light reaches its surface."; //  description

        planetDisplay[4, 0] = "Hyperion";
        planetDisplay[4, 1] = "Hostile";
        planetDisplay[4, 2] = "250000";
        planetDisplay[4, 3] = "250000";
        planetDisplay[4, 4] = "20";
        planetDisplay[4, 5] = "This demiplanet has an extreme magnetic field, most electronics must be shielded before entering its gravity well."; //  description

        planetDisplay[5, 0] = "Rubicon";
        planetDisplay[5, 1] = "Hostile";
        planetDisplay[5, 2] = "1500000";
        planetDisplay[5, 3] = "1500000";
        planetDisplay[5, 4] = "40";
        planetDisplay[5, 5] = "The gates of the empire stand here, surrounded by the praetorian guard."; //  description

        planetDisplay[6, 0] = "Triton";
        planetDisplay[6, 1] = "Hostile";
        planetDisplay[6, 2] = "9999999";
        planetDisplay[6, 3] = "9999999";
        planetDisplay[6, 4] = "100";
        planetDisplay[6, 5] = "The most platinum-rich planet in the sol-4-system."; //  description

        planetDisplay[7, 0] = "Prometheus";
        planetDisplay[7, 1] = "Hostile";
        planetDisplay[7, 2] = "66666666";
        planetDisplay[7, 3] = "66666666";
        planetDisplay[7, 4] = "666";
        planetDisplay[7, 5] = "An eternal fire whips across this planet, and has been burning since the formation of this planet from stardust."; //  description

        planetDisplay[8, 0] = "Epsilion";
        planetDisplay[8, 1] = "Hostile";
        planetDisplay[8, 2] = "300000000";
        planetDisplay[8, 3] = "300000000";
        planetDisplay[8, 4] = "5000";
        planetDisplay[8, 5] = "A neighbour to the galactic citadel, this fortress stands strong before all invaders, equipped with advanced AEGIS-15 shields."; //  description

        planetDisplay[9, 0] = "Nadir";
        planetDisplay[9, 1] = "Hostile";
        planetDisplay[9, 2] = "1000000000";
        planetDisplay[9, 3] = "1000000000";
        planetDisplay[9, 4] = "13500";
        planetDisplay[9, 5] = "The galactic citadel. Defended by the greatest armada in the known universe, commanded by the shadowy Archadmiral known only as Nyx."; //  description

        attDisplay[0, 0] = "Imp"; //attachment name
        attDisplay[0, 1] = "The infantry cruiser of the insurrection."; //attachment description
        attDisplay[0, 2] = "1000"; //attachment cost
        attDisplay[0, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[0, 4] = "1"; // the district damage protection of the attachment
        attDisplay[0, 5] = "0"; // the total amount of protection from bombings

        attDisplay[1, 0] = "Daemon"; //attachment name
        attDisplay[1, 1] = "An improved model with auxillary lasers."; //attachment description
        attDisplay[1, 2] = "2000"; //attachment cost
        attDisplay[1, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[1, 4] = "3"; // the district damage protection of the attachment
        attDisplay[1, 5] = "0"; // the total amount of protection from bombings

        attDisplay[2, 0] = "Spectre"; //attachment name
        attDisplay[2, 1] = "The latest fighter with ramjet engines and firebombs."; //attachment description
        attDisplay[2, 2] = "5000"; //attachment cost
        attDisplay[2, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[2, 4] = "10"; // the district damage protection of the attachment
        attDisplay[2, 5] = "0"; // the total amount of protection from bombings

        attDisplay[3, 0] = "Phantom"; //attachment name
        attDisplay[3, 1] = "Rocking the newest railguns, the phantom leaves no trace, except for slowly dissipating plasma. "; //attachment description
        attDisplay[3, 2] = "8000"; //attachment cost
        attDisplay[3, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[3, 4] = "25"; // the district damage protection of the attachment
        attDisplay[3, 5] = "0"; // the total amount of protection from bombings

        attDisplay[4, 0] = "Halcyon"; //attachment name
        attDisplay[4, 1] = "Its complex sensors tell all. None escape its infinite sight."; //attachment description
        attDisplay[4, 2] = "25000"; //attachment cost
        attDisplay[4, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[4, 4] = "100"; // the district damage protection of the attachment
        attDisplay[4, 5] = "0"; // the total amount of protection from bombings

        attDisplay[5, 0] = "Manta"; //attachment name
        attDisplay[5, 1] = "The OMEGA class engines let this battleship cut through space at twice the speed of light."; //attachment description
        attDisplay[5, 2] = "40000"; //attachment cost
        attDisplay[5, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[5, 4] = "338"; // the district damage protection of the attachment
        attDisplay[5, 5] = "0"; // the total amount of protection from bombings

        attDisplay[6, 0] = "Lacrimoso"; //attachment name
        attDisplay[6, 1] = "Despite the name, there won't be any tears. You won't have enough time."; //attachment description
        attDisplay[6, 2] = "90000"; //attachment cost
        attDisplay[6, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[6, 4] = "890"; // the district damage protection of the attachment
        attDisplay[6, 5] = "0"; // the total amount of protection from bombings

        attDisplay[7, 0] = "Lamenta"; //attachment name
        attDisplay[7, 1] = "They call this a devourer. Of what, exactly, remains to be seen, as no one except the crew has escaped this dreadnaught."; //attachment description
        attDisplay[7, 2] = "200000"; //attachment cost
        attDisplay[7, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[7, 4] = "1500"; // the district damage protection of the attachment
        attDisplay[7, 5] = "0"; // the total amount of protection from bombings

        attDisplay[8, 0] = "Apollyon"; //attachment name
        attDisplay[8, 1] = "Hellfire and death rain from orbit. The ultimate engine of entropy."; //attachment description
        attDisplay[8, 2] = "1000000"; //attachment cost
        attDisplay[8, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[8, 4] = "10000"; // the district damage protection of the attachment
        attDisplay[8, 5] = "0"; // the total amount of protection from bombings

        attDisplay[9, 0] = "Atropos"; //attachment name
        attDisplay[9, 1] = "The most advanced warship to date. A thousand suns fuel its lasers, which are powerful enough to turn a moon to bone-white ash. There is no escape."; //attachment description
        attDisplay[9, 2] = "6666666"; //attachment cost
        attDisplay[9, 3] = "0"; //1 - unlocked    0 - locked
        attDisplay[9, 4] = "66666"; // the district damage protection of the attachment
        attDisplay[9, 5] = "0"; // the total amount of protection from bombings

        attDisplay[10, 0] = "LOCKED"; //attachment name
        attDisplay[10, 1] = "UNKNOWN"; //attachment description
        attDisplay[10, 2] = "100000000000000"; //attachment cost
        attDisplay[10, 3] = "???"; //1 - unlocked    0 - locked
        attDisplay[10, 4] = "???"; // the district damage protection of the attachment
        attDisplay[10, 5] = "???"; // the total amount of protection from bombings

        unlockedAtt[0] = true;
        unlockedAtt[1] = false;
        unlockedAtt[2] = false;
        unlockedAtt[3] = false;
        unlockedAtt[4] = false;


        sUnlockedAtt[0] = true;
        sUnlockedAtt[1] = true;
        sUnlockedAtt[2] = false;
        sUnlockedAtt[3] = false;
        sUnlockedAtt[4] = false;
        sUnlockedAtt[5] = false;
        sUnlockedAtt[6] = false;
        sUnlockedAtt[7] = false;
        sUnlockedAtt[8] = false;
        sUnlockedAtt[9] = false;

        // Unlike Start, this runs on arrays that may already hold unlocks, so every entry is
        // cleared before the first three are set again.
        for (int i = 0; i < unlockedItems.Length; i++)
        {
            unlockedItems[i] = false;
        }

        // the first three items start unlocked
        unlockedItems[0] = true;
        unlockedItems[1] = true;
        unlockedItems[2] = true;

        // Requires a shipments component on this same GameObject; without one, GetComponent
        // returns null and this line throws before the save below.
        gameObject.GetComponent<shipments>().generateShipments();
        // Saves at once so the next scene load does not restore the state from before the reset.
        Save();
    }
}

// restricts the save file deserialization to the player data type
sealed class PlayerDataBinder : SerializationBinder
{
    /// <summary>
    /// Accepts only the exact full name of PlayerData and ignores the assembly name. Renaming
    /// PlayerData or moving it to a namespace changes that name, so existing save files stop
    /// loading. A new PlayerData field of any other class type must also be accepted here, or every
    /// load throws.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(PlayerData).FullName)
        {
            return typeof(PlayerData);
        }

        // Makes Deserialize fail as a whole instead of creating the unexpected type.
        throw new SerializationException("Unexpected type in save file: " + typeName);
    }
}
