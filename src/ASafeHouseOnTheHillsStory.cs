/*
 * Runs a scripted mission at a hillside mansion as a per-frame state machine, together with the
 * helpers it uses to spawn, track and delete entities. onTick reads the field state every frame
 * and runs one step. A step moves on by assigning state, often with substep, timer or a counter,
 * and steps pass spawned entities to each other through the last-spawned slots tped, tprop, tveh
 * and objblip, so each step has to read those slots right after its own spawn. Spawned peds,
 * props, vehicles and blips are collected in lists, and clear and clearall walk those lists to
 * delete them. Cutscene steps call saveOutfit before requesting a cutscene, so that setOutfit can
 * keep putting the player's clothing back while it plays. The mansion interior is set up from
 * static settings read by ActivateMansionEntitySets.
 */
using GTA;
using System;
using System.Collections.Generic;
using System.Drawing;
using GTA.Native;
using GTA.Math;
using System.Media;

namespace ASafeHouseOnTheHillsStory
{
    /// <summary>
    /// Mission script for the hillside mansion. onTick runs a state machine on the field state. 0 sets up
    /// the world, 1 waits at the start marker, 10 to 35 are the mission steps, and 1000 and 2000
    /// are cutscene test states. Spawned entities go into lists so clearall can remove them when
    /// the mission ends or the player dies.
    /// </summary>
    public class ASafeHouseOnTheHillsStory : Script
    {
        bool dharman = true;
        /// <summary>
        /// T0 to T14 hold texture indices and D0 to D14 drawable indices. saveOutfit fills them
        /// from a ped and setOutfit writes them back: slots 0 to 11 are ped components 0 to 11, and
        /// slots 12 to 14 are prop anchors 0 to 2. Before any saveOutfit call they are all zero, so
        /// setOutfit would then dress the ped in drawable 0, texture 0 in every slot.
        /// </summary>
        int T0 = 0;
        int D0;
        int D1;
        int D2;
        int D3;
        int D4;
        int D5;
        int D6;
        int D7;
        int D8;
        int D9;
        int D10;
        int D11;
        int D12;
        int D13;
        int D14;
        int T1;
        int T2;
        int T3;
        int T4;
        int T5;
        int T6;
        int T7;
        int T8;
        int T9;
        int T10;
        int T11;
        int T12;
        int T13;
        int T14;
        /// <summary>
        /// Parallel flat lists used by saveoutfitnew and setoutfitnew. Each save appends 15
        /// entries, twelve component values followed by three prop values, and a load that starts
        /// at segment s reads entries s to s+14. A save always appends after whatever is already
        /// stored: two saves made with segment 0 fill entries 0 to 29, and setoutfitnew(15) then
        /// restores the second one.
        /// </summary>
        List<int> outfitdrawable = new List<int>();
        List<int> outfittexture = new List<int>();
        bool timeranimationactive2 = false;
        int drilltimer;
        int drillingintthings;
        /// <summary>
        /// Drawn once, when the script object is constructed, from GET_RANDOM_INT_IN_RANGE with
        /// bounds 0 and 2, so it keeps the same value across missions until the script reloads.
        /// </summary>
        int _cis = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, new InputArgument[]
        {
            0,
            2
        });
        bool fucker = true;
        string ttype2;
        string ttype3;
        Blip vaultt1blip;
        int taai2 = -1;
        string vaultcontstring2;
        /// <summary>
        /// spawnpedtolist adds a ped here only when its model name is s_m_y_cop_01 or
        /// s_m_y_swat_01. Such a ped is also in pedlist.
        /// </summary>
        List<Ped> coppeds = new List<Ped>();
        bool bruhallow = true;
        bool afetblaahahaha = true;
        int playerentercashtrollyp2;
        float cashspeedfloat;
        int dindexphasenum;
        int timerindexanim2;
        /// <summary>
        /// Main list of spawned props. The mission passes it to spawnproptolist for the hidden lift
        /// prop, the follow prop and the shutter. The one-shot sweep in state 31 deletes what it
        /// holds, and so do clear and clearall.
        /// </summary>
        List<Prop> proplist = new List<Prop>() ;
        List<Prop> proplist2 = new List<Prop>();
        /// <summary>
        /// spawnattatchedprop puts its props here. clearall deletes them and empties the list.
        /// </summary>
        List<Prop> attatchlist = new List<Prop>();
        /// <summary>
        /// When addtolist is set, spawnblip adds every blip it makes here, so this list holds the
        /// start marker misblip, the entrance blips and the waypoint blips. clear removes all of
        /// them. clearall spares misblip while that blip still exists.
        /// </summary>
        List<Blip> objblips = new List<Blip>();
        List<Blip> objblips2 = new List<Blip>();

        int outfitindex;
        int adsafsdfs;
        /// <summary>
        /// Holds every ped created by spawnpedtolist, whatever the flags. clear and clearall delete
        /// each one from here, even when the same ped is also in enemlist, hostagepeds or coppeds.
        /// </summary>
        List<Ped> pedlist = new List<Ped>();
        /// <summary>
        /// Holds the peds spawned while atel is set, which nextally(false) turns on. The wave steps
        /// loop over this list to decide whether every mercenary is dead. A living ped here holds
        /// the step until it dies; a ped that no longer exists is skipped by the scan.
        /// </summary>
        List<Ped> enemlist = new List<Ped>();
        bool gerome = false;
        Prop drillmodelprop;
        /// <summary>
        /// When true, spawnproptolist and spawnattatchedprop turn collision off on every new prop,
        /// overriding the collision argument.
        /// </summary>
        bool nextnocollision = false;

        int avicci;
        Blip cam1b;
        Blip cam2b;
        Blip cam3b;
        Blip cam4b;
        Blip cam5b;
        Blip cam6b;
        Blip cam7b;
        int randomcashammount;
        Ped allahd2;
        Prop termp;
        bool camalerted;
        /// <summary>
        /// clearall deletes every vehicle in this list except capturedveh, as long as that vehicle
        /// exists.
        /// </summary>
        List<Vehicle> vehlist = new List<Vehicle>();
        string drillpatern;
        int randreward;
        bool onlyonced = false;
        /// <summary>
        /// spawnvehicle adds every vehicle it creates here. clearall deletes them and also spares
        /// capturedveh.
        /// </summary>
        List<Vehicle> vehlist2 = new List<Vehicle>();

        /// <summary>
        /// spawnpedtolist adds a ped here when addtohostagelist is true. clearall deletes these
        /// peds and empties the list.
        /// </summary>
        List<Ped> hostagepeds = new List<Ped>();
        Prop lootbagprop;
        bool onwdri;
        /// <summary>
        /// When set, spawnproptolist waits an extra 100 ms after each prop exists, before it sets
        /// collision and freezing.
        /// </summary>
        bool deco = false;

        bool inc;
        bool copsin = false;

        /// <summary>
        /// Only values above 10 turn on the wanted reset and death handling at the top of onTick,
        /// so the idle state 1 and state 10 are not affected by it. clear, clearall and the final
        /// cutscene step all return state to 1.
        /// </summary>
        int state = 0;


        string vaultcontstring3;
        Blip depoblip;
        Prop handcashpropasd;
        int animationindexint;
        int ccsai = -1;
        int cashtablelooting1index2 = -1;
        /// <summary>
        /// clear and clearall both reset this to -1.
        /// </summary>
        int tii = -1;
        int grindsoundint;
        Prop drillproploq;
        int second2 = 0;
        bool da;
        int mouthtimer;
        int heil;
        bool deb = false;
        int bdai = -1;
        bool cam1;
        bool cam2;
        bool cam3;
        bool cam4;
        bool cam5;
        bool cam6;
        bool cam7;
        int tem3;
        int whib;
        int preloadcashtrollyp2;
        bool haskeys;
        Prop key1;
        Prop key2;
        /// <summary>
        /// Created in state 0 and shared by playline, playlinenpc and playsfx. Each of them only
        /// changes SoundLocation and calls Play. It is null until state 0 has run, so none of these
        /// helpers may be called before that.
        /// </summary>
        System.Media.SoundPlayer soundPlayer;
        int mai2 = -1;
        string vmodel2;
        string vmodel;
        Vector3 loottpos;
        int lindexnumber;
        Ped ofped;

        string vaultcontstring;
        int camtime;
        int saindex;
        Prop paep;
        Ped c1;
        Ped c2;
        Ped c3;
        Ped c4;
        List<Ped> interiorpeds = new List<Ped>();
        Prop vaultt1prop;
        int istime;
        Vector3 sapos;
        int saindex2;

        bool cleartasks;
        Blip cam9b;
        Blip cam8b;
        Vector3 sarot;
        string animindexi;
        string panimi;
        bool alerted = false;
        string proanimi;
        Prop temprop;
        bool delsimpphone;
        float rotterm;
        int millinttake;
        int counter = 0;
        string colorcash;
        int totalchecker;
        Ped sped;
        /// <summary>
        /// Created in state 19 and stored in proplist. Because of that, the one-shot proplist sweep
        /// at the start of the state 31 cutscene deletes it, and no step after state 30 sends the
        /// owner toward it.
        /// </summary>
        Prop followprop;
        string panimi2;
        int playergrabcashREALtrollyt1;
        int lindexphasenum;
        string cashorgoldanimtable22;
        int totaltimechecker;
        string proanimi2;
        /// <summary>
        /// Sub-phase within a state. States 12, 20, 25 and 30 branch on it, and most transitions
        /// reset it to 0. A step can also set it ahead: state 11 sets it to 2, so state 12 skips
        /// straight to spawning the entrance blips.
        /// </summary>
        int substep = 0;
        int playergrabcashtrollyt2;
        int cashanimt1int;
        Prop handcashprop;
        /// <summary>
        /// clearall sets this back to false.
        /// </summary>
        bool initb = false;
        Prop keycardpanelprop;
        Vector3 upperpanel;
        int playergrabcasht1;
        string cashorgoldanimtable21;
        Blip crateb;
        int pr2;
        Prop laptopprop;
        /// <summary>
        /// clearall sets this back to false.
        /// </summary>
        bool heistactive = false;
        Prop depobocprop2;
        Blip cashtable1blip2;
        /// <summary>
        /// clearall resets this to -1.
        /// </summary>
        int hei = -1;
        int takeint;
        int take100int;
        UIText testText;
        bool animover;
        bool opd = false;
        int saindex3;
        Ped tellerped;


        bool cam9;
        string textlooting;
        Prop bagprop;
        bool case20ofdisplay;
        UIText cashmenu;
        int removestufftimer;
        WeaponHash gun;
        Prop cashprop2;
        /// <summary>
        /// Game time of the last GoTo sent toward followprop. The follow steps wait 200 ms between
        /// these calls, so the owner's walk task is not restarted every frame.
        /// </summary>
        int followtimer;
        int totaltake;
        int lootcollected;
        Blip termb;
        Prop sideloot;
        Prop blp1;
        Prop blp2;
        Prop vlp1;
        Prop vlp2;
        int playerexitcasht1;
        Prop cashprop1;
        int coptimer;
        bool vdoorop;
        string cmod;
        /// <summary>
        /// Last vehicle created by spawnvehicle. Callers adjust it right after the spawn, or copy
        /// it into a named field such as tveh2 or tveh3, because the next spawnvehicle call
        /// overwrites it.
        /// </summary>
        Vehicle tveh;
        /// <summary>
        /// Last ped created by spawnpedtolist. Steps read it right after a spawn to seat, arm, blip
        /// or kill that ped. The phone-using mercenary from state 15 must therefore stay the last
        /// ped spawned until state 17 is done with it, because any spawn in between would point
        /// this field at another ped.
        /// </summary>
        Ped tped;
        /// <summary>
        /// Last prop created by spawnproptolist. spawnattatchedprop also reads it to attach the new
        /// prop to a parent.
        /// </summary>
        Prop tprop;
        /// <summary>
        /// Position of the newest prop in the list it was added to, found with IndexOf right after
        /// the add.
        /// </summary>
        int lastpropindex;
        bool isnz = false;
        float outhed1;
        float outhed2;
        Vehicle tveh2;
        /// <summary>
        /// Last blip created by spawnblip. Steps remove the current waypoint through this field
        /// before they spawn the next one, because spawnblip overwrites it; doing it in the other
        /// order would remove the new blip instead.
        /// </summary>
        Blip objblip;
        Blip cokeb;
        Blip cashb;
        bool enw;

        int wept;
        bool cam8;
        int demoncoren;
        int dot;
        string tmh;

        Prop coke;
        Prop cash;
        Prop crate;
        bool upstolen;
        Blip termoutb;


        bool cockactive = false;
        string cayos1 = "fingerprint_hacking_minigame_fingerprints_01_slice_02";
        string cayos2 = "fingerprint_hacking_minigame_fingerprints_01_slice_05";
        string cayos3 = "fingerprint_hacking_minigame_fingerprints_01_slice_01";
        int dbai = -1;
        string cayos4 = "fingerprint_hacking_minigame_fingerprints_01_slice_03";
        string cayos5 = "fingerprint_hacking_minigame_fingerprints_01_slice_04";
        string cayos6 = "fingerprint_hacking_minigame_fingerprints_01_slice_07";
        bool discams = true;
        string cayos7 = "fingerprint_hacking_minigame_fingerprints_01_slice_08";
        string cayos8 = "fingerprint_hacking_minigame_fingerprints_01_slice_06";
        Prop g1;
        Prop g2;
        Prop g3;
        bool g1f;
        bool g2f;
        bool g3f;
        bool vlooted;
        bool b1l;
        bool b2l;
        string sidemodel;
        /// <summary>
        /// clearall sets this to -1.
        /// </summary>
        int wnt;
        int loc;
        int tl1i = -1;
        Vector3 frnt;
        Vector3 bck;


        int timepeds;
        bool bof;
        bool uy;
        bool twostageanim = false;
        bool use2 = false;
        bool usped = false;

        Prop rootprop;
        Prop vdoor;
        bool v1l;
        bool v2l;
        Blip sideb;
        Blip vl1b;
        Blip vl2b;
        Blip bl1b;
        Blip bl2b;
        bool vlspawned;
        string bmodel;
        int playergrabcashREALtrollyt2;
        int playerexittrollycasht2;
        string grabbers;
        int simpleanim = -1;
        bool dualanim = true;
        /// <summary>
        /// Settings file under the scripts folder. Write(key, value, section) stores the mission
        /// stage and the day of the week in its Settings section. onTick also uses its wait and
        /// done members to pace voice lines: a step calls wait with a delay and moves on only once
        /// done is true.
        /// </summary>
        IniFile ini = new IniFile("scripts\\ASafeHouseOnTheHillsStory.ini");
        bool pae = false;
        bool cowering;
        float tablerangefloat2 = 0.45f;
        bool firstanimationforcayodone = false;
        bool tellopening;
        float bagrangefloat2 = 0.4f;
        int counter2 = 0;
        bool cashnuts = false;
        bool key1agg = false;
        int bhacktime;

        /// <summary>
        /// Loaded on the first ShowSimpleShard call by Load and reused by every later shard.
        /// </summary>
        Scaleform _sc;

