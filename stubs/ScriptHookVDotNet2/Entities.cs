// Stands in for the game and ScriptHookVDotNet v2: only the members the mission script calls.
// An entity exists from its creation until Delete(); a ped or vehicle is dead at Health 0.
// Peds do not move on their own: their tasks are taken and not carried out.
using System;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public abstract class Entity
    {
        internal bool Exists = true;
        Vector3 position;
        Entity attachedTo;
        Vector3 attachOffset;
        Blip blip;

        protected Entity(Model model, Vector3 position)
        {
            Model = model;
            this.position = position;
            Host.Entities.Add(this);
        }

        public Model Model { get; private set; }
        public Vector3 Rotation { get; set; }
        public float Heading { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool HasCollision { get; set; } = true;
        public bool FreezePosition { get; set; }
        public bool IsInvincible { get; set; }
        public int Health { get; set; } = 200;
        public bool IsDead { get { return Health <= 0; } }
        public bool IsAlive { get { return !IsDead; } }

        /// <summary>
        /// An attached entity goes where its parent goes, at the attach offset.
        /// </summary>
        public Vector3 Position
        {
            get
            {
                if (attachedTo == null)
                {
                    return position;
                }
                Vector3 parent = attachedTo.Position;
                return new Vector3(parent.X + attachOffset.X, parent.Y + attachOffset.Y, parent.Z + attachOffset.Z);
            }
            set
            {
                attachedTo = null;
                position = value;
            }
        }

        public void Delete()
        {
            Exists = false;
            CurrentBlip.Remove();
        }

        public void AttachTo(Entity entity, int boneIndex)
        {
            AttachTo(entity, boneIndex, new Vector3(), new Vector3());
        }

        public void AttachTo(Entity entity, int boneIndex, Vector3 position, Vector3 rotation)
        {
            attachedTo = entity;
            attachOffset = position;
        }

        public Blip AddBlip()
        {
            blip = new Blip(new Vector3(), this, true);
            return blip;
        }

        /// <summary>
        /// Never null: with no blip it is a blip that does not exist.
        /// </summary>
        public Blip CurrentBlip
        {
            get { return blip ?? new Blip(Position, this, false); }
        }
    }

    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position) : base(model, position)
        {
        }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(Model model, Vector3 position) : base(model, position)
        {
        }

        public VehicleLockStatus LockStatus { get; set; }
        public bool EngineRunning { get; set; }
        public float EngineHealth { get; set; }

        /// <summary>
        /// Wrecks the vehicle and kills whoever sits in it.
        /// </summary>
        public void Explode()
        {
            Health = 0;
            foreach (Entity entity in Host.Entities)
            {
                Ped ped = entity as Ped;
                if (ped != null && ped.Vehicle == this)
                {
                    ped.Kill();
                }
            }
        }
    }

    public sealed class Ped : Entity
    {
        internal Vehicle Vehicle;

        internal Ped(Model model, Vector3 position) : base(model, position)
        {
            Task = new Tasks();
            Weapons = new WeaponCollection();
        }

        public Tasks Task { get; private set; }
        public WeaponCollection Weapons { get; private set; }
        public int RelationshipGroup { get; set; }

        /// <summary>
        /// True for the player in the frame in which the host fires his shot.
        /// </summary>
        public bool IsShooting
        {
            get { return Host.Shot.HasValue && this == Game.Player.Character; }
        }

        /// <summary>
        /// Seats the ped: he stays at the vehicle's position from now on.
        /// </summary>
        public void SetIntoVehicle(Vehicle vehicle, VehicleSeat seat)
        {
            Vehicle = vehicle;
            AttachTo(vehicle, 0);
        }

        public void Kill()
        {
            Health = 0;
        }

        public bool IsInVehicle()
        {
            return Vehicle != null && Vehicle.Exists;
        }

        public void RandomizeOutfit()
        {
        }
    }

    /// <summary>
    /// Tasks are taken and not carried out: no AI moves a ped.
    /// </summary>
    public sealed class Tasks
    {
        public void UseMobilePhone() { }
        public void PutAwayMobilePhone() { }
        public void FightAgainst(Ped target) { }
        public void FightAgainstHatedTargets(float radius) { }
        public void GoTo(Entity target) { }
        public void GoTo(Vector3 position) { }
        public void GoTo(Vector3 position, bool ignorePaths) { }
        public void RunTo(Vector3 position) { }
        public void TurnTo(Vector3 position) { }
        public void ClearAll() { }
        public void ClearAnimation(string animDict, string animName) { }
    }

    public sealed class WeaponCollection
    {
        public void Give(WeaponHash weapon, int ammoCount, bool equipNow, bool isAmmoLoaded) { }
        public void Select(WeaponHash weapon) { }
    }

    public sealed class Blip
    {
        internal bool Exists;
        readonly Entity entity;
        readonly Vector3 position;

        internal Blip(Vector3 position, Entity entity, bool exists)
        {
            this.position = position;
            this.entity = entity;
            Exists = exists;
            if (exists)
            {
                Host.Blips.Add(this);
            }
        }

        /// <summary>
        /// A blip on an entity stands where the entity stands.
        /// </summary>
        public Vector3 Position
        {
            get { return entity == null ? position : entity.Position; }
        }

        public BlipSprite Sprite { get; set; }
        public BlipColor Color { get; set; }
        public string Name { get; set; }
        public bool ShowRoute { get; set; }
        public bool IsShortRange { get; set; }
        public float Scale { get; set; } = 1f;

        public void Remove()
        {
            Exists = false;
        }
    }

    /// <summary>
    /// Every model with a name is in the game files and loads at once; one with no name is not valid.
    /// </summary>
    public struct Model
    {
        readonly string name;

        public Model(string name)
        {
            this.name = name;
        }

        public static implicit operator Model(string name)
        {
            return new Model(name);
        }

        public bool IsValid { get { return !string.IsNullOrEmpty(name); } }
        public bool IsInCdImage { get { return IsValid; } }
        public bool IsLoaded { get { return IsValid; } }

        public bool Request(int timeout)
        {
            return IsLoaded;
        }

        public static bool operator ==(Model left, Model right)
        {
            return string.Equals(left.name, right.name, StringComparison.OrdinalIgnoreCase);
        }

        public static bool operator !=(Model left, Model right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is Model && this == (Model)obj;
        }

        public override int GetHashCode()
        {
            return Game.GenerateHash(name);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class Player
    {
        internal Player(Ped character)
        {
            Character = character;
        }

        public Ped Character { get; private set; }
        public int WantedLevel { get; set; }
    }
}
