// Stands in for the game and ScriptHookVDotNet v2: the host's side of the stand-in world.
// It holds the entities, blips, clock and screen text, answers the natives, and lets a host
// run frames and act for the player. No rendering and no AI: peds stay where they are put.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public static class Host
    {
        internal const int FrameTime = 33;
        const int CutsceneTime = 5000;
        const int RespawnTime = 5000;

        internal static int Time;
        internal static Player Player;
        internal static bool Pressed;
        internal static Vector3? Shot;
        internal static readonly List<Script> Scripts = new List<Script>();
        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        static readonly Random random = new Random();
        static readonly Dictionary<string, int> interiors = new Dictionary<string, int>();
        static readonly Dictionary<Tuple<object, string, object>, int> outfits = new Dictionary<Tuple<object, string, object>, int>();
        static int cutsceneEnd;
        static int diedAt;
        static string pendingText;

        public static string Subtitle { get; internal set; }
        public static string Help { get; internal set; }
        public static string Notification { get; internal set; }
        public static string Shard { get; internal set; }
        public static string Music { get; private set; }
        public static float TimeScale { get; private set; }
        /// <summary>Every native asked for, with its arguments, in order.</summary>
        public static readonly List<KeyValuePair<Hash, object[]>> Natives = new List<KeyValuePair<Hash, object[]>>();
        /// <summary>Map section name: true while requested, false once removed.</summary>
        public static readonly Dictionary<string, bool> MapSections = new Dictionary<string, bool>();
        /// <summary>Interior id: its entity sets that are on, with their colour (-1 for none).</summary>
        public static readonly Dictionary<int, Dictionary<string, int>> InteriorSets = new Dictionary<int, Dictionary<string, int>>();

        /// <summary>
        /// Makes a new world at game time 0 with the player, player_zero, on foot at the position.
        /// </summary>
        public static void Start(Vector3 playerPosition)
        {
            Time = 0;
            Pressed = false;
            Shot = null;
            Scripts.Clear();
            Entities.Clear();
            Blips.Clear();
            interiors.Clear();
            outfits.Clear();
            Natives.Clear();
            MapSections.Clear();
            InteriorSets.Clear();
            cutsceneEnd = 0;
            diedAt = -1;
            Subtitle = Help = Notification = Shard = Music = "";
            TimeScale = 1f;
            Player = new Player(World.CreatePed("player_zero", playerPosition, 0f));
        }

        /// <summary>
        /// One frame: brings a dead player back after RespawnTime, ticks every script, then
        /// lets the frame's press and shot go and moves the clock on.
        /// </summary>
        public static void Frame()
        {
            Ped player = Player.Character;
            if (player.IsDead && diedAt < 0)
            {
                diedAt = Time;
            }
            else if (player.IsDead && Time >= diedAt + RespawnTime)
            {
                player.Health = 200;
                diedAt = -1;
            }
            Shard = "";
            foreach (Script script in Scripts.ToArray())
            {
                script.RaiseTick();
            }
            Pressed = false;
            Shot = null;
            Time += FrameTime;
        }

        /// <summary>
        /// The player presses Context in the next frame.
        /// </summary>
        public static void Press()
        {
            Pressed = true;
        }

        /// <summary>
        /// The player fires in the next frame: the bullet lands at the target, and the nearest
        /// other living ped within 1 m of it that is not invincible dies.
        /// </summary>
        public static void Shoot(Vector3 target)
        {
            Shot = target;
            Ped hit = Entities.OfType<Ped>()
                .Where(p => p.Exists && p.IsAlive && !p.IsInvincible && p != Player.Character && p.Position.DistanceTo(target) <= 1f)
                .OrderBy(p => p.Position.DistanceTo(target)).FirstOrDefault();
            if (hit != null)
            {
                hit.Kill();
            }
        }

        /// <summary>
        /// The player, every blip, every living ped and every vehicle, the map sections and the
        /// entity sets on each interior, one line each.
        /// </summary>
        public static string Look()
        {
            Ped me = Player.Character;
            StringBuilder text = new StringBuilder();
            text.AppendLine("player " + me.Model + " at " + Format(me.Position) + (me.IsDead ? ", dead" : ", alive") + ", wanted " + Player.WantedLevel);
            foreach (Blip blip in Blips.Where(b => b.Exists))
            {
                text.AppendLine(("blip " + blip.Name).Trim() + " (" + blip.Color + ") at " + Format(blip.Position));
            }
            foreach (Ped ped in Entities.OfType<Ped>().Where(p => p.Exists && p.IsAlive && p != me))
            {
                text.AppendLine("ped " + ped.Model + " at " + Format(ped.Position));
            }
            foreach (Vehicle vehicle in Entities.OfType<Vehicle>().Where(v => v.Exists))
            {
                text.AppendLine("vehicle " + vehicle.Model + " at " + Format(vehicle.Position) + (vehicle.IsDead ? ", wrecked" : ""));
            }
            text.AppendLine("map sections loaded: " + string.Join(", ", MapSections.Where(s => s.Value).Select(s => s.Key)));
            text.AppendLine("map sections removed: " + string.Join(", ", MapSections.Where(s => !s.Value).Select(s => s.Key)));
            foreach (KeyValuePair<int, Dictionary<string, int>> interior in InteriorSets)
            {
                text.AppendLine("interior " + interior.Key + ": " + string.Join(", ", interior.Value.Select(s => s.Value < 0 ? s.Key : s.Key + " colour " + s.Value)));
            }
            return text.ToString();
        }

        static string Format(Vector3 v)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00}, {1:0.00}, {2:0.00}", v.X, v.Y, v.Z);
        }

        static Dictionary<string, int> Sets(object interior)
        {
            Dictionary<string, int> sets;
            if (!InteriorSets.TryGetValue((int)interior, out sets))
            {
                sets = InteriorSets[(int)interior] = new Dictionary<string, int>();
            }
            return sets;
        }

        static Tuple<object, string, object> OutfitKey(object ped, string kind, object slot)
        {
            return Tuple.Create(ped, kind, slot);
        }

        static int Outfit(object ped, string kind, object slot)
        {
            int value;
            return outfits.TryGetValue(OutfitKey(ped, kind, slot), out value) ? value : 0;
        }

        /// <summary>
        /// Answers a native: those with a result or with state the host shows are worked out
        /// here; every other one is only recorded.
        /// </summary>
        internal static object Native(Hash hash, InputArgument[] arguments)
        {
            object[] a = arguments.Select(x => x.Value).ToArray();
            Natives.Add(new KeyValuePair<Hash, object[]>(hash, a));
            switch (hash)
            {
                case Hash.DOES_ENTITY_EXIST:
                    return a[0] is Entity && ((Entity)a[0]).Exists;
                case Hash.DOES_BLIP_EXIST:
                    return a[0] is Blip && ((Blip)a[0]).Exists;
                case Hash.GET_RANDOM_INT_IN_RANGE:
                    return random.Next((int)a[0], (int)a[1]);
                case Hash.START_CUTSCENE:
                    cutsceneEnd = Time + CutsceneTime;
                    break;
                case Hash.STOP_CUTSCENE_IMMEDIATELY:
                    cutsceneEnd = Time;
                    break;
                case Hash.IS_CUTSCENE_ACTIVE:
                    return Time < cutsceneEnd;
                case Hash.GET_INTERIOR_AT_COORDS:
                    string point = string.Join(" ", a);
                    int id;
                    if (!interiors.TryGetValue(point, out id))
                    {
                        id = interiors[point] = interiors.Count + 1;
                    }
                    return id;
                case Hash.SET_PED_COMPONENT_VARIATION:
                case Hash.SET_PED_PROP_INDEX:
                    string kind = hash == Hash.SET_PED_PROP_INDEX ? "prop" : "component";
                    outfits[OutfitKey(a[0], kind + "drawable", a[1])] = (int)a[2];
                    outfits[OutfitKey(a[0], kind + "texture", a[1])] = (int)a[3];
                    break;
                case Hash.GET_PED_DRAWABLE_VARIATION:
                    return Outfit(a[0], "componentdrawable", a[1]);
                case Hash.GET_PED_TEXTURE_VARIATION:
                    return Outfit(a[0], "componenttexture", a[1]);
                case Hash.GET_PED_PROP_INDEX:
                    return Outfit(a[0], "propdrawable", a[1]);
                case Hash.GET_PED_PROP_TEXTURE_INDEX:
                    return Outfit(a[0], "proptexture", a[1]);
                case Hash.HAS_BULLET_IMPACTED_IN_AREA:
                    return Shot.HasValue && Shot.Value.DistanceTo(new Vector3((float)a[0], (float)a[1], (float)a[2])) <= Convert.ToSingle(a[3]);
                case Hash.IS_PLAYER_FREE_AIMING_AT_ENTITY:
                    return Shot.HasValue && Shot.Value.DistanceTo(((Entity)a[1]).Position) <= 1f;
                case Hash.HAS_SCALEFORM_MOVIE_LOADED:
                    return true;
                case Hash.IS_CUTSCENE_PLAYBACK_FLAG_SET:
                case Hash.HAS_NAMED_PTFX_ASSET_LOADED:
                    return false;
                case Hash.GET_CLOCK_DAY_OF_WEEK:
                    // A game day lasts 48 minutes.
                    return Time / (48 * 60 * 1000) % 7;
                case Hash.REQUEST_IPL:
                case Hash.REMOVE_IPL:
                    MapSections[(string)a[0]] = hash == Hash.REQUEST_IPL;
                    break;
                case Hash.ENABLE_INTERIOR_PROP:
                    if ((string)a[1] != "" && !Sets(a[0]).ContainsKey((string)a[1]))
                    {
                        Sets(a[0])[(string)a[1]] = -1;
                    }
                    break;
                case Hash.DISABLE_INTERIOR_PROP:
                    Sets(a[0]).Remove((string)a[1]);
                    break;
                case Hash.SET_INTERIOR_PROP_COLOR:
                    if (Sets(a[0]).ContainsKey((string)a[1]))
                    {
                        Sets(a[0])[(string)a[1]] = (int)a[2];
                    }
                    break;
                case Hash.TRIGGER_MUSIC_EVENT:
                    Music = (string)a[0];
                    break;
                case Hash.SET_TIME_SCALE:
                    TimeScale = (float)a[0];
                    break;
                case Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME:
                    pendingText = (string)a[0];
                    break;
                case Hash.END_TEXT_COMMAND_DISPLAY_HELP:
                    Help = pendingText;
                    break;
                case Hash.END_TEXT_COMMAND_THEFEED_POST_TICKER:
                    Notification = pendingText;
                    break;
            }
            return null;
        }
    }
}