        Prop moc1;
        Prop moc2;
        Prop moc3;
        Prop moc4;
        Prop moc5;
        Prop moc6;
        Prop moc7;
        Prop moc8;
        Prop moc9;
        Prop moc10;
        Prop moc11;
        Prop moc12;
        Prop moc13;
        Prop moc14;
        Prop moc15;
        Prop moc16;
        Prop moc17;
        Prop moc18;
        Prop moc19;
        Prop moc20;
        Prop moc21;
        Prop moc22;
        Prop moc23;
        Prop moc24;
        /// <summary>
        /// Interior id found at the main-floor point in state 0, after the IPL requests. The loft
        /// elevator set and the arcade blocker set are enabled on it directly.
        /// </summary>
        int MansionTop;
        Prop moc25;
        Prop Chair1;
        Prop Chair2;
        Prop Chair3;
        Prop Console3;
        Prop Console2;
        Prop Console1;
        /// <summary>
        /// ShowSimpleShard stores its time argument here.
        /// </summary>
        int _timer;
        Camera _maincam2;
        Camera _maincam;
        /// <summary>
        /// Written to the settings file by missionstageset. It is not the live state: that is
        /// the field state.
        /// </summary>
        int missionstage = 0;
        /// <summary>
        /// Start-marker blip. State 1 draws its marker at this blip's position every frame and
        /// starts the mission when the player stands within 1.9 m of it, so it has to exist
        /// whenever state is 1. missionstageset creates it for stages 1 and 3.
        /// </summary>
        Blip misblip;
        /// <summary>
        /// The Vinewood Residence and Tongva Estate settings are public statics, like the villa's.
        /// Of the three property groups, only the The_Richman_Villa_ fields are read by
        /// ActivateMansionEntitySets and RequestMansion_TheRichmanVilla.
        /// </summary>
        public static bool ASafehouseOnTheHills_Enable_The_Vinewood_Residence = false;
        public static int The_Vinewood_Residence_AI = 0;
        public static int The_Vinewood_Residence_MansionRadio = 0;
        public static int The_Vinewood_Residence_MansionClubRadio;
        bool isinteriormission = false;
        bool tbool1;
        /// <summary>
        /// True while the rooftop helicopter in state 32 is being watched for hits. It is set false
        /// once that vehicle is dead.
        /// </summary>
        bool tbool2;
        bool twopr = false;
        /// <summary>
        /// Arms a single sweep of proplist on the first tick of the state 31 cutscene. State 34
        /// sets it as well before the exit cutscene.
        /// </summary>
        bool tbool3;
        /// <summary>
        /// General step timer in game milliseconds. Cutscene steps set it to GameTime plus 500 or
        /// 1000, which pushes the first 100 ms or 200 ms outfit refresh back by that amount.
        /// </summary>
        int timer;
        /// <summary>
        /// Shared flag. In states 16 and 17 it means the basement mercenary has not reacted yet. In
        /// the wave steps it holds the result of the all-dead scan. That scan leaves it unchanged
        /// when enemlist has no existing ped, so each step sets it false before moving on, and an
        /// empty list does not move the mission forward.
        /// </summary>
        bool tbool4;
        float tfloat1;
        static public bool ASafehouseOnTheHills_Enable_The_Tongva_Estate = false;
        public static int The_Tongva_Estate_Style = 0;
        public static int The_Tongva_Estate_AI = 0;
        public static bool The_Tongva_Estate_WindowsBlackedOut = false;
        public static bool The_Tongva_Estate_ArcadeRoom;
        public static bool The_Tongva_Estate_PodiumRoom;
        public static bool The_Tongva_Estate_ArmouryRoom;
        public static bool The_Tongva_Estate_VehicleModShopRoom;
        public static bool The_Tongva_Estate_VaultRoom;
        public static int The_Tongva_Estate_VaultCash;
        public static bool The_Tongva_Estate_AfterParty = false;
        public static int The_Tongva_Estate_DecorStyle = 0;
        public static int The_Tongva_Estate_WallpaperStyle = 0;
        public static bool The_Tongva_Estate_KennelCat = false;
        public static bool The_Tongva_Estate_KennelDog = false;
        public static bool The_Tongva_Estate_DecorationsXmas = false;
        public static bool The_Tongva_Estate_DecorationsHalloween = false;
        public static bool The_Tongva_Estate_DecorationsNewYear = false;
        public static bool The_Tongva_Estate_DecorationsLunarNewYear = false;
        public static bool The_Tongva_Estate_DecorationsBirthday = false;
        public static int The_Tongva_Estate_MansionRadio;
        public static int The_Tongva_Estate_MansionClubRadio;
        /// <summary>
        /// Game time at which the start shard was triggered. onTick turns timermenu off 5000 ms
        /// later.
        /// </summary>
        int timermenutimer;
        string mt;
        int alpha;
        bool aio = false;
        int alpw;
        int timer2;
        /// <summary>
        /// Ped the current voice line belongs to. Before switching to a new speaker, the next
        /// playline or playlinenpc clears this ped's mp_facial mic_chatter animation.
        /// </summary>
        Ped talkped;
        /// <summary>
        /// Duration passed with the current voice line. It is stored separately from the length of
        /// the audio file.
        /// </summary>
        int talktime;
        /// <summary>
        /// When true, the voice and sound helpers play nothing and show a notification instead.
        /// </summary>
        bool disablesfx = false;
        /// <summary>
        /// tped1 is the invisible mp_m_freemode_01 double that is registered for the cutscenes and
        /// later becomes the armed companion. tped2 is the pilot of the rooftop helicopter. tped3
        /// and tped4 both point at the pilot of the helicopter lifted in state 11. tped5 is the
        /// hidden lower-floor ped that is shown again in state 19.
        /// </summary>
        Ped tped1;
        Ped tped2;
        Ped tped4;
        Ped tped5;
        Ped tped3;


        float spriteXselect = 0.326f;

        float spriteYselect = 0.358f;
        int tint1 = 0;
        Vehicle stromberg;
        Control lcode;
        string lcodes;
        int ctimer;
        Prop hackprop;
        Prop bed;
        Ped agent35;
        Vehicle tveh3;
        int hackgame = -1;
        int hackreturnpoint;
        /// <summary>
        /// While this vehicle exists, clearall leaves it in place and deletes the rest of vehlist
        /// and vehlist2.
        /// </summary>
        Vehicle capturedveh;
        List<Prop> moclist = new List<Prop>();
        List<Prop> hacktops = new List<Prop>();

        int hackeight = 5;
        public static List<string> MocLightsCommand = new List<string>();
        public static List<string> MocLightsVehicleAweapon = new List<string>();
        int hackseven = 7;
        int hacksix = 6;
        int hackfive = 3;
        int hackfour = 2;
        int hackthree = 0;
        int iaafloor = -1;
        int hacktwo = 4;
        Color cayogreen = Color.LawnGreen;
        int hackone = 1;
        /// <summary>
        /// Playback list flags passed to REQUEST_CUTSCENE_WITH_PLAYBACK_LIST for the rescue and
        /// exit cutscenes. The shutters cutscene passes its own literal value instead.
        /// </summary>
        int flag1 = 4;
        /// <summary>
        /// Tint display names paired with tint indices 0 to 3.
        /// </summary>
        public static List<Tuple<string, int>> MansionTint = new List<Tuple<string, int>>()
        {
            new Tuple<string, int>("Cream", 0),
            new Tuple<string, int>("Mint", 1),
            new Tuple<string, int>("Lavender", 2),
            new Tuple<string, int>("Salmon", 3)
        };
        /// <summary>
        /// Wallpaper choices, each a display name plus an interior entity set name.
        /// The_Richman_Villa_WallpaperStyle indexes this list, so it must stay within 0 to 6.
        /// </summary>
        public static List<Tuple<string, string>> MansionPattern = new List<Tuple<string, string>>
        {
            new Tuple<string, string>("None", ""),
            new Tuple<string, string>("Palms", "SET_WALLPAPER_COASTAL"),
            new Tuple<string, string>("Floral", "SET_WALLPAPER_DECO"),
            new Tuple<string, string>("Lipstick", "SET_WALLPAPER_POPART"),
            new Tuple<string, string>("Tiles", "SET_WALLPAPER_RUSTIC"),
            new Tuple<string, string>("Zebras", "SET_WALLPAPER_SAFARI"),
            new Tuple<string, string>("Pebbles", "SET_WALLPAPER_SUBTLE")
        };
        /// <summary>
        /// Decor styles: display name, tint entity set (Item2) and style entity set (Item3).
        /// The_Richman_Villa_DecorStyle indexes this list, so a value outside 0 to 2 makes
        /// ActivateMansionEntitySets throw ArgumentOutOfRangeException.
        /// </summary>
        public static List<Tuple<string, string, string>> MansionDecor = new List<Tuple<string, string, string>>
       {
            new Tuple<string, string, string>("Tint1", "SET_STYLE_LOFT_TINT", "SET_STYLE_LOFT"),
            new Tuple<string, string, string>("Tint2", "SET_STYLE_CALI_TINT", "SET_STYLE_CALI"),
            new Tuple<string, string, string>("Tint3", "SET_STYLE_REG_TINT", "SET_STYLE_HOLLY")
        };
        bool addenemblip = true;
        
        /// <summary>
        /// While true, spawnpedtolist clears ped config flags 212 and 40 on each new ped. The start
        /// step turns it on for the helicopter pilot and the corpses, and turns it off again once
        /// they are placed.
        /// </summary>
        bool ff = false;
        /// <summary>
        /// While true, onTick shows the start shard each frame.
        /// </summary>
        bool timermenu = false;
        /// <summary>
        /// nextally sets addrel, atel and nally together. The hostile setting puts new peds into
        /// agenttrevbad and enemlist. The ally setting puts them into agenttrevgood and keeps them
        /// out of enemlist.
        /// </summary>
        bool addrel = true;
        /// <summary>
        /// playline plays a line only while this is true. When it is false, playline does nothing
        /// and shows no notification.
        /// </summary>
        bool pvlewnt = true;
        /// <summary>
        /// When set, spawnpedtolist also adds each new ped to pedlist2.
        /// </summary>
        bool atpl2 = false;
        bool dmt = false;
        bool nally =false;
        
        bool tlk = false;
		
        bool atel = false;
		
        public static bool ASafehouseOnTheHills_Enable_The_Richman_Villa = true;
        public static int The_Richman_Villa_Style = 0;
        /// <summary>
        /// Selects the tablet entity sets: 0 enables the _03 sets, 1 the _02 sets and 2 the _01
        /// sets, on both the main floor and the lower floor.
        /// </summary>
        public static int The_Richman_Villa_AI = 0;
        /// <summary>
        /// When true, SET_ACCESS_BLOCKER is enabled on the lower floor. When false, nothing about
        /// it is changed.
        /// </summary>
        public static bool The_Richman_Villa_WindowsBlackedOut = true;
        /// <summary>
        /// The room flags work inversely. A false value enables that room's blocker set; on the
        /// main floor the blocker variant is chosen by DecorStyle.
        /// </summary>
        public static bool The_Richman_Villa_ArcadeRoom = true;
        public static bool The_Richman_Villa_PodiumRoom = true;
        public static bool The_Richman_Villa_ArmouryRoom = true;
        public static bool The_Richman_Villa_VehicleModShopRoom = true;
        public static bool The_Richman_Villa_VaultRoom = true;
        /// <summary>
        /// Values 1 to 10 enable SET_BASE_VAULT_00 to _09, so 5 enables _04. Any other value
        /// enables none of them.
        /// </summary>
        public static int The_Richman_Villa_VaultCash = 1;
        public static bool The_Richman_Villa_AfterParty = false;
        /// <summary>
        /// Allowed values are 0, 1 or 2. Besides indexing MansionDecor, it chooses the art,
        /// elevator and planter sets; 0 gives the loft sets, and 2 gives the regency art and
        /// planters.
        /// </summary>
        public static int The_Richman_Villa_DecorStyle = 0;
        /// <summary>
        /// Indexes MansionPattern. Values 1 to 6 also enable their wallpaper set a second time
        /// through the explicit checks.
        /// </summary>
        public static int The_Richman_Villa_WallpaperStyle = 0;
        /// <summary>
        /// SET_PET_CAT is enabled when this is true. A false value does not disable it; the same
        /// goes for the dog flag and SET_PET_DOG.
        /// </summary>
        public static bool The_Richman_Villa_KennelCat = false;
        public static bool The_Richman_Villa_KennelDog = false;
        /// <summary>
        /// The holiday flags work both ways: true enables the matching set and false disables it. A
        /// change therefore takes effect the next time ActivateMansionEntitySets runs.
        /// </summary>
        public static bool The_Richman_Villa_DecorationsXmas = false;

        public static bool The_Richman_Villa_DecorationsHalloween = false;
        public static bool The_Richman_Villa_DecorationsNewYear = false;
        public static bool The_Richman_Villa_DecorationsLunarNewYear = false;
        public static bool The_Richman_Villa_DecorationsBirthday = false;
        public static int The_Richman_Villa_MansionRadio = 1;
        public static int The_Richman_Villa_MansionClubRadio = 1;
        public static int The_Vinewood_Residence_Style = 0;
        public static bool The_Vinewood_Residence_WindowsBlackedOut = false;
        public static bool The_Vinewood_Residence_ArcadeRoom = true;
        public static bool The_Vinewood_Residence_PodiumRoom = true;
        public static bool The_Vinewood_Residence_ArmouryRoom = true;
        public static bool The_Vinewood_Residence_VehicleModShopRoom = true;
        public static bool The_Vinewood_Residence_VaultRoom = true;
        public static int The_Vinewood_Residence_VaultCash = 1;
        public static bool The_Vinewood_Residence_AfterParty = false;
        public static int The_Vinewood_Residence_DecorStyle = 0;
        public static int The_Vinewood_Residence_WallpaperStyle = 0;
        public static bool The_Vinewood_Residence_KennelCat = false;
        public static bool The_Vinewood_Residence_KennelDog = false;
        public static bool The_Vinewood_Residence_DecorationsXmas = false;
        public static bool The_Vinewood_Residence_DecorationsHalloween = false;
        public static bool The_Vinewood_Residence_DecorationsNewYear = false;
        public static bool The_Vinewood_Residence_DecorationsLunarNewYear = false;
        public static bool The_Vinewood_Residence_DecorationsBirthday = false;
        /// <summary>
        /// clearall sets this back to false.
        /// </summary>
        bool add_delay = false;

        
        bool delc = false;
        bool atf = false;

        bool depo1done = false;
        bool oncetroll = true;
        bool lootingdisabled = false;
        int returnint = 0;
        bool daw = false;
        bool key3agg = false;
        bool isspeaking = false;
        /// <summary>
        /// Game time of the last forced cutscene stop in test state 2000, which spaces those stops
        /// at least 1000 ms apart.
        /// </summary>
        int returntrollint = 0;
        bool pridebool = false;
        int helpttext = -1;
        bool gashurt = false;
        bool alreadydoe = false;
        List<int> lindexlist = new List<int>();
        List<int> lindexphaselist2 = new List<int>();
        List<int> lindexphaselist = new List<int>();
        List<int> dindexlist = new List<int>();
        bool cashtrollyanimt2active = true;
        bool lootcam = false;
        int cashanimttrolly2index = -1;
        bool backingasstr1 = false;
        bool trolleylooting1active = true;
        bool backingass2 = false;
        int deleteswitch = -1;
        bool speakthatshit = false;
        bool drillingboxesactive = true;
        int cashanimt1index2 = -1;
        List<Prop> permlist = new List<Prop>();
        int displaytextcashindex = -1;
        bool sidelooted = false;
        bool bhacked = false;
        int CurrentMocColor1 = 1;
        float areaRadius = 100f;
        float pedViewingAngle = 130f;
        float pedRangeVision = 9f;
        List<Ped> pedlist2 = new List<Ped>();
        /// <summary>
        /// While true, every ped from spawnpedtolist gets RandomizeOutfit before it is grouped and
        /// listed.
        /// </summary>
        bool rpo = true;
        /// <summary>
        /// While true, each ped from spawnpedtolist immediately starts fighting hated targets
        /// within 500 and gets a red enemy blip. The staircase explosion turns it on for the rest
        /// of the mission.
        /// </summary>
        bool insattack = false;

        Camera MainCam2
        {
            get
            {
                return _maincam2;
            }
        }

        Camera MainCam
        {
            get
            {
                return _maincam;
            }
        }

        /// <summary>
        /// The whole mission runs from the script host's Tick event. No world setup happens here;
        /// it all waits for state 0 in the first tick.
        /// </summary>
        public ASafeHouseOnTheHillsStory()
        {
            Tick += onTick;
        }
        
		/// <summary>
		/// Loads the big-message scaleform once and caches it in _sc. It waits at most 1000 ms for
		/// the movie to load, yielding each frame, so a slow load gives up instead of hanging the
		/// script.
		/// </summary>
		public void Load()
        {
            if (_sc == null)
            {
                _sc = new Scaleform("MP_BIG_MESSAGE_FREEMODE");
                // The timeout is measured with DateTime.Now, which is real time, not game time.
                int timeout = 1000;
                DateTime starttime = DateTime.Now;
                while (!Function.Call<bool>(Hash.HAS_SCALEFORM_MOVIE_LOADED, new InputArgument[]
                {
                    _sc.Handle
                }) && DateTime.Now.Subtract(starttime).TotalMilliseconds < timeout) Script.Yield();
            }
        }

        /// <summary>
        /// The movie draws only for the frame in which Render2D is called. That is why onTick calls
        /// this every frame while timermenu is set, and each call passes the same title and
        /// subtitle again.
        /// </summary>
        public void ShowSimpleShard(string title, string subtitle, int time = 5000)
        {
            // After the first call Load returns at once. The first call may block for up to 1000
            // ms.
            Load();
            _sc.CallFunction("SHOW_SHARD_CREW_RANKUP_MP_MESSAGE", new object[]
            {
                title,
                subtitle
            });
            _sc.Render2D();
            _timer = time;
        }

        private bool acdel = true;
        
