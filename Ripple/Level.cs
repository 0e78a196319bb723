using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
using EnumeratorCollection;

namespace Ripple
{
    /// <summary>
    /// The play level. The player moves and fires inside the walls; enemies spawn away from the
    /// player; a shot turns an enemy white, and a ripple destroys the white enemies its ring
    /// reaches, scoring Points × the ripple's kill count for each. An enemy touching the player
    /// ends the game, and the initials screen follows once the ship's explosion has played.
    /// </summary>
    public class Level : Screen
    {
        private readonly Random random = new Random();
        private readonly GameTime gameTime;
        private readonly Boundary boundary;
        private readonly Player player;
        private readonly Number score;
        private readonly Shape stars;
        private readonly Vector2[] starPositions;
        private readonly Rectangle field;
        private TimeSpan lastRipple = TimeSpan.Zero;
        private int playerScore = 0;

        public Level(GameTime p_gameTime)
            : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            gameTime = p_gameTime;
            // Back returns to the title; the other buttons do nothing rather than go back.
            PreviousScreen = EGameState.MainMenu;
            Interactable = true;

            // The enemy constructors read the shapes, so they are loaded before any is built.
            EnemyShapes.LoadEnemyShapes();

            field = new Rectangle((int)(Ripple.ScreenWidth * 0.1f), (int)(Ripple.ScreenHeight * 0.15f),
                (int)(Ripple.ScreenWidth * 0.8f), (int)(Ripple.ScreenHeight * 0.75f));
            boundary = new Boundary();
            player = new Player(FindCenter());
            score = new Number("0", new Vector2(FindCenter().X, Ripple.ScreenHeight * 0.075f), false, Ripple.ScreenWidth,
                Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            score.IsAlive = true;
            score.Color = Color.White;

            stars = new Shape(Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec);
            starPositions = new Vector2[StaticVariables.NumberOfBackgroundStars];
            for (int i = 0; i < starPositions.Length; i++)
            {
                starPositions[i] = new Vector2(random.Next(Ripple.ScreenWidth), random.Next(Ripple.ScreenHeight));
            }

            Scene.Add(boundary);
            Scene.Add(player);
            Scene.Add(score);
        }

        public int PlayerScore
        {
            get { return playerScore; }
            set { playerScore = value; }
        }

        /// <summary>
        /// A sends a ripple out from the ship, at most one per RippleLag and never more than
        /// MaximumRippleCount at once.
        /// </summary>
        public override void APressed()
        {
            if (player.IsAlive && gameTime.TotalGameTime - lastRipple >= StaticVariables.RippleLag &&
                Scene.OfType<RippleWave>().Count() < StaticVariables.MaximumRippleCount)
            {
                Scene.Add(new RippleWave(player.Position) { RippleColor = Color.DeepSkyBlue });
                lastRipple = gameTime.TotalGameTime;
            }
        }

        public override void Draw()
        {
            stars.Begin(PrimitiveType.LineList);
            foreach (Vector2 star in starPositions)
            {
                stars.AddVertex(star, Color.DimGray);
                stars.AddVertex(star + Vector2.UnitX, Color.DimGray);
            }
            stars.End();

            foreach (SceneItem item in Scene)
            {
                if (item is Entity)
                {
                    (item as Entity).Draw();
                }
                if (item is RippleWave)
                {
                    (item as RippleWave).Draw();
                }
            }
            // Particles are drawn from their pools, which also hold those the scene's cap kept out.
            foreach (SceneItem particle in Explosion.Concat(Trail))
            {
                (particle as Particle).Draw(ShapeParticles);
            }
            base.Draw();
        }

