/*
 * Drives the screen flow with the fixture's keyboard helpers and checks where each choice lands.
 * It covers the credits and instructions pages, the order of the editor menu's five entries, the
 * trial lock on high scores and the editor, and when the buy offer appears. It also follows a game
 * that ends by collision through initials entry to the high score table. Guide's trial flag and
 * the signed-in gamer slots are static, so tests that change them restore them in finally blocks.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using EnumeratorCollection;
using ScreenHandler.ScreenEngine;
using Xunit;

namespace Ripple.Tests
{
    /// <summary>
    /// The screens as Ripple.Update joins them, driven by the keyboard.
    /// </summary>
    [Collection("game")]
    public class FlowTests
    {
        private readonly GameFixture fixture;

        public FlowTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Joins a word's letter characters so its text can be compared with a plain string.
        /// </summary>
        private static string Text(Word word)
        {
            return string.Concat(word.GetLetters.Select(letter => letter.Character));
        }

        [Fact]
        public void CreditsAndInstructionsOpenFromTheMenuAndBackReturnsToTheTitle()
        {
            // Menu entries 2 and 3 open credits and instructions; Escape from either returns to
            // the title before the next one is tried.
            foreach (var (entry, state) in new[] { (2, EGameState.CREDITS_SCREEN), (3, EGameState.Instructions) })
            {
                fixture.OpenMenu();
                fixture.Choose(entry);
                Assert.Equal(state, Ripple.GameState);

                fixture.Press(Keys.Escape);
                Assert.Equal(EGameState.TITLE_SCREEN, Ripple.GameState);
            }
        }

        [Fact]
        public void TheEditorMenusEntriesReachTheCreatorStatesInOrderAndBackTheTitle()
        {
            EGameState[] served = { EGameState.HELP1_SCREEN, EGameState.HELP2_SCREEN, EGameState.HELP3_SCREEN,
                EGameState.HELP4_SCREEN, EGameState.HELP5_SCREEN };
            for (int entry = 0; entry < served.Length; entry++)
            {
                // A new screen each time starts the cursor on the first entry, so entry Downs land
                // on entry number entry.
                BehaviorScreen behavior = new BehaviorScreen(fixture.Game.Clock);
                for (int i = 0; i < entry; i++)
                {
                    // Keys go to this screen alone, so the test reads its IsFinished and
                    // NextScreen rather than the game state.
                    fixture.Push(behavior, Keys.Down);
                }
                fixture.Push(behavior, Keys.Space);
                Assert.True(behavior.IsFinished);
                Assert.Equal(served[entry], behavior.NextScreen);
            }

            BehaviorScreen leaving = new BehaviorScreen(fixture.Game.Clock);
            fixture.Push(leaving, Keys.Escape);
            Assert.Equal(EGameState.TITLE_SCREEN, leaving.NextScreen);
        }

        [Fact]
        public void TrialKeepsHighScoresAndTheEditorClosedUntilBought()
        {
            TitleScreen title = new TitleScreen(fixture.Game.Clock);
            // The title is updated once and given six seconds before Enter, after which its menu
            // words are in the scene to be read.
            title.Update(fixture.Game.Clock.TotalGameTime, fixture.Game.Clock.ElapsedGameTime);
            fixture.Game.Tick(6);
            fixture.Push(title, Keys.Enter);
            Word[] red = title.Scene.OfType<Word>().Where(word => word.Color == Color.Red).ToArray();
            // In trial mode exactly these two entries are drawn red.
            Assert.Equal(new[] { "high scores", "enemy editor" }, red.Select(Text));

            try
            {
                fixture.OpenMenu();
                // While in trial, entries 1 and 4 leave the game on the title, so the second
                // choice follows without a new OpenMenu.
                fixture.Choose(1);
                Assert.Equal(EGameState.TITLE_SCREEN, Ripple.GameState);
                fixture.Choose(4);
                Assert.Equal(EGameState.TITLE_SCREEN, Ripple.GameState);

                // Once bought, the same entries open the high score screen and the editor menu.
                Guide.SimulateTrialMode = false;
                fixture.OpenMenu();
                fixture.Choose(1);
                Assert.Equal(EGameState.HIGH_SCORE_SCREEN, Ripple.GameState);

                fixture.OpenMenu();
                fixture.Choose(4);
                Assert.Equal(EGameState.BEHAVIOR_SCREEN, Ripple.GameState);
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void BuyIsOfferedOnlyWhileAGamerWhoMayBuyIsSignedIn()
        {
            // A gamer signed in to Live and allowed to buy is placed in slot One, where the title
            // screen finds them.
            SignedInGamer gamer = new SignedInGamer { IsSignedInToLive = true };
            gamer.Privileges.AllowPurchaseContent = true;
            try
            {
                Gamer.SignedInGamers[PlayerIndex.One] = gamer;
                TitleScreen title = new TitleScreen(fixture.Game.Clock);
                title.Update(fixture.Game.Clock.TotalGameTime, fixture.Game.Clock.ElapsedGameTime);
                fixture.Game.Tick(6);
                fixture.Push(title, Keys.Enter);
                Assert.Contains(title.Scene.OfType<Word>(), word => Text(word) == "buy full version");

                // Taking the right away and updating once drops the offer, so the title checks the
                // gamer again on update.
                gamer.Privileges.AllowPurchaseContent = false;
                title.Update(fixture.Game.Clock.TotalGameTime, fixture.Game.Clock.ElapsedGameTime);
                Assert.DoesNotContain(title.Scene.OfType<Word>(), word => Text(word) == "buy full version");
            }
            finally
            {
                // The slot is static, so it is emptied for later tests.
                Gamer.SignedInGamers[PlayerIndex.One] = null;
            }
        }

        [Fact]
        public void TouchingAnEnemyEndsTheGameAtTheInitialsScreenWithTheScore()
        {
            // Deleting the saved table starts from the built-in scores, in which 1234 is expected
            // to take index 4.
            File.Delete(Path.Combine(fixture.Storage, StaticVariables.ContainerName, StaticVariables.HighScoresPath));
            fixture.OpenMenu();
            fixture.Choose(0);
            Assert.Equal(EGameState.PLAY_GAME, Ripple.GameState);

            Level level = Ripple.Level;
            level.PlayerScore = 1234;
            Player ship = level.Scene.OfType<Player>().Single();
            // A Trackoid placed on the ship kills it within a single step.
            level.Scene.Add(new Trackoid(ship.Position, ship));
            fixture.Game.Step();
            Assert.False(ship.IsAlive);
            // Two seconds in half-second steps pass before the initials screen is reached.
            for (int i = 0; i < 4; i++)
            {
                fixture.Game.Step(0.5);
            }
            Assert.Equal(EGameState.INITIALS_SCREEN, Ripple.GameState);

            // Three Spaces accept three letters, each left at a, which stores the score under
            // "aaa".
            fixture.Press(Keys.Space);
            fixture.Press(Keys.Space);
            fixture.Press(Keys.Space);
            Assert.Equal(EGameState.HIGH_SCORE_SCREEN, Ripple.GameState);
            Assert.Equal("aaa", StaticVariables.HighScores.PlayerName[4]);
            Assert.Equal(1234, StaticVariables.HighScores.Score[4]);
        }
    }
}
