// Stands in for the game and ScriptHookVDotNet v2: only the members the mission script calls.
// Function.Call hands each native to the stand-in world (Host.Native), which answers it.
using System;

namespace GTA.Native
{
    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] arguments)
        {
            Host.Native(hash, arguments);
        }

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            object result = Host.Native(hash, arguments);
            // Natives the host does not answer give default(T): 0, false or null, not the game's
            // result.
            return result == null ? default(T) : (T)Convert.ChangeType(result, typeof(T));
        }
    }

    public class InputArgument
    {
        internal readonly object Value;

        InputArgument(object value)
        {
            Value = value;
        }

        public static implicit operator InputArgument(int value) { return new InputArgument(value); }
        public static implicit operator InputArgument(float value) { return new InputArgument(value); }
        public static implicit operator InputArgument(double value) { return new InputArgument((float)value); }
        public static implicit operator InputArgument(bool value) { return new InputArgument(value); }
        public static implicit operator InputArgument(string value) { return new InputArgument(value); }
        /// <summary>
        /// Entities, players, blips and models reach the host as the objects themselves, not as the
        /// handles or hashes ScriptHookVDotNet passes.
        /// </summary>
        public static implicit operator InputArgument(Entity value) { return new InputArgument(value); }
        public static implicit operator InputArgument(Player value) { return new InputArgument(value); }
        public static implicit operator InputArgument(Blip value) { return new InputArgument(value); }
        public static implicit operator InputArgument(Model value) { return new InputArgument(value); }
    }

    /// <summary>
    /// Numbered from 0 in order, as is WeaponHash, not by the game's hashes.
    /// </summary>
    public enum Hash : ulong
    {
        ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME,
        BEGIN_TEXT_COMMAND_DISPLAY_HELP,
        BEGIN_TEXT_COMMAND_THEFEED_POST,
        DISABLE_INTERIOR_PROP,
        DOES_BLIP_EXIST,
        DOES_ENTITY_EXIST,
        ENABLE_INTERIOR_PROP,
        END_TEXT_COMMAND_DISPLAY_HELP,
        END_TEXT_COMMAND_THEFEED_POST_MESSAGETEXT_WITH_CREW_TAG,
        END_TEXT_COMMAND_THEFEED_POST_TICKER,
        GET_CLOCK_DAY_OF_WEEK,
        GET_INTERIOR_AT_COORDS,
        GET_PED_DRAWABLE_VARIATION,
        GET_PED_PROP_INDEX,
        GET_PED_PROP_TEXTURE_INDEX,
        GET_PED_TEXTURE_VARIATION,
        GET_RANDOM_INT_IN_RANGE,
        HAS_BULLET_IMPACTED_IN_AREA,
        HAS_NAMED_PTFX_ASSET_LOADED,
        HAS_SCALEFORM_MOVIE_LOADED,
        IS_CUTSCENE_ACTIVE,
        IS_CUTSCENE_PLAYBACK_FLAG_SET,
        IS_PLAYER_FREE_AIMING_AT_ENTITY,
        PLAY_SOUND_FRONTEND,
        REFRESH_INTERIOR,
        REGISTER_ENTITY_FOR_CUTSCENE,
        REMOVE_IPL,
        REQUEST_CUTSCENE_WITH_PLAYBACK_LIST,
        REQUEST_IPL,
        REQUEST_NAMED_PTFX_ASSET,
        REQUEST_SCRIPT_AUDIO_BANK,
        REQUEST_STREAMED_TEXTURE_DICT,
        SET_AUDIO_FLAG,
        SET_INTERIOR_PROP_COLOR,
        SET_PED_COMBAT_ATTRIBUTES,
        SET_PED_COMPONENT_VARIATION,
        SET_PED_CONFIG_FLAG,
        SET_PED_FLEE_ATTRIBUTES,
        SET_PED_HEARING_RANGE,
        SET_PED_PROP_INDEX,
        SET_PED_SEEING_RANGE,
        SET_TIME_SCALE,
        START_CUTSCENE,
        STOP_CUTSCENE_IMMEDIATELY,
        TASK_HELI_MISSION,
        TRIGGER_MUSIC_EVENT,
    }

    public enum WeaponHash : uint
    {
        Unarmed,
        Pistol,
        APPistol,
        AssaultSMG,
        AdvancedRifle,
        BullpupRifle,
        CarbineRifle,
        SpecialCarbine,
        AssaultShotgun,
        PumpShotgun
    }
}