        /// <summary>
        /// Per-frame driver for the mission. The death and wanted checks run first, then the step
        /// for the current value of state, then a second death check that tidies up the bag and the
        /// lists.
        /// </summary>
        void onTick(object sender, EventArgs e)
        {

            
            // State 1 sets timermenu together with timermenutimer when the mission starts. The
            // shard is then redrawn every frame until 5000 ms of game time have passed.
            if (timermenu)
            {
                ShowSimpleShard("~y~A Safehouse in the Hills", "Home Sweet Home", 5000);
                if (Game.GameTime > timermenutimer + 5000)
                {
                    timermenu = false;
                }
            }

            if (state > 10)
            {
                // Within 300 m of the mansion point, the wanted level is forced to 0 every frame
                // for as long as a mission step runs.
                if (Game.Player.Character.Position.DistanceTo(new Vector3(-1665.75f, 477.38f, 129.22f)) < 300f)
                {
                    Game.Player.WantedLevel = 0;
                }

                if (Game.Player.Character.IsDead)
                {
                    // Script.Wait pauses this whole script for 3000 ms, so no mission step runs
                    // before clearall deletes everything that was spawned.
                    Script.Wait(3000);
                    clearall();
                    state = 1;
                    Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                    {
                        "HEI4_FIN_STOP_MUSIC"
                    });
                    Function.Call(Hash.SET_AUDIO_FLAG, new InputArgument[]
                    {
                        "WantedMusicDisabled",
                        false
                    });
                    // missionstageset(3) waits another 3000 ms, writes stage 3 to the settings
                    // file and creates a new start blip in misblip, which state 1 needs every
                    // frame.
                    missionstageset(3);
                }
            }