        public override void Update()
        {
            // The ship's explosion has played out: the player enters initials for the score.
            if (player.Delete)
            {
                IsFinished = true;
                RequestedScreen = EGameState.LeaderBoard_Entry_Screen;
            }

            base.Update();
            if (IsFinished)
            {
                return;
            }

            score.NumberToDisplay = playerScore.ToString();
            // The walls are drawn as built and never updated.
            foreach (SceneItem item in Scene.Where(item => item != boundary && !(item is Particle)).ToList())
            {
                item.Update(gameTime);
            }
            foreach (SceneItem particle in Explosion.Concat(Trail))
            {
                particle.Update(gameTime);
            }
            if (player.IsAlive && player.Direction != Vector2.Zero)
            {
                CreateTrail(player.Position, player.Direction, StaticVariables.NumberOfParticlesTrail);
            }

            List<Enemy> enemies = Scene.OfType<Enemy>().Where(enemy => enemy.IsAlive).ToList();
            ShootEnemies(enemies);
            RippleEnemies(enemies);
            TouchPlayer(enemies);
            if (enemies.Count(enemy => enemy.IsAlive) < StaticVariables.MaximumEnemyCount)
            {
                Scene.Add(SpawnEnemy());
            }
        }

        /// <summary>
        /// A bullet that reaches an enemy is used up and marks it shot; one that leaves the walls
        /// is used up.
        /// </summary>
        private void ShootEnemies(List<Enemy> enemies)
        {
            foreach (Projectile bullet in player.Bullets.Cast<Projectile>())
            {
                if (!field.Contains(bullet.Position))
                {
                    bullet.DeleteMe();
                    continue;
                }
                foreach (Enemy enemy in enemies)
                {
                    if (Vector2.Distance(bullet.Position, enemy.Position) <= enemy.Radius + StaticVariables.CollisionTolerance)
                    {
                        bullet.DeleteMe();
                        enemy.BeenShot = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A ring destroys the shot enemies it reaches; each one raises the ripple's kill count,
        /// which becomes that enemy's multiplier.
        /// </summary>
        private void RippleEnemies(List<Enemy> enemies)
        {
            foreach (RippleWave ripple in Scene.OfType<RippleWave>().ToList())
            {
                foreach (Enemy enemy in enemies.Where(enemy => enemy.IsAlive && enemy.BeenShot))
                {
                    if (Math.Abs(Vector2.Distance(ripple.Position, enemy.Position) - ripple.Radius) <= enemy.Radius + StaticVariables.CollisionTolerance)
                    {
                        ripple.KillCount++;
                        enemy.Multiplier = ripple.KillCount;
                        playerScore += enemy.Points * enemy.Multiplier;
                        enemy.IsAlive = false;
                        CreateExplosion(enemy, StaticVariables.NumberOfParticlesExplosion);
                        Sound.Play(Sounds.iEnergyWaveExplosion);
                    }
                }
            }
        }

        private void TouchPlayer(List<Enemy> enemies)
        {
            if (!player.IsAlive)
            {
                return;
            }
            if (enemies.Any(enemy => enemy.IsAlive && Vector2.Distance(enemy.Position, player.Position) <= enemy.Radius + player.Radius))
            {
                player.IsAlive = false;
                CreateExplosion(player, StaticVariables.NumberOfParticlesExplosion);
                Sound.Play(Sounds.iEnergyWaveExplosion);
            }
        }

        /// <summary>
        /// A new enemy at a random point inside the walls, at least EnemySpawnDistance from the
        /// player. Each stage threshold the score passes adds a kind: wanderoids, then trackoids,
        /// diveoids, circleoids and dodgeoids.
        /// </summary>
        private Enemy SpawnEnemy()
        {
            Vector2 position;
            do
            {
                position = new Vector2(field.Left + random.Next(field.Width), field.Top + random.Next(field.Height));
            }
            while (Vector2.Distance(position, player.Position) < StaticVariables.EnemySpawnDistance);

            int[] thresholds = { StaticVariables.StageThresholdOne, StaticVariables.StageThresholdTwo, StaticVariables.StageThresholdThree,
                StaticVariables.StageThresholdFour, StaticVariables.StageThresholdFive };
            int kinds = Math.Min(5, 1 + thresholds.Count(threshold => playerScore >= threshold));

            switch (random.Next(kinds))
            {
                case 1:
                    return new Trackoid(position, player);
                case 2:
                    return new Diveoid(position, player);
                case 3:
                    return new Circleoid(position, player);
                case 4:
                    return new Dodgeoid(position, player, player);
                default:
                    return new Wanderoid() { Position = position };
            }
        }
    }
}
