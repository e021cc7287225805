// Does the host's part: one Tick of Main in a stand-in world set from WEAPON TARGET PRESS.
using System;
using RDR2;

namespace Red_Dead_Mod
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var target = new Ped { IsPlayer = args[1] != "ped", Health = args[1] == "dead" ? 0 : 100 };
            Game.Player = new Player { AimedAt = args[1] == "none" ? null : target };
            Ped player = Game.Player.Character;
            player.Weapon = (WeaponHash)Enum.Parse(typeof(WeaponHash), args[0]);
            Game.JustPressed = args[2] == "yes" ? Control.Interaction : (Control?)null;
            new Red_Dead_Mod.Main().RaiseTick();
            Console.WriteLine($"health {player.Health}, tasks [{string.Join(", ", player.Task)}], ragdoll {target.IsRagdoll}");
        }
    }
}
