/*
 * Runs Program.Main once per case, then checks the player's recorded tasks, the player's health
 * and the target's ragdoll flag. Only the unarmed, player-target, pressed case runs the sequence;
 * changing any one of the three arguments leaves everything untouched.
 */
using RDR2;
using Xunit;

namespace Red_Dead_Mod.Tests
{
    public class MainTests
    {
        [Theory]
        [InlineData("Unarmed player yes", "HandsUp 1000,ClearAll")]
        [InlineData("Revolver player yes", "")]
        [InlineData("Unarmed ped yes", "")]
        [InlineData("Unarmed dead yes", "")]
        [InlineData("Unarmed player no", "")]
        public void OneTickRunsTheSequenceOnlyWhenEveryCheckPasses(string arguments, string tasks)
        {
            // Main assigns a new Game.Player and Game.JustPressed on each call, so cases share no
            // state.
            Program.Main(arguments.Split(' '));
            Ped player = Game.Player.Character;
            Assert.Equal(tasks, string.Join(",", player.Task));
            Assert.Equal(tasks == "" ? 100 : 0, player.Health);
            Assert.Equal(tasks != "", ((Ped)Game.Player.AimedAt).IsRagdoll);
        }
    }
}
