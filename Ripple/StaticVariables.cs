/*
 * Holds the game's tuning numbers, file names, stage score thresholds and shared runtime state,
 * each in a private static field exposed through a static property. Properties without a setter
 * keep their initial value for the whole run. Those with a setter let other code replace a value,
 * and because there is one copy, every later reader sees the change. Enemies such as Dodgeoid read
 * their speed, radius, turn speed, points and shape data from here while being built. A new value
 * set here therefore reaches only enemies constructed after the change, unless the enemy reads the
 * property again later.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;

namespace Ripple
{
    /// <summary>
    /// Global tuning values, file names, stage thresholds and shared runtime state. Every member is
    /// static, so changes through a setter affect all later readers.
    /// </summary>
    public class StaticVariables
    {
        /// <summary>
        /// Default values. The settable ones can be overwritten at runtime, for example from the
        /// settings files named below.
        /// </summary>
        private static float rippleLifeSpan = 20;
        private static int maximumEnemyCount = 50;
        private static int maximumRippleCount = 50;
        /// <summary>
        /// Starts as PlayerIndex.One, the enum's zero value, until the setter assigns it.
        /// playerSelected is a separate flag, so reading the index alone does not tell whether one
        /// was chosen.
        /// </summary>
        private static PlayerIndex playerIndex;
        private static bool playerSelected = false;
        /// <summary>
        /// Exposed read-only through ContainerName, so it stays fixed for the run.
        /// </summary>
        private static string containerName = "Ripple";
        //Filenames.
        private static readonly string gameSettingsPath = "Settings.xml";
        private static readonly string highScoresPath = "HighScores.xml";
        private static readonly string circleoidSettingsPath = "circleoid.xml";
        private static readonly string diveoidSettingsPath = "diveoid.xml";
        private static readonly string dodgeoidSettingsPath = "dodgeoid.xml";
        private static readonly string trackoidSettingsPath = "trackoid.xml";
        private static readonly string wanderoidSettingsPath = "wanderoid.xml";
        /// <summary>
        /// The verbatim string keeps the single trailing backslash as written, so a file name
        /// appended directly lands under Content.
        /// </summary>
        private static readonly string mediaPath = @"Content\";
        //Defaults.
        private static int numberOfParticlesExplosion = 25;
        private static int numberOfParticlesTrail = 5;
        private static int numberOfBackgroundStars = 800;

        //Stage thresholds.
        private static int stageThresholdOne = 5000;
        private static int stageThresholdTwo = 15000;
        private static int stageThresholdThree = 30000;
        private static int stageThresholdFour = 60000;
        private static int stageThresholdFive = 999999999;

        //Defaults.
        private static float enemySpawnDistance = 200;
        /// <summary>
        /// Player speed, like the spawn distance, has no setter, while BulletSpeed below can be
        /// changed at runtime.
        /// </summary>
        private static float playerSpeed = 160;
        /// <summary>
        /// Delay between player shots; the unit depends on the caller.
        /// </summary>
        private static int bulletWait = 200;
        private static float bulletSpeed = 350;
        /// <summary>
        /// Kept separate from the radii below. Changing it does not alter any enemy's radius.
        /// </summary>
        private static float collisionTolerance = 5;

        /// <summary>
        /// Score values passed to each enemy's base Initialize, as Dodgeoid does with
        /// DodgeoidPoints. The dodgeoid is worth the most at 25 and the wanderoid the least at 5.
        /// </summary>
        private static int circleoidPoints = 20;
        private static int diveoidPoints = 15;
        private static int dodgeoidPoints = 25;
        private static int trackoidPoints = 10;
        private static int wanderoidPoints = 5;

        //Horizontal and vertical offsets.
        private static Vector2 horizontalOffset = new Vector2(25, 0);
        private static Vector2 verticalOffSet = new Vector2(0, 25);

        //Enemy and ripple behaviour is determined by these.
        private static float playerRadius = 5;
        private static float circleoidRadius = 35;
        private static float diveoidRadius = 20;
        /// <summary>
        /// Read twice by Dodgeoid: once at Initialize, and again every frame once it has been shot,
        /// when it is scaled to 0.375.
        /// </summary>
        private static float dodgeoidTurnSpeed = 0.5f;
        private static float dodgeoidRadius = 20;
        private static float trackoidRadius = 20;
        private static float wanderoidRadius = 20;

        //Set values in code.
        private static float circleoidRotationSpeed = 0.1f;
        private static float circleoidSpeed = 100;
        private static float circleoidTurnSpeed = 0.1f;
        private static float diveoidSpeed = 300;
        private static float diveoidTurnSpeed = 0.1f;
        private static int diveoidDiveTime = 1;
        private static int diveoidTrackTime = 3;
        private static float dodgeoidSpeed = 125;
        /// <summary>
        /// Copied into each Dodgeoid's EvadeDistance at construction. With 75, bullets closer than
        /// 75 trigger evasion, but only while the player is farther than 25.
        /// </summary>
        private static float dodgeoidEvadeDistance = 75;
        private static float trackoidTurnSpeed = 0.1f;
        private static float trackoidSpeed = 100;
        private static float wanderoidTurnSpeed = 0.1f;
        private static float wanderoidSpeed = 100;
        private static float rippleSpeed = 1;

        /// <summary>
        /// Stays null until the setter assigns a device. Code reading StorageDevice before then
        /// gets null.
        /// </summary>
        private static StorageDevice storageDevice = null;

        /// <summary>
        /// The high score table is created with 5 entries.
        /// </summary>
        private static HighScores.HighScoreData highScoreData
            = new HighScores.HighScoreData(5);

        /// <summary>
        /// Null until loaded. The enemy constructors read vertex fields from these structures, so
        /// they must be assigned before any enemy is built.
        /// </summary>
        private static EnemyShapes.CircleoidShapeData circleData;
        private static EnemyShapes.DiveoidShapeData diveData;
        private static EnemyShapes.DodgeoidShapeData dodgeData;
        private static EnemyShapes.TrackoidShapeData trackData;
        private static EnemyShapes.WanderoidShapeData wanderData;

        /// <summary>
        /// Declared ahead of its backing field. Order does not matter here, because static field
        /// initializers run before any static member of the class is read.
        /// </summary>
        public static TimeSpan RippleLag { get { return rippleLag; } }

        /// <summary>
        /// The delay between ripples is one second.
        /// </summary>
        private static TimeSpan rippleLag = new TimeSpan(0, 0, 1);

        /// <summary>
        /// This flag and PlayerIndex are independent setters. Assigning one does not update the
        /// other.
        /// </summary>
        public static bool PlayerSelected
        {
            get { return playerSelected; }
            set { playerSelected = value; }
        }

        /// <summary>
        /// Both caps are plain settable integers, and this class places no bounds on the values
        /// assigned.
        /// </summary>
        public static int MaximumRippleCount
        {
            get { return maximumRippleCount; }
            set { maximumRippleCount = value; }
        }

        public static int MaximumEnemyCount
        {
            get { return maximumEnemyCount; }
            set { maximumEnemyCount = value; }
        }

        public static EnemyShapes.WanderoidShapeData WanderData
        {
            get { return wanderData; }
            set { wanderData = value; }
        }

        public static EnemyShapes.TrackoidShapeData TrackData
        {
            get { return trackData; }
            set { trackData = value; }
        }

        /// <summary>
        /// Dodgeoid.Initialize reads vertex fields through this property on every construction, so
        /// the value assigned here is the one all later Dodgeoids are built from.
        /// </summary>
        public static EnemyShapes.DodgeoidShapeData DodgeData
        {
            get { return dodgeData; }
            set { dodgeData = value; }
        }

        public static EnemyShapes.DiveoidShapeData DiveData
        {
            get { return diveData; }
            set { diveData = value; }
        }

        public static EnemyShapes.CircleoidShapeData CircleData
        {
            get { return circleData; }
            set { circleData = value; }
        }

        public static HighScores.HighScoreData HighScores
        {
            get { return highScoreData; }
            set { highScoreData = value; }
        }

        public static StorageDevice StorageDevice
        {
            get { return storageDevice; }
            set { storageDevice = value; }
        }

        public static float EnemySpawnDistance { get { return enemySpawnDistance; } }
        public static float PlayerSpeed { get { return playerSpeed; } }
        /// <summary>
        /// The shot delay is fixed, while bullet speed directly below can be changed.
        /// </summary>
        public static int BulletWait { get { return bulletWait; } }

        /// <summary>
        /// A new value affects whatever reads BulletSpeed after the change.
        /// </summary>
        public static float BulletSpeed
        {
            get { return bulletSpeed; }
            set { bulletSpeed = value; }
        }

        public static float CollisionTolerance { get { return collisionTolerance; } }

        public static float PlayerRadius { get { return playerRadius; } }

        public static int CircleoidPoints { get { return circleoidPoints; } }
        public static float CircleoidRadius { get { return circleoidRadius; } }
        public static float CircleoidRotationSpeed { get { return circleoidRotationSpeed; } }

        public static float CircleoidSpeed
        {
            get { return circleoidSpeed; }
            set { circleoidSpeed = value; }
        }

        public static float CircleoidTurnSpeed { get { return circleoidTurnSpeed; } }

        public static float DiveoidSpeed
        {
            get { return diveoidSpeed; }
            set { diveoidSpeed = value; }
        }

        public static float DiveoidRadius { get { return diveoidRadius; } }
        public static float DiveoidTurnSpeed { get { return diveoidTurnSpeed; } }
        public static int DiveoidPoints { get { return diveoidPoints; } }
        public static int DiveoidDiveTime { get { return diveoidDiveTime; } }
        public static int DiveoidTrackTime { get { return diveoidTrackTime; } }
        /// <summary>
        /// Has no setter, so the 0.75 slowdown applied to a shot Dodgeoid always starts from 0.5.
        /// </summary>
        public static float DodgeoidTurnSpeed { get { return dodgeoidTurnSpeed; } }
        public static float DodgeoidRadius { get { return dodgeoidRadius; } }

        /// <summary>
        /// Only Dodgeoids constructed after a new value is set pick it up, since each copies the
        /// value once at Initialize.
        /// </summary>
        public static float DodgeoidSpeed
        {
            get { return dodgeoidSpeed; }
            set { dodgeoidSpeed = value; }
        }

        /// <summary>
        /// Read once per Dodgeoid at construction. The copy on the enemy can then be changed per
        /// instance through its EvadeDistance property.
        /// </summary>
        public static float DodgeoidEvadeDistance { get { return dodgeoidEvadeDistance; } }
        public static int DodgeoidPoints { get { return dodgeoidPoints; } }
        public static float TrackoidTurnSpeed { get { return trackoidTurnSpeed; } }
        public static float TrackoidRadius { get { return trackoidRadius; } }

        public static float TrackoidSpeed
        {
            get { return trackoidSpeed; }
            set { trackoidSpeed = value; }
        }

        public static int TrackoidPoints { get { return trackoidPoints; } }
        public static float WanderoidTurnSpeed { get { return wanderoidTurnSpeed; } }
        public static float WanderoidRadius { get { return wanderoidRadius; } }
        public static float WanderoidSpeed { get { return wanderoidSpeed; } }
        public static int WanderoidPoints { get { return wanderoidPoints; } }

        /// <summary>
        /// Read-only, so the stage boundaries cannot change during a run.
        /// </summary>
        public static int StageThresholdOne { get { return stageThresholdOne; } }
        public static int StageThresholdTwo { get { return stageThresholdTwo; } }
        public static int StageThresholdThree { get { return stageThresholdThree; } }
        public static int StageThresholdFour { get { return stageThresholdFour; } }
        public static int StageThresholdFive { get { return stageThresholdFive; } }

        /// <summary>
        /// Ripple speed and lifespan are both settable and read at use, so a change applies to
        /// later readers.
        /// </summary>
        public static float RippleSpeed
        {
            get { return rippleSpeed; }
            set { rippleSpeed = value; }
        }

        public static float RippleLifeSpan
        {
            get { return rippleLifeSpan; }
            set { rippleLifeSpan = value; }
        }

        public static int NumberOfBackgroundStars { get { return numberOfBackgroundStars; } }
        public static int NumberOfParticlesTrail { get { return numberOfParticlesTrail; } }
        public static int NumberOfParticlesExplosion { get { return numberOfParticlesExplosion; } }

        public static string MediaPath { get { return mediaPath; } }
        public static string DiveoidSettingsPath { get { return diveoidSettingsPath; } }
        public static string DodgeoidSettingsPath { get { return dodgeoidSettingsPath; } }
        public static string TrackoidSettingsPath { get { return trackoidSettingsPath; } }
        public static string WanderoidSettingsPath { get { return wanderoidSettingsPath; } }
        public static string CircleoidSettingsPath { get { return circleoidSettingsPath; } }
        public static string HighScoresPath { get { return highScoresPath; } }
        public static string GameSettingsPath { get { return gameSettingsPath; } }
        public static string ContainerName { get { return containerName; } }

        /// <summary>
        /// Set once a player is chosen. The value persists in this static field for the rest of the
        /// run unless it is assigned again.
        /// </summary>
        public static PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
            set { playerIndex = value; }
        }

        /// <summary>
        /// Vector2 is a struct, so this getter returns a copy, and changing the returned value
        /// leaves the stored offset unchanged.
        /// </summary>
        public static Vector2 HorizontalOffset
        {
            get { return horizontalOffset; }
        }

        /// <summary>
        /// Returns a copy for the same reason, so the 25-unit vertical offset cannot be altered
        /// through this property.
        /// </summary>
        public static Vector2 VerticalOffSet
        {
            get { return verticalOffSet; }
        }
    }
}
