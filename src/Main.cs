/*
 * Runs a check on every tick: when the player holds no weapon and is free-aiming at a living ped
 * that the game reports as a player, pressing Interaction starts a timed sequence. The player ped
 * raises its hands, its health is set through a native, the target is ragdolled, and then the
 * player's tasks are cleared.
 */
using System;
using System.Windows.Forms;
using RDR2;
using RDR2.Math;
using RDR2.Native;
using Control = RDR2.Control;

namespace Red_Dead_Mod
{
    public class Main : Script
    {
        /// <summary>
        /// Holds the entity from the last successful free-aim query and is overwritten on each one.
        /// </summary>
        Entity pedtarget;
        /// <summary>
        /// Both are read once, when the script is constructed, so every tick reuses this same ped
        /// and player.
        /// </summary>
        Ped playerped = Game.Player.Character;
        Player player = Game.Player;

        public Main()
        {
            Tick += OnTick;
            KeyDown += OnKeyDown;
            Interval = 1;
        }
        void OnTick(object sender, EventArgs e)
        {
            OnKeyDown();
            if (CurrentPlayerWeapon() == WeaponHash.Unarmed)
            {
                OutputArgument resultIfPlayerIsTarggeting = new OutputArgument();
                if (player.IsTargettingAnything)
                {
                    // The native reports whether anything is being aimed at and writes that entity
                    // into the output argument, which is read only when it returns true.
                    if (Function.Call<bool>(Hash.GET_ENTITY_PLAYER_IS_FREE_AIMING_AT, player, resultIfPlayerIsTarggeting))
                    {
                        pedtarget = resultIfPlayerIsTarggeting.GetResult<Entity>();

                        if (Function.Call<bool>(Hash.IS_PED_A_PLAYER, pedtarget) && pedtarget.IsAlive)
                        {
                              if (Game.IsControlJustPressed(2, Control.Interaction))
                            {
                                playerped.Task.HandsUp(1000);
                                // The waits add up to 2700 ms (200 + 1500 + 1000) between the
                                // hands-up task and clearing all tasks.
                                Wait(200);
                                Function.Call(Hash.SET_ENTITY_HEALTH, playerped, 0, 0,99999 );
                                Wait(1500);
                                Function.Call(Hash.SET_PED_TO_RAGDOLL, pedtarget, true);
                                Wait(1000);
                                playerped.Task.ClearAll();




                            }
                        }

                    }
                }

            }

        }

        // logica para pegar a arma atual do player.
        WeaponHash CurrentPlayerWeapon()
        {
            OutputArgument PlayerPedWeapon_ = new OutputArgument();
            // The current weapon is written into the output argument and then read back as a
            // WeaponHash.
            Function.Call(Hash.GET_CURRENT_PED_WEAPON, playerped, PlayerPedWeapon_, 0, 0, 1);
            WeaponHash PlayerPedWeaponHash = PlayerPedWeapon_.GetResult<WeaponHash>();
            return PlayerPedWeaponHash;
        }



        
        void OnKeyDown()
        {
        }
        void OnKeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
