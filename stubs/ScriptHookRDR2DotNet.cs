// A plain stand-in for ScriptHookRDR2 .NET and the game.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace RDR2
{
    /// <summary>
    /// Imitates the scripting API and the game with plain in-memory objects. Tick fires only when
    /// RaiseTick is called, and Tasks only records each call as a string. IsControlJustPressed
    /// ignores the group and just compares with JustPressed. Function.Call handles five hashes by
    /// reading or setting fields of the object in its first argument.
    /// </summary>
    public class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public int Interval { get; set; }
        public void Wait(int ms) => Thread.Sleep(ms);
        public void RaiseTick() => Tick?.Invoke(this, EventArgs.Empty);
    }

    public class Entity
    {
        public int Health { get; set; } = 100;
        public bool IsAlive => Health > 0;
    }

    public class Ped : Entity
    {
        public bool IsPlayer { get; set; }
        public bool IsRagdoll { get; set; }
        public WeaponHash Weapon { get; set; }
        public Tasks Task { get; } = new Tasks();
    }

    public class Tasks : List<string>
    {
        public void HandsUp(int duration) => Add("HandsUp " + duration);
        public void ClearAll() => Add("ClearAll");
    }

    public class Player
    {
        public Ped Character { get; } = new Ped();
        public Entity AimedAt { get; set; }
        public bool IsTargettingAnything => AimedAt != null;
    }

    public static class Game
    {
        public static Player Player { get; set; }
        public static Control? JustPressed { get; set; }
        public static bool IsControlJustPressed(int group, Control control) => JustPressed == control;
    }

    public enum Control { Interaction }

    public enum WeaponHash { Unarmed, Revolver }
}

namespace RDR2.Math
{
    public struct Vector3 { }
}

namespace RDR2.Native
{
    public enum Hash { GET_CURRENT_PED_WEAPON, GET_ENTITY_PLAYER_IS_FREE_AIMING_AT, IS_PED_A_PLAYER, SET_ENTITY_HEALTH, SET_PED_TO_RAGDOLL }

    public class InputArgument
    {
        public object Value;
        public static implicit operator InputArgument(Entity value) => new InputArgument { Value = value };
        public static implicit operator InputArgument(Player value) => new InputArgument { Value = value };
        public static implicit operator InputArgument(int value) => new InputArgument { Value = value };
        public static implicit operator InputArgument(bool value) => new InputArgument { Value = value };
    }

    public class OutputArgument : InputArgument
    {
        public T GetResult<T>() => (T)Value;
    }

    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] args) => Call<object>(hash, args);

        public static T Call<T>(Hash hash, params InputArgument[] args)
        {
            var ped = args[0].Value as Ped;
            switch (hash)
            {
                case Hash.GET_CURRENT_PED_WEAPON:
                    args[1].Value = ped.Weapon;
                    break;
                case Hash.GET_ENTITY_PLAYER_IS_FREE_AIMING_AT:
                    args[1].Value = ((Player)args[0].Value).AimedAt;
                    return (T)(object)(args[1].Value != null);
                case Hash.IS_PED_A_PLAYER:
                    return (T)(object)ped.IsPlayer;
                case Hash.SET_ENTITY_HEALTH:
                    ped.Health = (int)args[1].Value;
                    break;
                case Hash.SET_PED_TO_RAGDOLL:
                    ped.IsRagdoll = true;
                    break;
            }
            return default(T);
        }
    }
}
