/*
 * Drives a Level directly, outside Ripple.Update, by advancing the fixture's shared clock before
 * each level.Update and holding keys on the real keyboard with GameFixture.Hold. Several tests set
 * StaticVariables.MaximumEnemyCount to zero so they place their own enemies. Because those statics
 * are shared by every test in the collection, each such test puts the cap back to 50 in a finally
 * block. The checks cover shots, leaving for the title, ripple kills and their score, where and
 * which enemies spawn, and the initials and high-score screens saving to the fixture's temporary
 * storage.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using EnumeratorCollection;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
using Xunit;

namespace Ripple.Tests
{
    [Collection("game")]
    public class LevelTests
    {
        private readonly GameFixture fixture;

        public LevelTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The level is built with the fixture's Clock and Update takes no time, so the clock is
        /// moved first to give that update its elapsed time.
        /// </summary>
        private void Update(Level level, double seconds = 1.0 / 60)
        {
            fixture.Game.Tick(seconds);
            level.Update();
        }

        /// <summary>
        /// A level with no enemies of its own, so the test places them.
        /// </summary>
        private Level QuietLevel()
        {
            // With a cap of zero no enemies spawn, leaving the player alone for the test to add
            // to; one update then starts the level.
            StaticVariables.MaximumEnemyCount = 0;
            Level level = new Level(fixture.Game.Clock);
            Update(level);
            return level;
        }

        [Fact]
        public void AHitMarksAndSlowsTheEnemyAndUsesTheBulletUp()
        {
            try
            {
                Level level = QuietLevel();
                Player ship = level.Scene.OfType<Player>().Single();
                // The enemy sits 200 units to the ship's right.
                Trackoid enemy = new Trackoid(ship.Position + new Vector2(200, 0), ship) { Rotation = MathHelper.Pi };
                level.Scene.Add(enemy);

                // L sets right stick X to 1, the side the enemy is on, and held for one update it
                // fires exactly one bullet.
                GameFixture.Hold(Keys.L);
                Update(level);
                GameFixture.Hold();
                Assert.Single(ship.Bullets);
                // Up to 60 frames of 1/60 s, one second, for the bullet to reach the enemy, then
                // one more update after the hit.
                for (int i = 0; i < 60 && !enemy.BeenShot; i++)
                {
                    Update(level);
                }
                Update(level);
                Assert.True(enemy.BeenShot);
                Assert.True(enemy.IsAlive);
                Assert.Equal(Color.White, enemy.Color);
                // A hit leaves the enemy alive but marked white, at a speed of 75 on each axis,
                // and removes the bullet.
                Assert.Equal(new Vector2(75, 75), enemy.Speed);
                Assert.Empty(ship.Bullets);

                // A shot that hits nothing is used up at the wall.
                GameFixture.Hold(Keys.J);
                // J sets right stick X to -1, away from the enemy, so this bullet hits nothing.
                Update(level, 0.25);
                GameFixture.Hold();
                Assert.Single(ship.Bullets);
                // Four half-second updates, two seconds in all, give the bullet time to reach the
                // wall.
                for (int i = 0; i < 4; i++)
                {
                    Update(level, 0.5);
                }
                Assert.Empty(ship.Bullets);
            }
            finally
            {
                StaticVariables.MaximumEnemyCount = 50;
            }
        }

        [Fact]
        public void OnlyBackLeavesTheGameForTheTitle()
        {
            try
            {
                Level level = QuietLevel();
                // Each of these keys is pushed on the level itself, and none of them may finish
                // it.
                foreach (Keys key in new[] { Keys.B, Keys.X, Keys.Y, Keys.Q, Keys.E, Keys.Enter })
                {
                    fixture.Push(level, key);
                }
                Assert.False(level.IsFinished);

                fixture.Push(level, Keys.Escape);
                Assert.True(level.IsFinished);
                // Escape is the Back button, which finishes the level with the title as the next
                // screen.
                Assert.Equal(EGameState.TITLE_SCREEN, level.NextScreen);
            }
            finally
            {
                StaticVariables.MaximumEnemyCount = 50;
            }
        }

        [Fact]
        public void ARippleDestroysOnlyShotEnemiesScoringPointsTimesItsKillCount()
        {
            try
            {
                Level level = QuietLevel();
                Player ship = level.Scene.OfType<Player>().Single();
                Trackoid[] enemies = { new Trackoid(ship.Position + new Vector2(40, 0), ship),
                    new Trackoid(ship.Position + new Vector2(-40, 0), ship),
                    new Trackoid(ship.Position + new Vector2(0, 40), ship) };
                // Only the two side enemies are marked shot, and the one 40 units below must
                // survive.
                enemies[0].BeenShot = true;
                enemies[1].BeenShot = true;
                level.Scene.AddRange(enemies);

                // The ship moves a little, so it leaves a trail.
                GameFixture.Hold(Keys.Space, Keys.D);
                // Space starts the ripple while D moves the ship; each update is only a
                // millisecond, so the ship moves very little.
                Update(level, 0.001);
                GameFixture.Hold(Keys.D);
                Update(level, 0.001);
                GameFixture.Hold();
                // Sixty more one-millisecond updates let the ripple play out.
                for (int i = 0; i < 60; i++)
                {
                    Update(level, 0.001);
                }

                Assert.False(enemies[0].IsAlive);
                Assert.False(enemies[1].IsAlive);
                Assert.True(enemies[2].IsAlive);
                // The two kills carry multipliers 1 and 2 in some order, so the score is
                // TrackoidPoints × (1 + 2) = TrackoidPoints × 3.
                Assert.Equal(new[] { 1, 2 }, enemies.Take(2).Select(enemy => enemy.Multiplier).OrderBy(m => m));
                Assert.Equal(StaticVariables.TrackoidPoints * 3, level.PlayerScore);
                Assert.True(ship.IsAlive);
                // Two explosions and a trail, and each particle is in the scene once.
                Assert.Equal(2 * StaticVariables.NumberOfParticlesExplosion + 2 * StaticVariables.NumberOfParticlesTrail,
                    level.Scene.OfType<Particle>().Distinct().Count());
                // No entity may appear twice in the scene.
                Assert.Equal(level.Scene.Count, level.Scene.Distinct().Count());
            }
            finally
            {
                StaticVariables.MaximumEnemyCount = 50;
            }
        }

        [Fact]
        public void TheStageThresholdsChooseTheKinds()
        {
            // Builds a fresh level at the given score, runs one millisecond update per allowed
            // enemy, and returns each enemy type found once.
            Type[] Kinds(int score)
            {
                Level level = new Level(fixture.Game.Clock);
                level.PlayerScore = score;
                for (int i = 0; i < StaticVariables.MaximumEnemyCount; i++)
                {
                    Update(level, 0.001);
                }
                return level.Scene.OfType<Enemy>().Select(enemy => enemy.GetType()).Distinct().ToArray();
            }

            Assert.Equal(new[] { typeof(Wanderoid) }, Kinds(0));
            // Sorted by name, Trackoid comes before Wanderoid.
            Assert.Equal(new[] { typeof(Trackoid), typeof(Wanderoid) }, Kinds(StaticVariables.StageThresholdOne).OrderBy(t => t.Name));
            // Only Contains is checked, since other kinds may spawn at this stage too.
            Assert.Contains(typeof(Dodgeoid), Kinds(StaticVariables.StageThresholdFour));
        }

        [Fact]
        public void EnemiesSpawnAwayFromThePlayerUpToTheCap()
        {
            try
            {
                StaticVariables.MaximumEnemyCount = 5;
                Level level = new Level(fixture.Game.Clock);
                Player ship = level.Scene.OfType<Player>().Single();
                // The field spans x from 128 to 1152 and y from 108 to 648.
                Rectangle field = new Rectangle(128, 108, 1024, 540);
                for (int i = 0; i < 10; i++)
                {
                    Update(level, 0.001);
                    // Only the first five updates add an enemy, so only then is the last enemy in
                    // the scene a new one worth checking.
                    Enemy newest = level.Scene.OfType<Enemy>().Last();
                    if (i < 5)
                    {
                        Assert.True(Vector2.Distance(newest.Position, ship.Position) >= StaticVariables.EnemySpawnDistance);
                        Assert.True(field.Contains(newest.Position));
                    }
                }
                // Ten updates against a cap of 5 leave exactly 5 enemies.
                Assert.Equal(5, level.Scene.OfType<Enemy>().Count());
            }
            finally
            {
                StaticVariables.MaximumEnemyCount = 50;
            }
        }

        [Fact]
        public void TheInitialsScreenShowsTheScoreAndSavesTheEntryInItsPlace()
        {
            StaticVariables.StorageDevice = new StorageDevice();
            // Deleting the scores file keeps a table from an earlier run out of this save.
            System.IO.File.Delete(System.IO.Path.Combine(fixture.Storage, StaticVariables.ContainerName, StaticVariables.HighScoresPath));
            InitialsScreen initials = new InitialsScreen(fixture.Game.Clock, 100000);
            initials.Update();
            Assert.NotEmpty(initials.Scene.OfType<Number>().Single().GetSegments);

            // Down and then three Space pushes enter the name checked below as "baa".
            foreach (Keys key in new[] { Keys.Down, Keys.Space, Keys.Space, Keys.Space })
            {
                fixture.Push(initials, key);
            }

            Assert.True(initials.IsFinished);
            Assert.Equal(EGameState.HIGH_SCORE_SCREEN, initials.NextScreen);
            HighScores.LoadHighScoresFile();
            // 100000 goes in fourth place, between 113300 and 95100.
            Assert.Equal(new[] { "AAA", "BBB", "CCC", "baa", "DDD" }, StaticVariables.HighScores.PlayerName);
            Assert.Equal(new[] { 200500, 187000, 113300, 100000, 95100 }, StaticVariables.HighScores.Score);

            // A ten-digit score, and a stored negative one whose minus sign has no shape and leaves a gap.
            HighScores.SaveHighScoresFile("big", 1234567890);
            string path = System.IO.Path.Combine(fixture.Storage, StaticVariables.ContainerName, StaticVariables.HighScoresPath);
            // Rewriting the stored 100000 as -5 makes the fifth shown number "-5", with the minus
            // as digit 0 and 5 as digit 1.
            System.IO.File.WriteAllText(path, System.IO.File.ReadAllText(path).Replace("<int>100000</int>", "<int>-5</int>"));
            HighScoreScreen table = new HighScoreScreen(fixture.Game.Clock);
            table.Update(fixture.Game.Clock.TotalGameTime, fixture.Game.Clock.ElapsedGameTime);
            Number[] shown = table.Scene.OfType<Number>().ToArray();
            Assert.Equal(10, shown[0].GetDigits.Count);
            Assert.Empty(shown[4].GetDigits[0].GetSegments);
            Assert.NotEmpty(shown[4].GetDigits[1].GetSegments);
        }
    }
}