            switch (state)
            {
                case 0:

                    // agenttrevgood is set as a companion of the player's group, agenttrevbad
                    // hates the player, and each of these two groups hates the other in both
                    // directions. spawnpedtolist later assigns every new ped to one of them,
                    // depending on addrel and nally.
                    World.AddRelationshipGroup("agenttrevgood");
                    World.SetRelationshipBetweenGroups(Relationship.Companion, Game.GenerateHash("agenttrevgood"), Game.Player.Character.RelationshipGroup);
                    World.AddRelationshipGroup("agenttrevbad");
                    World.SetRelationshipBetweenGroups(Relationship.Hate, Game.GenerateHash("agenttrevbad"), Game.Player.Character.RelationshipGroup);
                    World.SetRelationshipBetweenGroups(Relationship.Hate, Game.GenerateHash("agenttrevgood"), Game.GenerateHash("agenttrevbad"));
                    World.SetRelationshipBetweenGroups(Relationship.Hate, Game.GenerateHash("agenttrevbad"), Game.GenerateHash("agenttrevgood"));

                    // state is set before the waits below, so the setup runs once even though
                    // Script.Wait yields.
                    state = 1;
                    Script.Wait(500);
                    missionstageset(3);

                    // soundPlayer exists only from here on, so no voice line may be played before
                    // state 0 has run.
                    soundPlayer = new System.Media.SoundPlayer();
                    tbool1 = false;
                    timer2 = Game.GameTime;
                    // Requests the renovated mansion map sets and removes the original ones.
                    // RequestMansion_TheRichmanVilla repeats most of these requests later and then
                    // applies the interior settings.
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hi@m25_2_int_mansion"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_int_mansion"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hi@m25_2_int_mansion_2"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_int_mansion_2"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_int_mansion_garage"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_ch1_06e_mansion_interior_a"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_ch1_06e_mansion_interior_b"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_ch1_06e_mansion_interior_c"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_ch1_06e_mansion_interior_d"
                    });
                    Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_original"
                    });
                    Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_props_original"
                    });
                    Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                    {
                        "hei_ch1_roads_original"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_shared"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06f_mansion_shared"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_private"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_roads_mansion"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_player_bounds"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_railings_m"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_furniture"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "hei_ch1_06e_mansion_firepit"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_mansion_gym"
                    });
                    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                    {
                        "m25_2_dog_house"
                    });
                    // The one-second wait gives the requested IPLs time before the interior is
                    // looked up by coordinates. Without it, the lookup could run before the
                    // mansion interior is present.
                    Script.Wait(1000);
                    MansionTop = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, new InputArgument[]
                    {
                        -1666.36f,
                        478.92f,
                        128.22f
                    });
                    // These sets go onto MansionTop directly, before
                    // RequestMansion_TheRichmanVilla looks up the main-floor interior again on its
                    // own and applies the full configuration.
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MansionTop,
                        "SET_ELEV_LOFT"
                    });
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MansionTop,
                        "SET_LOFT_ARCADE_BLOCKER"
                    });
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MansionTop,
                        "SET_ELEV_LOFT"
                    });
                    // Runs the villa IPL swap and the entity set configuration, but only if
                    // ASafehouseOnTheHills_Enable_The_Richman_Villa is true.
                    RequestMansion_TheRichmanVilla();

                    hackreturnpoint = Game.GameTime;
                    // Puts spawnpedtolist into ally mode before the mission starts. State 1
                    // switches it back to hostile when the player presses start.
                    nextally(true);
                    break;
                case 1000:

                    // Test state: the saved outfit is reapplied once a second, and while a
                    // cutscene runs tped, the last spawned ped, is hidden. tped must already hold
                    // a ped before this state is entered.
                    if (Game.GameTime > timer + 1000)
                    {
                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;


                    }
                    if (Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                    {

                    }))
                    {
                        tped.IsVisible = false;
                    }
                    break;
                // Test state for stepping through cutscene playback flags. Each press plays
                // xm25_mansion_inta with the current counter2 as the flag, and the subtitle
                // shows whether that flag is set.
                case 2000:

                    if (Game.GameTime > timer + 1000)
                    {
                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;


                    }

                    UI.ShowSubtitle(Function.Call<bool>(Hash.IS_CUTSCENE_PLAYBACK_FLAG_SET, new InputArgument[]
                       {
                            counter2
                       }).ToString() + " " + counter2.ToString());
                    // When the test cutscene has ended, the flag value moves up by one, so the
                    // next press tries the next playback flag.
                    if (!Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                    {

                    }))
                    {
                        state = 1;
                        counter2++;

                        returntrollint = Game.GameTime;
                        Function.Call(Hash.STOP_CUTSCENE_IMMEDIATELY, new InputArgument[]
        {
                        });
                    }
                    // Stops the cutscene whenever more than 1000 ms have passed since
                    // returntrollint. That field is reset each time a stop fires or the cutscene
                    // ends, so a test cutscene is cut short at most once a second.
                    if (Game.GameTime > returntrollint + 1000)
                    {
                        returntrollint = Game.GameTime;
                        Function.Call(Hash.STOP_CUTSCENE_IMMEDIATELY, new InputArgument[]
        {


                        });
                    }




                    // This prompt is shown while state is 2000. Pressing the key again requests a
                    // new cutscene with the current counter2.
                    DisplayHelp("Press ~INPUT_CONTEXT~ to start the test.");
                    if (Game.IsControlJustPressed(2, GTA.Control.Context))
                    {
                        // The invisible, frozen, invincible freemode double is created only once
                        // and reused through tped1 for every later test.
                        if (!entityexist(tped1))
                        {
                            spawnpedtolist("mp_m_freemode_01", Game.Player.Character.Position, 0f, false, false, WeaponHash.Unarmed, false);

                            tped.IsVisible = false;
                            tped.HasCollision = false;
                            tped.FreezePosition = true;
                            tped.IsInvincible = true;
                            tped1 = tped;

                        }
                        saveOutfit(Game.Player.Character);
                        Function.Call(Hash.REQUEST_CUTSCENE_WITH_PLAYBACK_LIST, new InputArgument[]
                        {
                            "xm25_mansion_inta",
                            counter2,
                            8
                        });
                        // The 1500 ms wait gives the requested cutscene time to load before any
                        // entity is registered. The whole script is paused meanwhile.
                        Script.Wait(1500);

                        // The same double is registered under both the male and the female
                        // character handle, so it is used whichever of the two the cutscene asks
                        // for. The player is registered separately under its own handle.
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            tped1,
                            "MP_Male_Character",
                            0,
                            tped.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                           tped1,
                            "MP_Female_Character",
                            0,
                            tped.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            Game.Player.Character,
                            "XM25_MICHAEL",
                            0,
                            Game.Player.Character.Model,
                            64
                        });
                        Function.Call(Hash.START_CUTSCENE, new InputArgument[]
                        {
                            3
                        });
                        // setOutfit runs right after START_CUTSCENE to put back the clothing
                        // captured by saveOutfit just before the request.
                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;
                        state = 2000;

                        

                    }
                    break;
                case 1:

                    // The marker is drawn 1 m below the blip position, so it stands on the ground
                    // under the blip.
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(misblip.Position.X, misblip.Position.Y, misblip.Position.Z - 1f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.FromArgb(30, 144, 255));
                    // The start only counts on foot and within 1.9 m of misblip.
                    if (Game.Player.Character.Position.DistanceTo(misblip.Position) < 1.9f && !Game.Player.Character.IsInVehicle())
                    {

                        // A wanted level blocks the start, and the prompt is replaced by a message
                        // to lose the cops.
                        if (Game.Player.WantedLevel == 0)
                        {
                            DisplayHelp("Press ~INPUT_CONTEXT~ to start the mission.");
                            if (Game.IsControlJustPressed(2, GTA.Control.Context))
                            {



                                // Sets up the opening helicopter: it is locked, invincible and
                                // frozen, and a separately spawned pilot is placed in the driver
                                // seat. The pilot is spawned 10 m above the helicopter's position
                                // and then moved straight into the seat.
                                spawnvehicle("annihilator2", new Vector3(-1664.041f, 443.1459f, 120.2097f), new Vector3(0f, 0f, 111.9641f), VehicleLockStatus.LockedForPlayer);
                                tveh.IsInvincible = true;
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1664.041f, 443.1459f, 130.2097f), 0f, false, false, WeaponHash.Unarmed, false);
                                tped.SetIntoVehicle(tveh, VehicleSeat.Driver);
                                tped.IsInvincible = true;
                                tveh.FreezePosition = true;
                                // state is set early, but everything below still runs in this same
                                // tick.
                                state = 11;
                                substep = 0;


                                tveh2 = tveh;

                                // Switches spawnpedtolist to hostile mode, so the corpses and
                                // every later mercenary go into agenttrevbad and enemlist.
                                nextally(false);
                                insattack = false;

                                tped4 = tped;
                                tveh.HasCollision = true;
                                // ff clears the two ped config flags on every ped spawned while it
                                // is set, including the pilot spawned above.
                                ff = true;
                                // The hidden prop is a lift for the helicopter. The helicopter is
                                // attached to it here, and state 11 raises the prop, carrying the
                                // helicopter with it.
                                spawnproptolist("bkr_cash_scatter_02", new Vector3(-1664.041f, 443.1459f, 120.2097f),
                                    new Vector3(0f, 0f, 139.4651f), true, false, proplist);
                                tveh.AttachTo(tprop, 0);
                                tprop.IsVisible = false;
                                tveh.IsVisible = true;
                                tveh3 = tveh;


                                tped3 = tped;
                                // Each corpse is spawned armed, killed at once and followed by the
                                // same hash-addressed native call with DEATH_SCENE. The corpses
                                // are spread over three levels, at Z of about 129.2, 125.6 and
                                // 118.4. They do not block the wave checks, because those checks
                                // only count living peds.
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1659.51f, 477.3f, 129.22f), 262.8f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1648.38f, 487.52f, 129.22f), 220f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1639.51f, 486f, 129.22f), 106f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1643f, 477.68f, 129.22f), 262.8f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1637.3f, 473.3f, 129.22f), 41f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1651.56f, 469.78f, 129.22f), 100.27f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1663.74f, 469.98f, 129.22f), 46f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1655.84f, 480.42f, 125.57f), 210.82f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1646.85f, 489.07f, 125.57f), 316f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1638.13f, 486.42f, 125.57f), 205f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1642.04f, 478.99f, 125.57f), 111.79f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1654.69f, 473.77f, 125.57f), 321.98f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1632.97f, 481.31f, 125.57f), 300f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1629.01f, 475.2f, 125.57f), 49f, false, true, rndw(), true);


                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.87f, 476.2f, 118.36f), 341.21002f, false, true, rndw(), true);
                                tped.Kill();
                                Function.Call((Hash)0xDFE8422B3B94E688, new InputArgument[]
                    {
                        "DEATH_SCENE"
                    });
                                // The last ped is armed with a carbine, killed, hidden and taken
                                // out of enemlist, and is kept in tped5. State 19 makes it visible
                                // again.
                                spawnpedtolist("g_m_m_knoway_01", new Vector3(-1651.24f, 480.13f, 113.94f), 127.89f, false, true,
                                    WeaponHash.CarbineRifle, true);
                                tped.Kill();

                                tped5 = tped; tped.IsVisible = false;
                                enemlist.Remove(tped5);
                                // ff has to be cleared here, or every mercenary spawned later
                                // would also have the two config flags cleared.
                                ff = false;



                                timermenu = true; timermenutimer = Game.GameTime;

                            }





                        }
                        else
                        {
                            DisplayHelp("Lose the cops.");
                        }
                    }

                    break;
                case 10:
                    // This branch removes misblip, refreshes outfits every 200 ms while a cutscene
                    // runs, and returns to state 1 when the cutscene is over.
                    if (blipexist(misblip)) { misblip.Remove(); }
                    if (Game.GameTime > timer + 200)
                    {

                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;
                        // Every male freemode ped within 20 m of the mansion point gets the fixed
                        // mpoutfit clothing, except tped1.
                        Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1661.28f, 478.06f, 129.22f), 20f, new Model("mp_m_freemode_01"));
                        if (malePeds.Length != 0)
                        {
                            int i = 0;
                            while (i < malePeds.Length)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    malePeds[i]
                                }) && malePeds[i].Model == new Model("mp_m_freemode_01") && malePeds[i] != tped1)
                                {
                                    mpoutfit(malePeds[i]);
                                }
                                i++;
                            }
                        }
                        // Female freemode peds within 30 m of the player are hidden instead of
                        // dressed.
                        Ped[] femalePeds = World.GetNearbyPeds(Game.Player.Character.Position, 30f, new Model("mp_f_freemode_01"));
                        if (femalePeds.Length != 0)
                        {
                            for (int j = 0; j < femalePeds.Length; j++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    femalePeds[j]
                                }) && femalePeds[j].Model == new Model("mp_f_freemode_01"))
                                {
                                    femalePeds[j].IsVisible = false;
                                }
                            }
                        }
                    }
                    if (!Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                    {

                    }))
                    {
                        // The in-game day of the week is read here and written to the Settings
                        // section as "Day Of The Week".
                        counter = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_WEEK, new InputArgument[]
                        {


                        });
                        // missionstageset(2) blocks for 3000 ms before showing its help text and
                        // writing stage 2, so the teleport below happens only after that pause.
                        missionstageset(2);

                        Game.Player.Character.Position = new Vector3(-1691.17f, 494.38f, 128.65f);
                        Game.Player.Character.Heading = 117.06f;
                        state = 1;

                        // This deletes tped, whichever ped was spawned last.
                        tped.Delete();
                        UI.ShowHelpMessage("Wait 24 hours (48 irl minutes) for the next mission to become available.", 9000);
                        ini.Write("Day Of The Week", counter.ToString(), "Settings");
                        timer2 = Game.GameTime;
                    }
                    else
                    {
                        if (entityexist(tped))
                        {
                            tped.IsVisible = false;
                        }
                    }
                    break;
                case 11:
                    if (blipexist(misblip)) { misblip.Remove(); }
                    // Raises the lift prop, and with it the attached helicopter, by 0.05 m per
                    // frame. From its spawn height of 120.2097 to 154.2097 that is 34 m, or 680
                    // frames.
                    if (tprop.Position.Z < 154.2097f)
                    {
                        tprop.Position = new Vector3(tprop.Position.X, tprop.Position.Y, tprop.Position.Z + 0.05f);
                    }
                    else
                    {
                        state = 12;
                        timer = Game.GameTime;
                        // Setting substep to 2 sends state 12 straight to its blip branch.
                        // Substeps 0 and 1 only wait.
                        substep = 2;
                    }




                    break;
                case 12:
                    switch (substep)
                    {
                        case 0:
                            if (Game.GameTime > timer + 5000)
                            {
                                substep = 1;
                                timer = Game.GameTime;
                            }
                            break;
                        case 1:
                            break;
                        case 2:
                            state = 13;

                            // Places ten short-range entrance blips around the mansion. Each one
                            // is scaled to 0.7 through objblip right after it is created, before
                            // the next spawnblip call overwrites objblip.
                            spawnblip(new Vector3(-1665.75f, 477.38f, 129.22f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            substep = 0;
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1656.98f, 465.98f, 129.15f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1662.09f, 465.15f, 129.22f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1633.69f, 473.29f, 129.22f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1629.34f, 479.59f, 129.22f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1651.38f, 467.76f, 125.57f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1661.41f, 464.74f, 125.57f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1648.11f, 464.95f, 125.57f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1624.91f, 497.04f, 125.57f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            spawnblip(new Vector3(-1646.03f, 494.63f, 129.22f), "Enterance", 1, BlipColor.Yellow, true, false, true, objblips);
                            objblip.Scale = 0.7f;
                            break;
                    }
                    break;
                case 13:
                    UI.ShowSubtitle("Enter the ~y~mansion.");
                    // Standing within 1.9 m of any entrance blip starts the infiltration music and
                    // the next state.
                    foreach (Blip blip in objblips)
                    {
                        if (blipexist(blip))
                        {
                            if (Game.Player.Character.Position.DistanceTo(blip.Position) < 1.9f)
                            {
                                Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                                {
                                    "HEI4_FIN_START_STA"
                                });
                                Function.Call(Hash.SET_AUDIO_FLAG, new InputArgument[]
                                {
                                    "WantedMusicDisabled",
                                    true
                                });
                                state = 14;
                                // The one-second pause comes after state has been set, so the same
                                // tick cannot trigger this again.
                                Script.Wait(1000);
                            }
                        }
                    }
                    break;
                case 14:
                    // All entrance blips are removed and the list is emptied. After that, objblips
                    // holds only the basement blip spawned next.
                    foreach (Blip blip in objblips)
                    {
                        if (blipexist(blip))
                        {
                            blip.Remove();
                        }
                    }

                    objblips.Clear();
                    state = 15;
                    spawnblip(new Vector3(-1670.24f, 487.86f, 125.17f), "Basement", 1, BlipColor.Yellow, false, false, true, objblips);
                    break;
                case 15:


                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(-1670.24f, 487.86f, 124.17f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.FromArgb(30, 144, 255));
                    UI.ShowSubtitle("Go to the ~y~basement.");
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1670.24f, 487.86f, 125.17f)) < 1.9f)
                    {
                        // The basement mercenary is spawned using a phone, with seeing and hearing
                        // range set to 0, so it does not react to the player until state 17 sees
                        // the player shoot.
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1652.95f, 477.4f, 118.36f), 345.1f, false, true, rndw(), true);
                        tped.Task.UseMobilePhone();
                        Function.Call(Hash.SET_PED_SEEING_RANGE, new InputArgument[]
                        {
                            tped,
                            0
                        });
                        Function.Call(Hash.SET_PED_HEARING_RANGE, new InputArgument[]
                        {
                            tped,
                            0
                        });
                        // The enemy blip is added by hand here because insattack is still false at
                        // this point.
                        tped.AddBlip();
                        tped.CurrentBlip.Sprite = BlipSprite.Enemy;
                        tped.CurrentBlip.Color = BlipColor.Red;
                        // The previous waypoint is removed before spawnblip runs, because
                        // spawnblip overwrites objblip.
                        objblip.Remove();
                        state = 16;
                        spawnblip(new Vector3(-1655.44f, 486.6f, 118.36f), "Basement", 1, BlipColor.Yellow, false, false, true, objblips);
                        // The frontend sound set is requested each time, just before the
                        // checkpoint sound is played.
                        Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, new InputArgument[]
                        {
                            "HUD_MINI_GAME_SOUNDSET",
                            1
                        });
                        Function.Call(Hash.PLAY_SOUND_FRONTEND, new InputArgument[]
                        {
                            -1,
                            "CHECKPOINT_PERFECT",
                            "HUD_MINI_GAME_SOUNDSET",
                            1
                        });
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_SUSPENSE_HIGH"
                        });
                    }
                    break;
                case 16:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(-1655.44f, 486.6f, 117.36f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.FromArgb(30, 144, 255));
                    UI.ShowSubtitle("Go to the ~y~basement.");
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1655.44f, 486.6f, 118.36f)) < 1.9f)
                    {
                        objblip.Remove();
                        state = 17;
                        tbool4 = true;
                    }
                    break;
                case 17:
                    // Only shooting by the player wakes the mercenary. This happens once: tbool4
                    // is cleared, the phone is put away, a random weapon is given and selected,
                    // and the mercenary fights the player.
                    if (tbool4 && Game.Player.Character.IsShooting)
                    {
                        WeaponHash weaponHash = rndw();
                        tbool4 = false;
                        tped.Task.PutAwayMobilePhone();

                        tped.Weapons.Give(weaponHash, 999, true, true);
                        tped.Weapons.Select(weaponHash);
                        tped.Task.FightAgainst(Game.Player.Character);
                    }
                    UI.ShowSubtitle("Take out the ~r~KnowWay mercenary.");
                    // tped must still be the phone-using mercenary here. When it dies, the opening
                    // helicopter and its pilot are deleted and the last basement waypoint is
                    // placed.
                    if (tped.IsDead)
                    {
                        if (entityexist(tped3))
                        {
                            tped3.Delete();
                        }
                        if (entityexist(tveh3))
                        {
                            tveh3.Delete();
                        }
                        tped.CurrentBlip.Remove();
                        state = 18;
                        spawnblip(new Vector3(-1655.01f, 467.49f, 116.15f), "Basement", 1, BlipColor.Yellow, false, false, true, objblips);

                    }
                    break;
                case 18:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(-1655.01f, 467.49f, 115.15f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.FromArgb(30, 144, 255));
                    UI.ShowSubtitle("Go to the ~y~lowest floor.");
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1655.01f, 467.49f, 116.15f)) < 1.9f)
                    {

                        // Ally mode is set before the double is spawned, so it joins agenttrevgood
                        // and stays out of enemlist.
                        nextally(true);

                        // The double is spawned at the player's position but stays invisible,
                        // frozen, without collision and invincible until the cutscene needs it.
                        spawnpedtolist("mp_m_freemode_01", Game.Player.Character.Position, 0f, false, false, WeaponHash.Unarmed, false);

                        tped.IsVisible = false;
                        tped.FreezePosition = true;
                        tped.HasCollision = false;
                        tped1 = tped;
                        tped.IsInvincible = true;


                        // tveh2 and tped4 are the same helicopter and pilot that tveh3 and tped3
                        // refer to. State 17 may already have deleted them.
                        tveh2.Delete();
                        tped4.Delete();
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_SUSPENSE_LOW"
                        });
                        // Gives the double the fixed freemode clothing before it is registered for
                        // the cutscene.
                        mpoutfit(tped1);

                        objblip.Remove();


                        Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, new InputArgument[]
                        {
                            "HUD_MINI_GAME_SOUNDSET",
                            1
                        });
                        Function.Call(Hash.PLAY_SOUND_FRONTEND, new InputArgument[]
                        {
                            -1,
                            "CHECKPOINT_PERFECT",
                            "HUD_MINI_GAME_SOUNDSET",
                            1
                        });
                        // The player's clothing is captured just before the cutscene request, so
                        // setOutfit can restore it while the cutscene plays.
                        saveOutfit(Game.Player.Character);
                        Function.Call(Hash.REQUEST_CUTSCENE_WITH_PLAYBACK_LIST, new InputArgument[]
                        {
                            "xm25_avi6_rescue_mcs1a",
                            flag1,
                            8
                        });
                        Script.Wait(1500);

                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            tped,
                            "MP_Male_Character",
                            0,
                            tped.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            tped,
                            "MP_Female_Character",
                            0,
                            tped.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            Game.Player.Character,
                            "XM25_MICHAEL",
                            0,
                            Game.Player.Character.Model,
                            64
                        });
                        Function.Call(Hash.START_CUTSCENE, new InputArgument[]
                        {
                            3
                        });
                        setOutfit(Game.Player.Character);
                        state = 19;
                        // timer is set 1000 ms ahead, so the first 100 ms refresh in state 19 runs
                        // about 1100 ms after the cutscene starts.
                        timer = Game.GameTime + 1000;
                        substep = 0;
                        timer2 = Game.GameTime;
                        // counter counts the fast outfit refreshes in state 19. It stops
                        // after 15 ticks.
                        counter = 0;

                        

                    }
                    break;
                case 19:
                    // While the cutscene runs, the player outfit is reapplied every 100 ms. Nearby
                    // male freemode peds other than tped1 get mpoutfit, and female freemode peds
                    // near the player are hidden.
                    if (Game.GameTime > timer + 100)
                    {
                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;


                        Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1655.01f, 467.49f, 116.15f), 30f, new Model("mp_m_freemode_01"));
                        if (malePeds.Length != 0)
                        {
                            for (int i = 0; i < malePeds.Length; i++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    malePeds[i]
                                }) && malePeds[i].Model == new Model("mp_m_freemode_01") && malePeds[i] != tped1)
                                {
                                    mpoutfit(malePeds[i]);
                                }
                            }
                        }
                        Ped[] femalePeds = World.GetNearbyPeds(Game.Player.Character.Position, 30f, new Model("mp_f_freemode_01"));
                        if (femalePeds.Length != 0)
                        {
                            for (int j = 0; j < femalePeds.Length; j++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    femalePeds[j]
                                }) && femalePeds[j].Model == new Model("mp_f_freemode_01"))
                                {
                                    femalePeds[j].IsVisible = false;
                                }
                            }
                        }
                    }
                    // After the cutscene, the owner (tped1) is armed and placed on the lowest
                    // floor. From here the owner follows the invisible followprop, which sits 1 m behind
                    // the player.
                    if (!Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                    {

                    }))
                    {


                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_SAFE_ROOM"
                        });
                        spawnproptolist("bkr_cash_scatter_02", new Vector3(-1664.041f, 443.1459f, 120.2097f),
                            new Vector3(0f, 0f, 139.4651f), true, false, proplist);
                        // The follow point is a hidden prop attached to the player at an offset of
                        // -1 on the Y axis.
                        followprop = tprop;
                        followprop.IsVisible = false;
                        followprop.AttachTo(Game.Player.Character, 0, new Vector3(0f, -1f, 0f), new Vector3(0f, 0f, 0f));
                        followprop.IsVisible = false;
                        // The owner gets a weapon given by raw hash and selects it, so it can
                        // fight in the coming waves.
                        tped1.Weapons.Give(unchecked((WeaponHash)(-86904375)), 999, true, true);

                        tped1.Weapons.Select(unchecked((WeaponHash)(-86904375)));
                        followtimer = Game.GameTime;
                        // Hostile mode again, so the mercenaries spawned from state 21 on go into
                        // enemlist.
                        nextally(false);
                        tped5.IsVisible = true;
                        // Clearing enemlist drops the basement mercenary and anything else from
                        // earlier, so the next all-dead scan counts only the wave spawned at the
                        // staircase.
                        enemlist.Clear();
                        state = 20;
                        // The player and the owner are both moved to the lowest floor, a few
                        // metres apart, facing the same way.
                        Game.Player.Character.Position = new Vector3(-1655.53f, 476.8f, 112.94f);
                        Game.Player.Character.Heading = 92.39f;
                        spawnblip(new Vector3(-1674.086f, 501.7979f, 114.0939f), "Stairs", 1, BlipColor.Yellow, false, false, true, objblips);
                        timer = Game.GameTime;
                        tped1.FreezePosition = false;
                        tped1.HasCollision = true;
                        tped1.Position = new Vector3(-1651.43f, 477.83f, 112.94f);
                        tped1.Heading = 91.48f;
                        tped1.IsVisible = true;
                        tped1.Task.GoTo(followprop);
                        // Starts the delay before the first voice line in state 20.
                        ini.wait(1000);
                        substep = 0;
                    }
                    else
                    {
                        // For the first 15 frames of the cutscene, the outfit and male-double
                        // refresh runs every frame instead of every 100 ms.
                        if (counter < 15)
                        {
                            counter++;
                            setOutfit(Game.Player.Character);
                            timer = Game.GameTime;


                            Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1655.01f, 467.49f, 116.15f), 30f, new Model("mp_m_freemode_01"));
                            if (malePeds.Length != 0)
                            {
                                for (int i = 0; i < malePeds.Length; i++)
                                {
                                    if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                    {
                                        malePeds[i]
                                    }) && malePeds[i].Model == new Model("mp_m_freemode_01") && malePeds[i] != tped1)
                                    {
                                        mpoutfit(malePeds[i]);
                                    }
                                }
                            }
                        }
                        // The owner is made visible once at the start of the cutscene; the substep
                        // change stops this from repeating.
                        if (substep == 0 && state == 19)
                        {
                            substep = 1;
                            tped1.IsVisible = true;
                        }
                    }
                    break;
                case 20:
                    switch (substep)
                    {
                        case 0:
                            // The two voice lines are chained through ini.wait: the first line
                            // starts about 1000 ms after the cutscene, the second 6000 ms after
                            // the first. Once substep is 2, neither case matches and no more lines
                            // play.
                            if (ini.done)
                            {
                                playline(5500, "mgoodthing");

                                ini.wait(6000);
                                substep = 1;
                            }
                            break;
                        case 1:
                            if (ini.done)
                            {
                                playline(9200, "mletme");
                                ini.wait(10000);
                                substep = 2;
                            }
                            break;
                    }
                    // The owner is sent toward followprop again only when it is more than 1.4 m
                    // away, and at most once every 200 ms.
                    if (Game.GameTime > followtimer + 200 && tped1.Position.DistanceTo(followprop.Position) > 1.4f)
                    {
                        followtimer = Game.GameTime;

                        tped1.Task.GoTo(followprop);

                    }

                    UI.ShowSubtitle("Go to the ~y~first floor.");
                    // Once the player is within 8.9 m of the staircase area, the script looks for
                    // the staircase door prop within 1 m of its known position.
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1679.52f, 492.89f, 113.94f)) < 8.9f)
                    {
                        Prop[] doorProps = World.GetNearbyProps(new Vector3(-1674.086f, 501.7979f, 114.0939f), 1f, new
                            Model("m25_2_prop_m52_door_staircase"));
                        if (doorProps.Length != 0)
                        {
                            for (int i = 0; i < doorProps.Length; i++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    doorProps[i]
                                }) && doorProps[i].Model == new Model("m25_2_prop_m52_door_staircase"))
                                {
                                    // The door is blown with a sticky-bomb explosion, and
                                    // insattack is turned on so that every later mercenary fights
                                    // at once and gets a red blip.
                                    World.AddExplosion(new Vector3(-1674.086f, 501.7979f, 114.0939f), ExplosionType.StickyBomb, 1f, 10f);
                                    insattack = true;
                                    if (blipexist(objblip))
                                    {
                                        objblip.Remove();
                                    }

                                    // The door is frozen, then moved and rotated so that it lies
                                    // on the floor as if blown off its frame.
                                    doorProps[i].FreezePosition = true;
                                    doorProps[i].Position = new Vector3(-1676.085f, 501.7979f, 112.934f);
                                    doorProps[i].Rotation = new Vector3(89.0083f, 0f, -56.5828f);
                                    state = 21;
                                }
                            }
                        }
                    }
                    break;
                // state moves to 22 before the 2-second wait, so this wave is spawned only once.
                case 21:
                    state = 22;
                    Script.Wait(2000);
                    Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                    {
                        "HEI4_FIN_ACTION"
                    });
                    spawnpedtolist("g_m_m_knoway_01", new Vector3(-1670.6f, 504.75f, 114.32f), 178.71f, false, true, rndw(), true);
                    spawnpedtolist("g_m_m_knoway_01", new Vector3(-1671.88f, 504.3f, 113.42f), 96.14f, false, true, rndw(), true);
                    spawnpedtolist("g_m_m_knoway_01", new Vector3(-1671.6f, 502.29f, 112.1f), 167f, false, true, rndw(), true);
                    spawnpedtolist("g_m_m_knoway_01", new Vector3(-1673.73f, 502.64f, 112.32f), 110f, false, true, rndw(), true);
                    tbool4 = false;

                    // The owner stops following and fights hated targets within 500.
                    tped1.Task.ClearAll();
                    tped1.Task.FightAgainstHatedTargets(500f);
                    break;
                case 22:
                    // All-dead scan: tbool4 becomes true for each dead ped, and the loop stops at
                    // the first living one. With four mercenaries of which the third is alive, the
                    // scan sees dead, dead, alive and ends with tbool4 false.
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead)
                            {
                                tbool4 = true;
                            }
                            else
                            {
                                tbool4 = false;
                                break;
                            }
                        }
                    }
                    if (tbool4)
                    {
                        state = 23;
                        spawnblip(new Vector3(-1674.086f, 501.7979f, 118.36f), "Stairs", 743, BlipColor.Yellow, false, false, true, objblips);
                        tbool4 = false;
                        tped1.Task.ClearAll();
                        // The owner runs ahead to the stair landing while the next waypoint is
                        // placed there.
                        tped1.Task.RunTo(new Vector3(-1674.086f, 501.7979f, 118.36f));

                        playline(3000, "mfntech");
                    }
                    UI.ShowSubtitle("Take out the ~r~KnoWay mercenaries.");
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead && blipexist(ped.CurrentBlip))
                            {
                                ped.CurrentBlip.Remove();
                            }
                        }
                    }
                    break;
                case 23:
                    UI.ShowSubtitle("Go to the ~y~first floor.");
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1674.086f, 501.7979f, 118.36f)) < 1.9f)
                    {
                        // The Z check makes sure the player is on the upper landing, so standing
                        // on the stairs below inside the 1.9 m radius does not count.
                        if (Game.Player.Character.Position.Z > 116f)
                        {
                            objblip.Remove();
                            state = 24;

                            // Spawns five mercenaries on the first floor; two pairs share a
                            // position.
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1671.1f, 476.74f, 117.1f), 27.4f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1671.1f, 476.74f, 117.1f), 106f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1661.95f, 476.27f, 117.1f), 186f, false, true, rndw(), true);
                            Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                            {
                                "HEI4_FIN_ACTION_MD"
                            });
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1661.95f, 476.27f, 117.1f), 186f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1667.72f, 480f, 117.1f), 24.56f, false, true, rndw(), true);
                            tped1.Task.ClearAll();
                            tped1.Task.FightAgainstHatedTargets(600f);
                        }
                    }
                    break;
                case 24:
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead)
                            {
                                tbool4 = true;
                            }
                            else
                            {
                                tbool4 = false;
                                break;
                            }
                        }
                    }
                    if (tbool4)
                    {
                        state = 25;
                        tbool4 = false;
                        substep = 0;
                        tped1.Task.ClearAll();
                        // counter2 restarts the voice-line chain in state 25, and ini.wait(6700)
                        // delays its first step. substep ends at 0, so the route begins at its
                        // first waypoint.
                        counter2 = 0;
                        followtimer = Game.GameTime;
                        substep = 2;
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_DRIVING_MD"
                        });
                        spawnblip(new Vector3(-1669.29f, 488.34f, 125.17f), "Stairs", 743, BlipColor.Yellow, false, false, true, objblips);
                        playline(8000, "mexitpoint");
                        substep = 0;

                        ini.wait(6700);

                    }


                    UI.ShowSubtitle("Take out the ~r~KnoWay mercenaries.");
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead && blipexist(ped.CurrentBlip))
                            {
                                ped.CurrentBlip.Remove();
                            }
                        }
                    }
                    break;
                case 25:
                    // Voice chain: once the 6700 ms delay is over, the first line plays and the
                    // next wait is armed; after that wait, the second line plays and counter2
                    // reaches 2, which stops the chain.
                    switch (counter2)
                    {
                        case 0:
                            if (ini.done)
                            {
                                ini.wait(8000);
                                counter2 = 1;
                                playline(8000, "mtooffice");
                            }
                            break;
                        case 1:
                            if (ini.done)
                            {
                                counter2 = 2;
                                playline(10000, "melev");
                            }
                            break;
                    }
                    if (Game.GameTime > followtimer + 200 && tped1.Position.DistanceTo(followprop.Position) > 1.4f)
                    {
                        followtimer = Game.GameTime;

                        tped1.Task.GoTo(followprop);

                    }



                    UI.ShowSubtitle("Go to the ~y~first floor.");
                    // The route leads through two intermediate waypoints. Each time one is
                    // reached, its blip is removed and the next one is spawned.
                    switch (substep)
                    {
                        case 0:
                            if (Game.Player.Character.Position.DistanceTo(new Vector3(-1645.47f, 481.89f, 118.36f)) < 1.9f)
                            {
                                objblip.Remove();
                                substep = 1;
                                spawnblip(new Vector3(-1653.98f, 484.54f, 118.36f), "Stairs", 743, BlipColor.Yellow, false, false, true, objblips);
                            }
                            break;
                        case 1:
                            if (Game.Player.Character.Position.DistanceTo(new Vector3(-1653.98f, 484.54f, 118.36f)) < 1.9f)
                            {
                                objblip.Remove();
                                substep = 2;
                                spawnblip(new Vector3(-1669.29f, 488.34f, 125.17f), "Stairs", 743, BlipColor.Yellow, false, false, true, objblips);
                            }
                            break;
                    }
                    // The final stair point ends the step from any substep. It first removes
                    // whichever waypoint blip is current, then spawns the middle-floor wave and
                    // the shutter prop.
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1669.29f, 488.34f, 125.17f)) < 1.9f)
                    {
                        if (blipexist(objblip))
                        {
                            objblip.Remove();
                            state = 26;
                            substep = 0;

                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1671.92f, 477.02f, 124.67f), 276f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1667.12f, 470.76f, 124.67f), 355.35f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.57f, 483.46f, 124.67f), 123f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1642.21f, 480.12f, 124.67f), 64f, false, true, rndw(), true);
                            // The shutter prop is frozen, has collision and is stored in proplist,
                            // so the state 31 sweep deletes it.
                            spawnproptolist("ch_prop_ch_casino_shutter01x", new Vector3(-1628.871f, 479.5712f, 128.2215f), new Vector3(0f, 0f, -127.1497f), true,
                                true, proplist);
                            tped1.Task.ClearAll();
                            tped1.Task.FightAgainstHatedTargets(500f);
                        }
                    }
                    break;
                case 26:
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead)
                            {
                                tbool4 = true;
                            }
                            else
                            {
                                tbool4 = false;
                                break;
                            }
                        }
                    }

                    if (tbool4)
                    {
                        state = 27;
                        spawnblip(new Vector3(-1648.43f, 490.62f, 129.15f), "Stairs", 743, BlipColor.Yellow, false, false, true, objblips);
                       

                        tbool4 = false;
                        substep = 0;
                        tped1.Task.ClearAll();
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_SAFE_ROOM_AGGRO_MD"
                        });
                        tped1.Task.GoTo(followprop);
                        followtimer = Game.GameTime;
                    }



                    UI.ShowSubtitle("Take out the ~r~KnoWay mercenaries.");
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            // Any mercenary above Z 127 is moved back to a fixed point on the
                            // middle floor, which keeps this wave from fighting upstairs.
                            if (ped.Position.Z > 127f)
                            {
                                ped.Position = new Vector3(-1653.57f, 483.46f, 125.57f);
                            }
                            if (ped.IsDead && blipexist(ped.CurrentBlip))
                            {
                                ped.CurrentBlip.Remove();
                            }
                        }
                    }
                    break;
                case 27:
                    // Unlike the earlier follow steps, this one sends the owner toward followprop
                    // every 200 ms whatever the distance.
                    if (Game.GameTime > followtimer + 200)
                    {
                        followtimer = Game.GameTime;
                        tped1.Task.GoTo(followprop);

                    }
                    UI.ShowSubtitle("Go to the ~y~first floor.");
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1648.43f, 490.62f, 129.15f)) < 1.9f)
                    {
                        if (Game.Player.Character.Position.Z > 116f)
                        {
                            objblip.Remove();
                            state = 28;

                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1639.08f, 487.44f, 128.32f), 60.32f, false, true, rndw(), true);
                            spawnpedtolist("g_m_m_knoway_01", new Vector3(-1639.64f, 482.63f, 128.32f), 106f, false, true, rndw(), true);
                            tped1.Task.ClearAll();
                            tped1.Task.FightAgainstHatedTargets(500f);
                        }
                    }


                    break;
                case 28:
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead)
                            {
                                tbool4 = true;
                            }
                            else
                            {
                                tbool4 = false;
                                break;
                            }
                        }
                    }
                    if (tbool4)
                    {
                        state = 29;
                        spawnblip(new Vector3(-1633.54f, 481.12f, 129.15f), "Office", 1, BlipColor.Yellow, false, false, true, objblips);

                        tbool4 = false;
                        substep = 0;
                        tped1.Task.ClearAll();
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_SUSPENSE_LOW"
                        });
                        tped1.Task.RunTo(new Vector3(-1633.54f, 481.12f, 129.15f));

                        playline(3000, "mcmon");
                    }
                    UI.ShowSubtitle("Take out the ~r~KnoWay mercenaries.");
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead && blipexist(ped.CurrentBlip))
                            {
                                ped.CurrentBlip.Remove();
                            }
                        }
                    }
                    break;
                case 29:
                    UI.ShowSubtitle("Go to the ~y~Office.");
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1633.54f, 481.12f, 129.15f)) < 1.9f)
                    {
                        objblip.Remove();
                        state = 30;
                        tped1.Task.ClearAll();
                        tped1.Task.RunTo(new Vector3(-1633.89f, 484.84f, 129.22f));
                        timer = Game.GameTime;
                        substep = 0;
                    }
                    break;
                case 30:
                    switch (substep)
                    {
                        case 0:
                            // The owner walks to the desk in steps: it first runs to the office
                            // point, then walks to two more points 1600 ms apart, then turns
                            // toward the computer.
                            if (tped1.Position.DistanceTo(new Vector3(-1633.89f, 484.84f, 129.22f)) < 1.9f)
                            {
                                tped1.Task.ClearAll();
                                tped1.Task.GoTo(new Vector3(-1632.93f, 485.8f, 129.22f), true);
                                substep = 1;
                                timer2 = Game.GameTime;
                            }
                            break;
                        case 1:
                            if (Game.GameTime > timer2 + 1600)
                            {
                                tped1.Task.GoTo(new Vector3(-1630.92f, 484.56f, 129.22f), true);
                                substep = 2;
                                timer2 = Game.GameTime;
                            }
                            break;
                        case 2:
                            if (Game.GameTime > timer2 + 1600)
                            {
                                tped1.Task.ClearAll();
                                tped1.Task.TurnTo(new Vector3(-1631.415f, 483.6057f, 129.0461f));
                                substep = 3;
                            }
                            break;
                    }
                    UI.ShowSubtitle("Wait for the owner to reach the computer.");
                    // The cutscene starts when the owner is within 1.9 m of the computer point, or
                    // 20 s after the player reached the office, so a stuck owner cannot block the
                    // mission.
                    if (tped1.Position.DistanceTo(new Vector3(-1631.11f, 484.16f, 129.22f)) < 1.9f || Game.GameTime > timer + 20000)
                    {
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_SUSPENSE_LOW"
                        });
                        saveOutfit(Game.Player.Character);
                        Function.Call(Hash.REQUEST_CUTSCENE_WITH_PLAYBACK_LIST, new InputArgument[]
                        {
                            "xm25_avi6_shutters_mcs2a",
                            27,
                            8
                        });
                        Script.Wait(1500);

                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                           tped1,
                            "MP_Male_Character",
                            0,
                            tped1.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            tped1,
                            "MP_Female_Character",
                            0,
                            tped1.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            Game.Player.Character,
                            "XM25_MICHAEL",
                            0,
                            Game.Player.Character.Model,
                            64
                        });
                        Function.Call(Hash.START_CUTSCENE, new InputArgument[]
                        {
                            3
                        });
                        // The player stays invincible from here until moving more than 120 m away
                        // in state 32 or until the wave in state 32 is cleared.
                        Game.Player.Character.IsInvincible = true;
                        setOutfit(Game.Player.Character);
                        state = 31;
                        timer = Game.GameTime + 500;

                        tbool3 = true;
                        counter = 0;
                    }
                    break;
                case 31:
                    if (Game.GameTime > timer + 200)
                    {
                        // During the cutscene the owner is hidden and moved far away, so it is not
                        // seen next to its cutscene copy.
                        if (Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                        {

                        }))
                        {
                            if (tped1.IsVisible && state == 31)
                            {
                                tped1.IsVisible = false;
                                tped1.Position = new Vector3(100f, 1000f, 10f);
                            }
                        }
                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;


                        Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1631.11f, 484.16f, 129.22f), 20f, new Model("mp_m_freemode_01"));
                        foreach (Ped malePed in malePeds)
                        {
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                            {
                                malePed
                            }) && malePed.Model == new Model("mp_m_freemode_01") && malePed != tped1)
                            {
                                mpoutfit(malePed);
                            }
                        }
                        Ped[] femalePeds = World.GetNearbyPeds(new Vector3(-1631.11f, 484.16f, 129.22f), 30f, new Model("mp_f_freemode_01"));
                        foreach (Ped femalePed in femalePeds)
                        {
                            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                            {
                                femalePed
                            }) && femalePed.Model == new Model("mp_f_freemode_01"))
                            {
                                femalePed.IsVisible = false;
                            }
                        }
                    }
                    if (!Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                    {

                    }))
                    {
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_ACTION"
                        });

                        // After the cutscene the owner is armed again, and both characters are
                        // placed outside at the pool side.
                        tped1.Weapons.Give(unchecked((WeaponHash)(-86904375)), 999, true, true);
                        tped1.Weapons.Select(unchecked((WeaponHash)(-86904375)));
                        tped1.Position = new Vector3(-1654.1f, 463.59f, 129.15f);
                        tped1.Heading = 199.53f;
                        // The game runs at half speed until the rooftop wave is cleared in state
                        // 32.
                        Function.Call(Hash.SET_TIME_SCALE, new InputArgument[]
                        {
                            0.5f
                        });
                        Game.Player.Character.Position = new Vector3(-1655.9f, 463.01f, 128.15f);
                        Game.Player.Character.Heading = 197.31f;


                        state = 32;
                        substep = 0;



                        // The rooftop helicopter is frozen in place with its engine running and
                        // gets a blip with sprite 602. counter2 is reset, because from here on it
                        // counts hit frames.
                        spawnvehicle("annihilator2", new Vector3(-1645.756f, 438.0192f, 137.541f), new Vector3(0f, 0f, 21.6249f), VehicleLockStatus.LockedForPlayer);
                        tveh.FreezePosition = true;
                        tveh.AddBlip();
                        tveh.CurrentBlip.Sprite = (BlipSprite)602;
                        counter2 = 0;

                        
                        tveh.FreezePosition = true;
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1656.88f, 453.84f, 124.369995f), 4f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1652.58f, 447.07f, 124.67f), 0f, false, true, rndw(), true);

                        tveh.EngineRunning = true;
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1631.09f, 453.65f, 124.67f), 41.61f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1623.07f, 439.26f, 121.11f), 60.76f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1633.24f, 435.59f, 120.27f), 64f, false, true, rndw(), true);
                        // insattack is turned off for the last spawn, so the pilot gets no fight
                        // task, and it is turned back on once the pilot is seated.
                        insattack = false;
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1633.24f, 435.59f, 120.27f), 64f, false, true, rndw(), true);

                        tped.CurrentBlip.Remove();

                        // The pilot is seated, its seeing and hearing ranges are set to 0, and it
                        // is kept in tped2 so state 32 can check whether it is dead.
                        tped.SetIntoVehicle(tveh, VehicleSeat.Driver);
                        Function.Call(Hash.SET_PED_SEEING_RANGE, new InputArgument[]
                        {
                            tped,
                            0
                        });
                        Function.Call(Hash.SET_PED_HEARING_RANGE, new InputArgument[]
                        {
                            tped,
                            0
                        });
                        tbool2 = true;
                        tped2 = tped;

                        // The helicopter's engine health is lowered to 200.
                        tveh.EngineHealth = 200f;
                        tped1.IsVisible = true;
                        insattack = true;
                        removecower(tped);

                        tveh.EngineRunning = true;
                    }
                    else
                    {
                        if (tped1.IsVisible && state == 31)
                        {
                            tped1.IsVisible = false;
                            tped1.Position = new Vector3(0f, 0f, 0f);
                        }

                        // As in state 19, the first 15 frames of the cutscene refresh outfits and
                        // doubles every frame.
                        if (counter < 15)
                        {
                            counter++;
                            setOutfit(Game.Player.Character);
                            timer = Game.GameTime;


                            Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1631.11f, 484.16f, 129.22f), 30f, new Model("mp_m_freemode_01"));
                            for (int i = 0; i < malePeds.Length; i++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    malePeds[i]
                                }) && malePeds[i].Model == new Model("mp_m_freemode_01") && malePeds[i] != tped1)
                                {
                                    mpoutfit(malePeds[i]);
                                }
                            }
                            Ped[] femalePeds = World.GetNearbyPeds(new Vector3(-1631.11f, 484.16f, 129.22f), 30f, new Model("mp_f_freemode_01"));
                            for (int j = 0; j < femalePeds.Length; j++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    femalePeds[j]
                                }) && femalePeds[j].Model == new Model("mp_f_freemode_01"))
                                {
                                    femalePeds[j].IsVisible = false;
                                }
                            }
                        }
                        // On the first cutscene frame, every prop in proplist is deleted: the lift
                        // prop, followprop and the shutter.
                        if (tbool3)
                        {
                            tbool3 = false;


                            foreach (Prop prop in proplist)
                            {
                                if (entityexist(prop))
                                {
                                    prop.Delete();
                                }
                            }
                            proplist.Clear();
                        }
                    }
                    break;
                case 32:
                    // Invincibility is dropped once the player is more than 120 m from the mansion
                    // point.
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1665.75f, 477.38f, 129.22f)) > 120f)
                    {
                        Game.Player.Character.IsInvincible = false;
                    }

                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead)
                            {
                                tbool4 = true;
                            }
                            else
                            {
                                tbool4 = false;
                                break;
                            }
                        }
                    }
                    if (tbool2)
                    {
                        // counter2 goes up by one for each frame in which a bullet impact is found
                        // within 20 m of the helicopter, or the player is shooting while
                        // free-aiming at it. It counts frames, not bullets, so eight such frames
                        // are enough.
                        if (tveh.IsAlive && counter2 < 8 && (Function.Call<bool>(Hash.HAS_BULLET_IMPACTED_IN_AREA, new InputArgument[]
                                {
                                tveh.Position.X,
                                tveh.Position.Y,
                                tveh.Position.Z,
                                20f,
                                1f,
                                1f
                                }) || (Function.Call<bool>(Hash.IS_PLAYER_FREE_AIMING_AT_ENTITY, new InputArgument[]
                                {
                                Game.Player,
                                tveh
                                }) && Game.Player.Character.IsShooting)))
                        {
                            counter2++;
                        }
                        // After eight hit frames, or once the pilot is dead, the helicopter is
                        // unfrozen, blown up and its health set to 0.
                        if (counter2 == 8 || tped2.IsDead)
                        {
                            tveh.FreezePosition = false;
                            tveh.Explode();
                            tveh.Health = 0;
                        }
                        if (tveh.IsDead)
                        {
                            tveh.FreezePosition = false;
                            tbool2 = false;
                        }
                    }
                    if (tbool4)
                    {

                        // When the rooftop wave is cleared, the chase music starts, normal game
                        // speed returns and invincibility ends.
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_VEHICLE_CHASE"
                        });
                        if (blipexist(tveh.CurrentBlip))
                        {

                            tveh.CurrentBlip.Remove();
                        }
                        state = 33;
                        tbool4 = false;
                        Function.Call(Hash.SET_TIME_SCALE, new InputArgument[]
                        {
                            1f
                        });
                        Game.Player.Character.IsInvincible = false;
                        // The final wave is spread over the office, the pool side and the
                        // driveway, with several mercenaries at the same points.
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1639.99f, 484.8f, 128.32f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1639.99f, 484.8f, 128.32f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1639.99f, 484.8f, 128.32f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1631.05f, 480.06f, 128.32f), 170f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1635.36f, 475.94f, 128.32f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1618f, 440.04f, 121.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1618f, 440.04f, 121.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1626.31f, 501.27f, 124.1f), 178f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1645.48f, 498.45f, 124.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1691.29f, 492.88f, 127.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1691.29f, 492.88f, 127.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1691.29f, 492.88f, 127.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.24f, 494.62f, 128.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1646.55f, 499.5f, 124.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1654.19f, 492.37f, 128.1f), 64f, false, true, rndw(), true);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.38f, 491.29f, 127.1f), 171f, false, true, rndw(), true);


                        // The armoured vehicle is unlocked and filled through tped with four
                        // mercenaries, one for each seat, each seated right after its own spawn.
                        spawnvehicle("insurgent", new Vector3(-1679.726f, 483.7057f, 129.0598f), new Vector3(0f, 0f, -152.6405f), VehicleLockStatus.Unlocked);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1646.55f, 499.5f, 124.1f), 64f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.Driver);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1654.19f, 492.37f, 128.1f), 64f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.Passenger);

                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.38f, 491.29f, 127.1f), 171f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.LeftRear);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.38f, 491.29f, 127.1f), 171f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.RightRear);



                        // A second helicopter with a pilot and three passengers is spawned north
                        // of the mansion.
                        spawnvehicle("annihilator2", new Vector3(-1683.093f, 524.4121f, 164.6576f), new Vector3(0f, 0f, -146.8716f), VehicleLockStatus.Unlocked);

                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1646.55f, 499.5f, 124.1f), 64f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.Driver);
                        // The pilot is tasked to fly to the first helicopter's spot. The heading
                        // argument is the direction from the new helicopter to that spot, worked
                        // out from the difference of the two positions.
                        Function.Call(Hash.TASK_HELI_MISSION, tped, tveh, 0, 0, -1645.756f, 438.0192f, 137.541f, 4, 50d, 10d, (new Vector3(-1645.756f, 438.0192f, 137.541f) - tveh.Position).ToHeading(), -1, -1, -1, 32);

                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1654.19f, 492.37f, 128.1f), 64f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.Passenger);

                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.38f, 491.29f, 127.1f), 171f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.LeftRear);
                        spawnpedtolist("g_m_m_knoway_01", new Vector3(-1653.38f, 491.29f, 127.1f), 171f, false, true, rndw(), true);
                        tped.SetIntoVehicle(tveh, VehicleSeat.RightRear);
                    }
                    UI.ShowSubtitle("Take out the ~r~KnoWay mercenaries.");
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead && blipexist(ped.CurrentBlip))
                            {
                                ped.CurrentBlip.Remove();
                            }
                        }
                    }
                    break;
                case 33:
                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead)
                            {
                                tbool4 = true;
                            }
                            else
                            {
                                tbool4 = false;
                                break;
                            }
                        }
                    }


                    UI.ShowSubtitle("Take out the ~r~KnoWay mercenaries.");
                    // Once the final wave is dead, a blip is placed at the mansion door and the
                    // owner walks there.
                    if (tbool4)
                    {
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_MED_INTENSITY"
                        });
                        state = 34;
                        tbool4 = false;

          
                        spawnblip(new Vector3(-1661.28f, 478.06f, 129.22f), "Mansion", 948, BlipColor.Yellow, false, false, true, objblips);

                        tped1.Task.ClearAll();
                        tped1.Task.GoTo(new Vector3(-1661.28f, 478.06f, 129.22f));
                    }

                    foreach (Ped ped in enemlist)
                    {
                        if (entityexist(ped))
                        {
                            if (ped.IsDead && blipexist(ped.CurrentBlip))
                            {
                                ped.CurrentBlip.Remove();
                            }
                        }
                    }
                    break;
                case 34:
                    UI.ShowSubtitle("Enter the ~y~mansion.");
                    // Reaching the door within 2 m stops the mission music, gives the wanted music
                    // back, and starts the exit cutscene with the same steps as before: save the
                    // outfit, request, wait, register, start.
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(-1661.28f, 478.06f, 129.22f)) < 2f)
                    {
                        Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, new InputArgument[]
                        {
                            "HUD_MINI_GAME_SOUNDSET",
                            1
                        });
                        Function.Call(Hash.PLAY_SOUND_FRONTEND, new InputArgument[]
                        {
                            -1,
                            "CHECKPOINT_PERFECT",
                            "HUD_MINI_GAME_SOUNDSET",
                            1
                        });
                        Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
                        {
                            "HEI4_FIN_STOP_MUSIC"
                        });
                        Function.Call(Hash.SET_AUDIO_FLAG, new InputArgument[]
                        {
                            "WantedMusicDisabled",
                            false
                        });
                        objblip.Remove();

                        saveOutfit(Game.Player.Character);
                        Function.Call(Hash.REQUEST_CUTSCENE_WITH_PLAYBACK_LIST, new InputArgument[]
                        {
                            "xm25_avi6_exta",
                            flag1,
                            8
                        });
                        Script.Wait(1500);

                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            tped1,
                            "MP_Male_Character",
                            0,
                            tped1.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            tped1,
                            "MP_Female_Character",
                            0,
                            tped1.Model,
                            64
                        });
                        Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, new InputArgument[]
                        {
                            Game.Player.Character,
                            "XM25_MICHAEL",
                            0,
                            Game.Player.Character.Model,
                            64
                        });
                        Function.Call(Hash.START_CUTSCENE, new InputArgument[]
                        {
                            3
                        });
                        Game.Player.Character.IsInvincible = true;
                        setOutfit(Game.Player.Character);
                        state = 35;
                        // timer is again set 1000 ms ahead, so the first 200 ms refresh in state
                        // 35 comes about 1200 ms in.
                        timer = Game.GameTime + 1000;

                        tbool3 = true;
                        counter = 0;
                    }
                    break;
                case 35:
                    if (Game.GameTime > timer + 200)
                    {
                        setOutfit(Game.Player.Character);
                        timer = Game.GameTime;


                        Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1661.28f, 478.06f, 129.22f), 20f, new Model("mp_m_freemode_01"));
                        if (malePeds.Length != 0)
                        {
                            for (int i = 0; i < malePeds.Length; i++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    malePeds[i]
                                }) && malePeds[i].Model == new Model("mp_m_freemode_01") && malePeds[i] != tped1)
                                {
                                    mpoutfit(malePeds[i]);
                                }
                            }
                        }
                        Ped[] femalePeds = World.GetNearbyPeds(new Vector3(-1661.28f, 478.06f, 129.22f), 30f, new Model("mp_f_freemode_01"));
                        if (femalePeds.Length != 0)
                        {
                            for (int j = 0; j < femalePeds.Length; j++)
                            {
                                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                {
                                    femalePeds[j]
                                }) && femalePeds[j].Model == new Model("mp_f_freemode_01"))
                                {
                                    femalePeds[j].IsVisible = false;
                                }
                            }
                        }
                    }
                    // After the exit cutscene, clearall deletes everything the mission spawned.
                    // The player is then placed at the start point, and missionstageset(3) sets up
                    // the start blip again.
                    if (!Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE, new InputArgument[]
                    {

                    }))
                    {
                        clearall();

                        Game.Player.Character.Position = new Vector3(-1686.78f, 498.16f, 127.42999f);
                        state = 1;
                        missionstageset(3);
                    }
                    else
                    {
                        if (counter < 15)
                        {
                            counter++;
                            setOutfit(Game.Player.Character);
                            timer = Game.GameTime;


                            Ped[] malePeds = World.GetNearbyPeds(new Vector3(-1661.28f, 478.06f, 129.22f), 30f, new Model("mp_m_freemode_01"));
                            if (malePeds.Length != 0)
                            {
                                for (int i = 0; i < malePeds.Length; i++)
                                {
                                    if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                    {
                                        malePeds[i]
                                    }) && malePeds[i].Model == new Model("mp_m_freemode_01") && malePeds[i] != tped1)
                                    {
                                        mpoutfit(malePeds[i]);
                                    }
                                }
                            }
                            Ped[] femalePeds = World.GetNearbyPeds(new Vector3(-1661.28f, 478.06f, 129.22f), 30f, new Model("mp_f_freemode_01"));
                            if (femalePeds.Length != 0)
                            {
                                for (int j = 0; j < femalePeds.Length; j++)
                                {
                                    if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                                    {
                                        femalePeds[j]
                                    }) && femalePeds[j].Model == new Model("mp_f_freemode_01"))
                                    {
                                        femalePeds[j].IsVisible = false;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // For states above 10, the handler at the top has already set state to 1, so this one
            // mostly covers states 2 to 10. After a 5000 ms pause it removes the bag and calls
            // clear.
            if (state > 1 && Game.Player.Character.IsDead)
            {
                Script.Wait(5000);
                eqbag(false);
                clear();
            }
        }
        void DisplayHelp(string text)
        {
            // Shows a help message for the current frame only, so callers repeat the call every
            // frame in which the text should stay visible.
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_HELP, new InputArgument[]
            {
                "STRING"
            });
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, new InputArgument[]
            {
                text
            });
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_HELP, new InputArgument[]
            {
                0,
                0,
                1,
                -1
            });
        }
        /// <summary>
        /// Story character models get the bag on component 9 (drawable 1 on, 0 off). Any other
        /// model uses component 5 (drawable 45 on, 0 off). Every change uses texture 0 and palette
        /// 2.
        /// </summary>
        void eqbag(bool on)
        {
            if (on)
            {
                if (Game.Player.Character.Model == "player_zero" || Game.Player.Character.Model == "player_two" || Game.Player.Character.Model == "player_one")
                {
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
                    {
                        Game.Player.Character,
                        9,
                        1,
                        0,
                        2
                    });
                    return;
                }
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
                {
                    Game.Player.Character,
                    5,
                    45,
                    0,
                    2
                });
                return;
            }
            else
            {
                if (Game.Player.Character.Model == "player_zero" || Game.Player.Character.Model == "player_two" || Game.Player.Character.Model == "player_one")
                {
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
                    {
                        Game.Player.Character,
                        9,
                        0,
                        0,
                        2
                    });
                    return;
                }
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
                {
                    Game.Player.Character,
                    5,
                    0,
                    0,
                    2
                });
                return;
            }
        }
        void spawnblip(Vector3 pos, string name, int sprite, BlipColor color, bool isshortrange, bool showroute, bool addtolist, List<Blip> list)
        {
            // objblip is overwritten on every call. Callers that scale, remove or keep a blip read
            // objblip right after this call. When addtolist is set, the blip is added to objblips.
            objblip = World.CreateBlip(pos);

            objblip.Sprite = (BlipSprite)sprite;
            objblip.Color = color;
            objblip.Name = name;
            objblip.ShowRoute = showroute;
            objblip.IsShortRange = isshortrange;
            if (addtolist)
            {
                objblips.Add(objblip);
            }

        }
        /// <summary>
        /// Blocks until the model loads and the prop exists, then leaves the prop in tprop and
        /// adds it to the list. If the model is not valid or not in the game files, nothing is
        /// created, and tprop keeps its previous value.
        /// </summary>
        void spawnproptolist(string modelname, Vector3 pos, Vector3 rot, bool freeze, bool collision, List<Prop> list)
        {
            Model model = new Model(modelname);
            // The model request waits up to 10000 ms. The prop is created only when the model is
            // valid and in the game files.
            model.Request(10000);
            if (model.IsValid && model.IsInCdImage)
            {
                tprop = null;
                while (!model.IsLoaded) Script.Wait(50);
                tprop = World.CreateProp(model, pos, rot, false, false);
                while (!Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    tprop
                })) Script.Wait(50);
                if (deco)
                {
                    Script.Wait(100);
                }
                tprop.HasCollision = collision;
                if (nextnocollision) { tprop.HasCollision = false; }

                tprop.FreezePosition = freeze;
                list.Add(tprop);
                // lastpropindex is looked up with IndexOf after the add, so it is the prop's
                // position in the list that was passed in.
                lastpropindex = list.IndexOf(tprop);
            }
        }
        Vehicle spawnvehicle(GTA.Model name, Vector3 pos, Vector3 rot, VehicleLockStatus lockcar)
        {
            // The vehicle is created with heading 0, and the full rotation is applied once it
            // exists, so the pitch and roll from rot are used too.
            Vehicle vehicle = World.CreateVehicle(name, pos, 0);

            while (!Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
            {
                vehicle
            })) Script.Wait(50);
            tveh = vehicle;
            tveh.Rotation = rot;

            tveh.LockStatus = lockcar;
            // Every vehicle goes into vehlist2 and is also returned and left in tveh, where
            // callers usually pick it up.
            vehlist2.Add(tveh);

            return tveh;
        }

        void spawnattatchedprop(string model, Vector3 pos, Vector3 rot, GTA.Prop parent)
        {

            // The same pos and rot are used twice: as the world position for the spawn, then as
            // the offset and rotation relative to bone 0 of parent.
            spawnproptolist(model, pos, rot, true, true, attatchlist);
            tprop.AttachTo(parent, 0, pos, rot);
            if (nextnocollision) { tprop.HasCollision = false; }
            else
            {

                tprop.HasCollision = true;
            }
        }
        void spawnpedtolist(string modelname, Vector3 pos, float heading, bool addtohostagelist, bool givegun, GTA.Native.WeaponHash gun, bool equip)
        {
            // The placeholders "tmh" and "tmh2" are both replaced by the model name stored in the
            // tmh field.
            if (modelname == "tmh") { modelname = tmh; }
            if (modelname == "tmh2") { modelname = tmh; }
            Model model = new Model(modelname);
            model.Request(10000);
            // The ped is created only when the model is valid and in the game files. Otherwise
            // nothing is spawned and tped keeps its previous ped.
            if (model.IsValid && model.IsInCdImage)
            {
                while (!model.IsLoaded) Script.Wait(50);
                Ped ped = World.CreatePed(model, pos, heading);
                while (!Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    ped
                })) Script.Wait(50);
                // The weapon gets 999 ammo. It is equipped and selected only when equip is true.
                if (givegun)
                {
                    ped.Weapons.Give(gun, 999, equip, true);
                    if (equip)
                    {
                        ped.Weapons.Select(gun);
                    }
                }
                if (rpo)
                {
                    ped.RandomizeOutfit();
                }
                tped = ped;
                // The group is set by addrel first and then overridden by nally. After
                // nextally(false), for example, addrel is true and nally false, so the ped ends up
                // in agenttrevbad and, because atel is true, in enemlist too.
                if (addrel)
                {
                    tped.RelationshipGroup = Game.GenerateHash("agenttrevbad");
                }
                if (nally) { tped.RelationshipGroup = Game.GenerateHash("agenttrevgood"); }
                pedlist.Add(ped);
                if (atpl2)
                {
                    pedlist2.Add(ped);
                }
                if (ff)
                {
                    Function.Call(Hash.SET_PED_CONFIG_FLAG, new InputArgument[]
                    {
                        tped,
                        212,
                        false
                    });
                    Function.Call(Hash.SET_PED_CONFIG_FLAG, new InputArgument[]
                    {
                        tped,
                        40,
                        false
                    });
                }
                if (atel) { enemlist.Add(ped); }

                if (addtohostagelist) { hostagepeds.Add(ped); }

                // The cop check compares the model name after the tmh substitution.
                if (modelname == "s_m_y_cop_01" || modelname == "s_m_y_swat_01") { coppeds.Add(ped); }
                if (insattack) { tped.Task.FightAgainstHatedTargets(500f); tped.AddBlip(); tped.CurrentBlip.Sprite = BlipSprite.Enemy; tped.CurrentBlip.Color = BlipColor.Red; }
            }
        }
        void clear()
        {
            // Deletes the peds, props and blips in pedlist, proplist and objblips, then sets state
            // 1 and tii -1. clearall covers more lists, vehicles and the music.
            foreach (Ped ped in pedlist)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                ped
                }))
                {
                    ped.Delete();
                }
            }
            foreach (Prop prop in proplist)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    prop
                }))
                {
                    prop.Delete();
                }
            }
            foreach (Blip blip in objblips)
            {
                if (Function.Call<bool>(Hash.DOES_BLIP_EXIST, new InputArgument[]
                {
                    blip
                }))
                {
                    blip.Remove();
                }
            }
            state = 1;

            tii = -1;
        }
        void fade(bool inorout, int time)
        {
            bool skipFades = true;
            if (!skipFades)
            {
                if (inorout)
                {
                    Game.FadeScreenIn(time);
                    return;
                }
                Game.FadeScreenOut(time);
            }
        }


        /// <summary>
        /// Applies the saved D and T values: components 0 to 11 with SET_PED_COMPONENT_VARIATION,
        /// then props 0 to 2 with SET_PED_PROP_INDEX. The cutscene steps call it again and again
        /// because the cutscene changes the player's clothing.
        /// </summary>
        void setOutfit(Ped ped)
        {
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                0,
                D0,
                T0,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                1,
                D1,
                T1,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                2,
                D2,
                T2,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                3,
                D3,
                T3,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                4,
                D4,
                T4,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                5,
                D5,
                T5,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                6,
                D6,
                T6,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                7,
                D7,
                T7,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                8,
                D8,
                T8,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                9,
                D9,
                T9,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                10,
                D10,
                T10,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                11,
                D11,
                T11,
                1
            });
            Function.Call(Hash.SET_PED_PROP_INDEX, new InputArgument[]
            {
                ped,
                0,
                D12,
                T12,
                1
            });
            Function.Call(Hash.SET_PED_PROP_INDEX, new InputArgument[]
            {
                ped,
                1,
                D13,
                T13,
                1
            });
            Function.Call(Hash.SET_PED_PROP_INDEX, new InputArgument[]
            {
                ped,
                2,
                D14,
                T14,
                1
            });
        }

        void saveOutfit(Ped ped)
        {
            // Copies the ped's drawable and texture for components 0 to 11 and its prop index and
            // prop texture for anchors 0 to 2 into D0 to D14 and T0 to T14, the slots setOutfit
            // reads.
            D0 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                0
            });
            D1 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                1
            });
            D2 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                2
            });
            D3 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                3
            });
            D4 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                4
            });
            D5 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                5
            });
            D6 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                6
            });
            D7 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                7
            });
            D8 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                8
            });
            D9 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                9
            });
            D10 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                10
            });
            D11 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
            {
                ped,
                11
            });
            D12 = Function.Call<int>(Hash.GET_PED_PROP_INDEX, new InputArgument[]
            {
                ped,
                0
            });
            D13 = Function.Call<int>(Hash.GET_PED_PROP_INDEX, new InputArgument[]
            {
                ped,
                1
            });
            D14 = Function.Call<int>(Hash.GET_PED_PROP_INDEX, new InputArgument[]
            {
                ped,
                2
            });
            T0 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                0
            });
            T1 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                1
            });
            T2 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                2
            });
            T3 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                3
            });
            T4 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                4
            });
            T5 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                5
            });
            T6 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                6
            });
            T7 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                7
            });
            T8 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                8
            });
            T9 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                9
            });
            T10 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                10
            });
            T11 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
            {
                ped,
                11
            });
            T12 = Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, new InputArgument[]
            {
                ped,
                0
            });
            T13 = Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, new InputArgument[]
            {
                ped,
                1
            });
            T14 = Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, new InputArgument[]
            {
                ped,
                2
            });
        }


        void clearall()
        {

            // Resets state to 1 together with the heist and wave fields before deleting anything,
            // so the next tick runs the idle step.
            tii = -1;
            state = 1;
            heistactive = false;
            hei = -1;
            Function.Call(Hash.SET_AUDIO_FLAG, new InputArgument[]
            {
                "WantedMusicDisabled",
                false
            });
            wnt = -1;
            initb = false;
            Game.Player.Character.IsInvincible = false;





            // Peds are deleted from interiorpeds, hostagepeds and pedlist in that order. A ped in
            // more than one list is deleted once, and the existence check skips it in the later
            // lists.
            foreach (Ped ped in interiorpeds)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    ped
                }))
                {
                    ped.Delete();
                }
            }
            foreach (Ped ped in hostagepeds)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    ped
                }))
                {
                    ped.Delete();
                }
            }
            foreach (Ped ped in pedlist)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    ped
                }))
                {
                    ped.Delete();
                }
            }
            // When misblip exists, every other blip is removed and the start marker is kept. When
            // it does not exist, all of them are removed.
            foreach (Blip blip in objblips)
            {
                if (Function.Call<bool>(Hash.DOES_BLIP_EXIST, new InputArgument[]
                {
                    blip
                }))
                {
                    if (blipexist(misblip))
                    {
                        if (blip != misblip)
                        {
                            blip.Remove();
                        }
                    }
                    else
                    {
                        blip.Remove();
                    }
                }
            }

            foreach (Prop prop in proplist)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    prop
                }))
                {
                    prop.Delete();
                }
            }
            foreach (Prop prop in attatchlist)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    prop
                }))
                {
                    prop.Delete();
                }
            }
            // Both vehicle lists spare capturedveh while it exists, and delete every other vehicle
            // that still exists.
            foreach (Vehicle vehicle in vehlist)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    vehicle
                }))
                {
                    if (entityexist(capturedveh))
                    {
                        if (vehicle != capturedveh)
                        {
                            vehicle.Delete();
                        }
                    }
                    else
                    {
                        vehicle.Delete();
                    }
                }
            }
            foreach (Vehicle vehicle in vehlist2)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    vehicle
                }))
                {
                    if (entityexist(capturedveh))
                    {
                        if (vehicle != capturedveh)
                        {
                            vehicle.Delete();
                        }
                    }
                    else
                    {
                        vehicle.Delete();
                    }
                }
            }
            
            proplist.Clear();
            attatchlist.Clear();
            foreach (Prop prop in proplist2)
            {
                if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
                {
                    prop
                }))
                {
                    prop.Delete();
                }
            }
            proplist2.Clear();
            // The mission music is stopped and every tracking list is emptied, so a new mission
            // starts with no stale handles.
            Function.Call(Hash.TRIGGER_MUSIC_EVENT, new InputArgument[]
            {
                "HEI4_FIN_STOP_MUSIC"
            });
            add_delay = false;
            vehlist.Clear();
            enemlist.Clear();
            vehlist2.Clear();
            interiorpeds.Clear();
            hostagepeds.Clear();
            pedlist.Clear();
            objblips.Clear();
            objblips2.Clear();
            proplist.Clear();
            proplist2.Clear();
        }


        void PictureNotification(string sender, string pic, string body)
        {
            // Posts a feed message with a picture, using pic as both the texture dictionary and
            // the texture name, with sender as the title. The dictionary is requested just before.
            Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, new InputArgument[]
            {
                pic
            });
            Function.Call(Hash.BEGIN_TEXT_COMMAND_THEFEED_POST, new InputArgument[]
            {
                "STRING"
            });
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, new InputArgument[]
            {
                body
            });
            Function.Call(Hash.END_TEXT_COMMAND_THEFEED_POST_MESSAGETEXT_WITH_CREW_TAG, new InputArgument[]
            {
                pic,
                pic,
                0,
                1,
                sender,
                "",
                1f
            });
            Function.Call(Hash.END_TEXT_COMMAND_THEFEED_POST_TICKER, new InputArgument[]
            {
                false,
                true
            });
        }
        void RequestNamedPtfxAsset(string assetName)
        {
            // The named particle asset is requested only when it is not yet loaded. The method
            // returns without waiting for the load.
            if (!Function.Call<bool>(Hash.HAS_NAMED_PTFX_ASSET_LOADED, new InputArgument[]{
                assetName
            }))
            {
                Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, new InputArgument[]
                {
                    assetName
                });
            }
        }  
        void missionstart(int stage)
        {   
        }
        /// <summary>
        /// Stage 1 posts the picture notification and creates the start blip at the house. Stage 2
        /// waits 3000 ms and shows the cooldown help. Stage 3 waits 3000 ms and creates the start
        /// blip at the door. Each stage writes its number to "Mission Stage". Stages 2 and 3 block
        /// the script during their wait.
        /// </summary>
        void missionstageset(int stage)
        {
            switch (stage)
            {
                case 1:
                    PictureNotification("Prix Luxury Real Estate", "char_prix_luxury", "Reminder! Welcome the new owner of: The Richman Villa to the neighborhood.");
                    spawnblip(new Vector3(-1691.17f, 494.38f, 128.65f), "Michael", 78, BlipColor.Blue, true, false, true, objblips);
                    misblip = objblip;
                    ini.Write("Mission Stage", "1", "Settings");
                    break;
                case 2:
                    Script.Wait(3000);
                    UI.ShowHelpMessage("Wait 24 hours (48 irl minutes) for the next A Safehouse On The Hills mission to become available.", 9000);

                    ini.Write("Mission Stage", "2", "Settings");
                    break;
                case 3:
                    Script.Wait(3000);
                    ini.Write("Mission Stage", "3", "Settings");
                    spawnblip(new Vector3(-1686.78f, 498.16f, 128.43f), "Michael", 78, BlipColor.Blue, true, false, true, objblips);
                    misblip = objblip;
                    break;
                case 4:

                    ini.Write("Mission Stage", "4", "Settings");
                    break;

            }
            // After the switch, an existing misblip is pointed at objblip, the blip spawnblip
            // created most recently.
            if (blipexist(misblip))
            {
                misblip = objblip;
            }


        }

        void domistext(string text)
        {

            // Sets up a fade-in text: a fully transparent UIText is built, and then the text goes
            // into mt, alpha starts at 0 and alpw records the start time. dmt and aio mark the
            // text as active.
            testText = new UIText(mt, new Point(1100, 689), 0.4f, Color.White, GTA.Font.HouseScript, true, true, true);
            testText.Enabled = true;
            testText.Color = Color.FromArgb(0, 0, 0, 0);

            dmt = true;

            mt = text;
            aio = true;
            alpha = 0;
            alpw = Game.GameTime;
        }
        void testtext(string text)
        {
            UI.ShowSubtitle(text);
        }
        /// <summary>
        /// Plays scripts/ASafeHouseOnTheHillsStory/&lt;name&gt;.wav and sets speaker as the talking
        /// ped. First the previous talker's mic_chatter animation is cleared. duration goes into
        /// talktime and mouthtimer records the start.
        /// </summary>
        void playlinenpc(int duration, Ped speaker, string name = "a_t3")
        {
            if (!disablesfx)
            {
                if (entityexist(talkped))
                {
                    talkped.Task.ClearAnimation("mp_facial", "mic_chatter");
                }
                soundPlayer.SoundLocation = System.IO.Path.Combine("scripts", "ASafeHouseOnTheHillsStory", name + ".wav");
                soundPlayer.Play();
                isspeaking = false;
                tlk = true;
                talktime = duration;
                talkped = speaker;
                mouthtimer = Game.GameTime;
            }


            else
            {
                UI.Notify("Voice Disabled.");
            }
        }
        /// <summary>
        /// Same as playlinenpc, but the talker is always the player, and the line plays only while
        /// pvlewnt is true.
        /// </summary>
        void playline(int duration, string name = "a_t3")
        {
            if (!disablesfx)
            {
                if (entityexist(talkped))
                {
                    talkped.Task.ClearAnimation("mp_facial", "mic_chatter");
                }
                if (pvlewnt)
                {
                    soundPlayer.SoundLocation = System.IO.Path.Combine("scripts", "ASafeHouseOnTheHillsStory", name + ".wav");
                    soundPlayer.Play();
                    isspeaking = false;
                    tlk = true;
                    talktime = duration;
                    talkped = Game.Player.Character;
                    mouthtimer = Game.GameTime;
                }
            }


            else
            {
                UI.Notify("Trevor Voice Disabled.");
            }
        }
        /// <summary>
        /// Plays scripts/ASafeHouseOnTheHillsStory/&lt;name&gt;.wav through the shared soundPlayer,
        /// without changing any talking state.
        /// </summary>
        void playsfx(string name)
        {
            if (!disablesfx)
            {



                soundPlayer.SoundLocation = System.IO.Path.Combine("scripts", "ASafeHouseOnTheHillsStory", name + ".wav");
                soundPlayer.Play();
            }
            else
            {
                UI.Notify("SFX Disabled.");
            }
        }
        /// <summary>
        /// Clears the ped's flee attributes and sets combat attribute 17. The rooftop pilot gets
        /// this in state 31.
        /// </summary>
        void removecower(Ped ped)
        {
            
            Function.Call(Hash.SET_PED_FLEE_ATTRIBUTES, new InputArgument[]
            {
                ped,
                0,
                0
            });
            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, new InputArgument[]
            {
                ped,
                17,
                1
            });
           
            Function.Call(Hash.SET_PED_FLEE_ATTRIBUTES, new InputArgument[]
            {
                ped,
                0,
                0
            });
            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, new InputArgument[]
            {
                ped,
                17,
                1
            });

        }
        /// <summary>
        /// Wraps DOES_ENTITY_EXIST. The loops use it to skip handles that were deleted or never
        /// created.
        /// </summary>
        bool entityexist(Entity entity)
        {
            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, new InputArgument[]
            {
                    entity
            }))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Wraps DOES_BLIP_EXIST. It guards every blip Remove that might run twice.
        /// </summary>
        bool blipexist(Blip blip)
        {
            if (Function.Call<bool>(Hash.DOES_BLIP_EXIST, new InputArgument[]
            {
                    blip
            }))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the spawn mode for spawnpedtolist. true means agenttrevgood and not in enemlist.
        /// false means agenttrevbad and in enemlist, so the ped is counted by the wave scans.
        /// </summary>
        void nextally(bool ally)
        {
            if (ally)
            {
                addrel = false;
                atel = false;
                nally = true;
            }
            else
            {
                addrel = true;
                atel = true;
                nally = false;
            }
        }

        /// <summary>
        /// Appends the player's outfit to the flat lists. outfitindex runs from startsegment to
        /// startsegment+14; the first 12 steps read components 0 to 11 and the last 3 read props 0
        /// to 2. With startsegment 15, for example, components are read while outfitindex is 15 to
        /// 26, and props while it is 27 to 29.
        /// </summary>
        void saveoutfitnew(int startsegment = 0)
        {
            outfitindex = startsegment;
            int limit = startsegment + 12;
            Ped player = Game.Player.Character;
            while (outfitindex < limit)
            {

                outfitdrawable.Add(Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, new InputArgument[]
                {
                    player,
                    outfitindex - startsegment
                }));
                outfittexture.Add(Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, new InputArgument[]
                {
                    player,
                    outfitindex - startsegment
                }));
                outfitindex++;
            }
            limit = startsegment + 15;
            while (outfitindex < limit)
            {

                outfitdrawable.Add(Function.Call<int>(Hash.GET_PED_PROP_INDEX, new InputArgument[]
                {
                    player,
                    outfitindex - startsegment - 12
                }));
                outfittexture.Add(Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, new InputArgument[]
                {
                    player,
                    outfitindex - startsegment - 12
                }));
                outfitindex++;
            }
        }
        /// <summary>
        /// Dresses a freemode male ped in one fixed set of components 0 to 11. The cutscene doubles
        /// and the nearby freemode peds in the cutscene steps get this clothing.
        /// </summary>
        void mpoutfit(Ped ped)
        {
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    0,
                    44,
                    0,
                    1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    1,
                    0,
                    2,
                    1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    2,
                    2,
                    1,
                    1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                3,
                1,
                0,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                4,
                1,
                1,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    5,
                    1,
                    2,
                    1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    6,
                    7,
                    2,
                    1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                7,
                1,
                2,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    8,
                    1,
                    0,
                    1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                9,
                0,
                2,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                ped,
                10,
                0,
                1,
                1
            });
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
            {
                    ped,
                    11,
                    4,
                    0,
                    1
            });

        }
        /// <summary>
        /// Reads entries startsegment to startsegment+14 and applies them to the player as
        /// components 0 to 11 and props 0 to 2. The lists must already hold at least
        /// startsegment+15 entries, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        void setoutfitnew(int startsegment = 0)
        {
            outfitindex = startsegment;
            int limit = startsegment + 12;
            Ped player = Game.Player.Character;
            while (outfitindex < limit)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, new InputArgument[]
                {
                    player,
                    outfitindex - startsegment,
                    outfitdrawable[outfitindex],
                    outfittexture[outfitindex],
                    1
                });
                outfitindex++;
            }
            limit = startsegment + 15;
            while (outfitindex < limit)
            {
                Function.Call(Hash.SET_PED_PROP_INDEX, new InputArgument[]
                {
                    player,
                    outfitindex - startsegment - 12,
                    outfitdrawable[outfitindex],
                    outfittexture[outfitindex],
                    1
                });
                outfitindex++;
            }
        }
		public static void ActivateMansionEntitySets(int MainFloor, int LowerFloor, int GarageFloor, int ID = 0)
        {
            // Only ID 0, the villa, is handled; any other ID changes nothing. The main floor gets
            // the AI, art, elevator, planter, pet and holiday sets, and the lower floor and the
            // garage get their own sets.
            if (ID == 0)
            {
				if (The_Richman_Villa_AfterParty)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_AFTERPARTY"
                    });
                }
                if (The_Richman_Villa_AI == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_AI_TABLETS_01"
                    });
                }
                if (The_Richman_Villa_AI == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_AI_TABLETS_02"
                    });
                }
                if (The_Richman_Villa_AI == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_AI_TABLETS_03"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_ART_COASTAL"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_ART_LOFT"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_ART_REGENCY"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_ELEV_CALI"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_ELEV_HOLLY"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_ELEV_LOFT"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_LOFT_SHELVING_PLANTER"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_LOFT_TROPHY_PLANTER"
                    });
                }
                // The card and poster sets are always enabled, whatever the settings are.
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    MainFloor,
                    "SET_MICHAEL_CARD"
                });
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    MainFloor,
                    "SET_MICHAEL_POSTER"
                });
                if (The_Richman_Villa_KennelCat)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_PET_CAT"
                    });
                }
                if (The_Richman_Villa_KennelDog)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_PET_DOG"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_REG_SHELVING_PLANTER"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_REG_TROPHY_PLANTER"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_SHELVING_PLANTER"
                    });
                }
                if (The_Richman_Villa_DecorStyle == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_STEP_COLLISION"
                    });
                }
                // Every holiday set is disabled when its flag is false and enabled when it is
                // true, so running this again after a flag change switches it over.
                if (!The_Richman_Villa_DecorationsLunarNewYear)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_LUNAR"
                    });
                }
                if (The_Richman_Villa_DecorationsLunarNewYear)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_LUNAR"
                    });
                }
                if (!The_Richman_Villa_DecorationsBirthday)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_BIRTHDAY"
                    });
                }
                if (The_Richman_Villa_DecorationsBirthday)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_BIRTHDAY"
                    });
                }
                if (!The_Richman_Villa_DecorationsHalloween)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_HALLOWEEN"
                    });
                }
                if (The_Richman_Villa_DecorationsHalloween)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_HALLOWEEN"
                    });
                }
                if (!The_Richman_Villa_DecorationsXmas)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_XMAS"
                    });
                }
                if (The_Richman_Villa_DecorationsXmas)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_XMAS"
                    });
                }
                if (!The_Richman_Villa_DecorationsXmas)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_XMAS"
                    });
                }
                if (The_Richman_Villa_DecorationsXmas)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_XMAS"
                    });
                }
                if (!The_Richman_Villa_DecorationsHalloween)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_HALLOWEEN"
                    });
                }
                if (The_Richman_Villa_DecorationsHalloween)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_HALLOWEEN"
                    });
                }
                if (!The_Richman_Villa_DecorationsNewYear)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_NEW_YEAR"
                    });
                }
                if (The_Richman_Villa_DecorationsNewYear)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_NEW_YEAR"
                    });
                }
                // When a room is turned off, the blocker for the current DecorStyle is enabled:
                // the loft, plain or regency variant for 0, 1 or 2.
                if (!The_Richman_Villa_ArcadeRoom)
                {
                    if (The_Richman_Villa_DecorStyle == 0)
                    {
                        Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                        {
                    MainFloor,
                    "SET_LOFT_ARCADE_BLOCKER"
                        });
                    }
                    if (The_Richman_Villa_DecorStyle == 1)
                    {
                        Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                        {
                    MainFloor,
                    "SET_ARCADE_BLOCKER"
                        });
                    }
                    if (The_Richman_Villa_DecorStyle == 2)
                    {
                        Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                        {
                    MainFloor,
                    "SET_REG_ARCADE_BLOCKER"
                        });
                    }
                }
                if (!The_Richman_Villa_PodiumRoom)
                {
                    if (The_Richman_Villa_DecorStyle == 0)
                    {
                        Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                        {
                    MainFloor,
                    "SET_LOFT_PODIUM_BLOCKER"
                        });
                    }
                    if (The_Richman_Villa_DecorStyle == 1)
                    {
                        Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                        {
                    MainFloor,
                    "SET_PODIUM_BLOCKER"
                        });
                    }
                    if (The_Richman_Villa_DecorStyle == 2)
                    {
                        Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                        {
                    MainFloor,
                    "SET_REG_PODIUM_BLOCKER"
                        });
                    }
                }
                // Every style and every wallpaper set is switched off before the chosen ones are
                // turned on, so only one style and one wallpaper stay active.
                for (int i = 0; i < 3; i++)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                    MainFloor,
                    MansionDecor[i].Item2
                    });
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                    MainFloor,
                    MansionDecor[i].Item3
                    });
                }
                for (int j = 0; j < MansionPattern.Count; j++)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                    MainFloor,
                    MansionPattern[j].Item2
                    });
                }
                // After the loops switch everything off, the style and tint sets for DecorStyle
                // and the wallpaper set for WallpaperStyle are enabled, and both get
                // The_Richman_Villa_Style as their color.
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    MainFloor,
                    MansionDecor[The_Richman_Villa_DecorStyle].Item3
                });
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    MainFloor,
                    MansionDecor[The_Richman_Villa_DecorStyle].Item2
                });
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    MainFloor,
                    MansionPattern[The_Richman_Villa_WallpaperStyle].Item2
                });
                Function.Call(Hash.SET_INTERIOR_PROP_COLOR, new InputArgument[]
                {
                    MainFloor,
                    MansionDecor[The_Richman_Villa_DecorStyle].Item2,
                    The_Richman_Villa_Style
                });
                Function.Call(Hash.SET_INTERIOR_PROP_COLOR, new InputArgument[]
                {
                    MainFloor,
                    MansionPattern[The_Richman_Villa_WallpaperStyle].Item2,
                    The_Richman_Villa_Style
                });
                if (The_Richman_Villa_WallpaperStyle == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_WALLPAPER_COASTAL"
                    });
                }
                if (The_Richman_Villa_WallpaperStyle == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_WALLPAPER_DECO"
                    });
                }
                if (The_Richman_Villa_WallpaperStyle == 3)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_WALLPAPER_POPART"
                    });
                }
                if (The_Richman_Villa_WallpaperStyle == 4)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_WALLPAPER_RUSTIC"
                    });
                }
                if (The_Richman_Villa_WallpaperStyle == 5)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_WALLPAPER_SAFARI"
                    });
                }
                if (The_Richman_Villa_WallpaperStyle == 6)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        MainFloor,
                        "SET_WALLPAPER_SUBTLE"
                    });
                }
                if (The_Richman_Villa_WindowsBlackedOut)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_ACCESS_BLOCKER"
                    });
                }
                if (!The_Richman_Villa_ArmouryRoom)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_ARMORY_BLOCKER"
                    });
                }
                // The lower floor always gets the base tablet set, and one variant is chosen by AI
                // just as on the main floor.
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    LowerFloor,
                    "SET_BASE_AI_TABLETS"
                });
                if (The_Richman_Villa_AI == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_AI_TABLETS_01"
                    });
                }
                if (The_Richman_Villa_AI == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_AI_TABLETS_02"
                    });
                }
                if (The_Richman_Villa_AI == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_AI_TABLETS_03"
                    });
                }
                // VaultCash n from 1 to 10 enables SET_BASE_VAULT_(n-1). With 3, for example,
                // SET_BASE_VAULT_02 is enabled.
                if (The_Richman_Villa_VaultCash == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_00"
                    });
                }
                if (The_Richman_Villa_VaultCash == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_01"
                    });
                }
                if (The_Richman_Villa_VaultCash == 3)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_02"
                    });
                }
                if (The_Richman_Villa_VaultCash == 4)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_03"
                    });
                }
                if (The_Richman_Villa_VaultCash == 5)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_04"
                    });
                }
                if (The_Richman_Villa_VaultCash == 6)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_05"
                    });
                }
                if (The_Richman_Villa_VaultCash == 7)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_06"
                    });
                }
                if (The_Richman_Villa_VaultCash == 8)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_07"
                    });
                }
                if (The_Richman_Villa_VaultCash == 9)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_08"
                    });
                }
                if (The_Richman_Villa_VaultCash == 10)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_VAULT_09"
                    });
                }
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    LowerFloor,
                    "SET_ELEV_STD"
                });
                // The mod-shop and podium blockers are handled both ways. Each one is enabled when
                // its room is off and disabled when it is on, on both the lower floor and the
                // garage.
                if (!The_Richman_Villa_VehicleModShopRoom)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_MOD_BLOCKER"
                    });
                }
                if (The_Richman_Villa_VehicleModShopRoom)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_MOD_BLOCKER"
                    });
                }
                // The vault door has two sets. When the room is off, the closed set is enabled and
                // the open set disabled; when it is on, it is the other way round.
                if (!The_Richman_Villa_VaultRoom)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_VAULT_DOOR_CLOSED"
                    });
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_VAULT_DOOR_OPEN"
                    });
                }
                if (The_Richman_Villa_VaultRoom)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_VAULT_DOOR_CLOSED"
                    });
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_VAULT_DOOR_OPEN"
                    });
                }
                Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                {
                    GarageFloor,
                    "SET_GAR_AI_TABLETS"
                });
                if (The_Richman_Villa_AI == 2)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_AI_TABLETS_01"
                    });
                }
                if (The_Richman_Villa_AI == 1)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_AI_TABLETS_02"
                    });
                }
                if (The_Richman_Villa_AI == 0)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        LowerFloor,
                        "SET_BASE_AI_TABLETS_03"
                    });
                }
                if (!The_Richman_Villa_VehicleModShopRoom)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        GarageFloor,
                        "SET_GAR_MOD_BLOCKER"
                    });
                }
                if (The_Richman_Villa_VehicleModShopRoom)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        GarageFloor,
                        "SET_GAR_MOD_BLOCKER"
                    });
                }
                if (!The_Richman_Villa_PodiumRoom)
                {
                    Function.Call(Hash.ENABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        GarageFloor,
                        "SET_GAR_PODIUM_BLOCKER"
                    });
                }
                if (The_Richman_Villa_PodiumRoom)
                {
                    Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[]
                    {
                        GarageFloor,
                        "SET_GAR_PODIUM_BLOCKER"
                    });
                }
                // All three interiors are refreshed at the end, so the enabled and disabled sets
                // show up in the world.
                Function.Call(Hash.REFRESH_INTERIOR, new InputArgument[]
                {
                    MainFloor
                });
                Function.Call(Hash.REFRESH_INTERIOR, new InputArgument[]
                {
                    LowerFloor
                });
                Function.Call(Hash.REFRESH_INTERIOR, new InputArgument[]
                {
                    GarageFloor
                });
            }
		}
		public static void RequestMansion_TheRichmanVilla()
        {
            // The three interior ids are read by coordinates before the IPL swap. When this runs
            // from state 0, the IPLs were already requested there, followed by a one-second wait.
            int MainFloor = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, new InputArgument[]
            {
                -1666.36f,
                478.92f,
                128.22f
            });
            int LowerFloor = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, new InputArgument[]
            {
                -1649.63f,
                480.97f,
                117.36f
            });
            int GarageFloor = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, new InputArgument[]
            {
                -1679.87f,
                493.59f,
                112.93f
            });
            // Only when the villa is enabled does this swap the original map sets for the
            // renovated ones and then apply the villa settings through ActivateMansionEntitySets
            // with ID 0.
            if (ASafehouseOnTheHills_Enable_The_Richman_Villa)
            {
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_generic"
                });
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_railings_m"
                });
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_railings_p"
                });
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_shutters"
                });
			    Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                     "m25_2_ch1_06e_mansion_interior_a"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "m25_2_ch1_06e_mansion_interior_b"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "m25_2_ch1_06e_mansion_interior_c"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "m25_2_ch1_06e_mansion_interior_d"
                });
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_original"
                });
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_props_original"
                });
                Function.Call(Hash.REMOVE_IPL, new InputArgument[]
                {
                    "hei_ch1_roads_original"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_shared"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "hei_ch1_06f_mansion_shared"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_private"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "hei_ch1_roads_mansion"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                   "hei_ch1_06e_mansion_player_bounds"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_railings_m"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                     "hei_ch1_06e_mansion_furniture"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "hei_ch1_06e_mansion_firepit"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                     "m25_2_mansion_gym"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "m25_2_dog_house"
                });
				 Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                    "m25_2_dog_house"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                   "hei_ch1_06f_mansion_original"
                });
                Function.Call(Hash.REQUEST_IPL, new InputArgument[]
                {
                   "hei_ch1_06f_mansion_shared"
                });
                ActivateMansionEntitySets(MainFloor, LowerFloor, GarageFloor, 0);
            }
		}
		            private GTA.Native.WeaponHash rndw()
            {
                // Draws a random integer with bounds 0 and 10 and maps it to a weapon, some given
                // as raw hashes. A value with no case falls back to the pistol.
                int pick = Function.Call<int>(GTA.Native.Hash.GET_RANDOM_INT_IN_RANGE, new InputArgument[]			{
                    0,
                    10
                });
                switch (pick)
                {
                    case 0:
                        return unchecked((GTA.Native.WeaponHash)(-1075685676));
                    case 1:
                        return unchecked((GTA.Native.WeaponHash)(-774507221));

                    case 2:
                        return GTA.Native.WeaponHash.BullpupRifle;
                    case 3:
                        return GTA.Native.WeaponHash.AssaultSMG;
                    case 4:
                        return (GTA.Native.WeaponHash)961495388;
                    case 5:
                        return GTA.Native.WeaponHash.AdvancedRifle;
                    case 6:
                        return GTA.Native.WeaponHash.SpecialCarbine;

                    case 7:
                        return GTA.Native.WeaponHash.AssaultShotgun;
                    case 8:
                        return GTA.Native.WeaponHash.PumpShotgun;
                    case 9:
                        return (GTA.Native.WeaponHash)2024373456;
                    case 10:
                        return GTA.Native.WeaponHash.APPistol;
                }
                return GTA.Native.WeaponHash.Pistol;
            }
        }
    }
