// Stands in for the game and ScriptHookVDotNet v2: only the members the mission script calls.
// No rendering: markers, explosions and fades draw nothing; screen text is kept on Host.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA.Math;

namespace GTA
{
    /// <summary>
    /// A script is ticked by Host.Frame from its creation on. Wait and Yield pass game time
    /// instead of handing the frame back to the game.
    /// </summary>
    public abstract class Script
    {
        protected Script()
        {
            Host.Scripts.Add(this);
        }

        public event EventHandler Tick;

        internal void RaiseTick()
        {
            if (Tick != null)
            {
                Tick(this, EventArgs.Empty);
            }
        }

        public static void Wait(int ms)
        {
            Host.Time += ms;
        }

        public static void Yield()
        {
            Host.Time += Host.FrameTime;
        }
    }

    public static class Game
    {
        public static Player Player { get { return Host.Player; } }
        public static int GameTime { get { return Host.Time; } }

        /// <summary>
        /// Jenkins' one-at-a-time hash of the lower-case text.
        /// </summary>
        public static int GenerateHash(string input)
        {
            uint hash = 0;
            foreach (char c in (input ?? "").ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }

        /// <summary>
        /// The index is ignored and only Context can be true, in the frame after Host.Press;
        /// ScriptHookVDotNet asks the game for any control.
        /// </summary>
        public static bool IsControlJustPressed(int index, Control control)
        {
            return control == Control.Context && Host.Pressed;
        }

        public static void FadeScreenIn(int time) { }
        public static void FadeScreenOut(int time) { }
    }

    public static class World
    {
        public static int AddRelationshipGroup(string groupName)
        {
            return Game.GenerateHash(groupName);
        }

        public static void SetRelationshipBetweenGroups(Relationship relationship, int group1, int group2) { }

        public static Blip CreateBlip(Vector3 position)
        {
            return new Blip(position, null, true);
        }

        /// <summary>
        /// dynamic and placeOnGround are ignored: the prop stays at the given height, unlike
        /// ScriptHookVDotNet with placeOnGround.
        /// </summary>
        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            return new Prop(model, position) { Rotation = rotation };
        }

        /// <summary>
        /// Never null, even for a model with no name, where ScriptHookVDotNet gives null when the
        /// model does not load.
        /// </summary>
        public static Ped CreatePed(Model model, Vector3 position, float heading)
        {
            return new Ped(model, position) { Heading = heading };
        }

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading)
        {
            return new Vehicle(model, position) { Heading = heading };
        }

        public static Ped[] GetNearbyPeds(Vector3 position, float radius, Model model)
        {
            return Nearby<Ped>(position, radius, model);
        }

        public static Prop[] GetNearbyProps(Vector3 position, float radius, Model model)
        {
            return Nearby<Prop>(position, radius, model);
        }

        static T[] Nearby<T>(Vector3 position, float radius, Model model) where T : Entity
        {
            return Host.Entities.OfType<T>().Where(e => e.Exists && e.Model == model && e.Position.DistanceTo(position) <= radius).ToArray();
        }

        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color) { }
        public static void AddExplosion(Vector3 position, ExplosionType type, float radius, float cameraShake) { }
    }

    public static class UI
    {
        public static void ShowSubtitle(string message)
        {
            Host.Subtitle = message;
        }

        /// <summary>
        /// The duration is ignored; the text stays until the next help message.
        /// </summary>
        public static void ShowHelpMessage(string message, int duration)
        {
            Host.Help = message;
        }

        public static void Notify(string message)
        {
            Host.Notification = message;
        }
    }

    public sealed class UIText
    {
        public UIText(string caption, Point position, float scale, Color color, Font font, bool centered, bool shadow, bool outline)
        {
            Color = color;
        }

        public bool Enabled { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>
    /// Render2D shows, for this frame, the title and subtitle that the last CallFunction passed.
    /// </summary>
    public sealed class Scaleform
    {
        static int lastHandle;
        string text = "";

        public Scaleform(string scaleformID)
        {
            Handle = ++lastHandle;
        }

        public int Handle { get; private set; }

        public void CallFunction(string function, params object[] arguments)
        {
            text = string.Join(" / ", arguments);
        }

        public void Render2D()
        {
            Host.Shard = text;
        }
    }

    public sealed class Camera
    {
    }

    /// <summary>
    /// Members number from 0 in order, so their values are not the game's.
    /// </summary>
    public enum Font { HouseScript }
    public enum Control { Context }
    public enum Relationship { Companion, Hate }
    public enum MarkerType { VerticalCylinder }
    public enum BlipColor { Yellow, Blue, Red }
    public enum BlipSprite { Enemy }
    public enum VehicleSeat { Driver, Passenger, LeftRear, RightRear }
    public enum VehicleLockStatus { LockedForPlayer, Unlocked }
    public enum ExplosionType { StickyBomb }
}
