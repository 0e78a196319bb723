/*
 * Runs the game as a state machine over EGameState, holding one object per screen and publishing
 * shared graphics objects through static properties for other classes. Initialize picks the first
 * fullscreen resolution the adapter supports, and through base.Initialize triggers LoadContent,
 * which builds a BasicEffect with a pixel-space projection and hands it to
 * GameEngine.SegmentBuffer. Each Update creates the screen for the current state when it is
 * missing, updates it, and once it reports IsFinished switches to its NextScreen and drops it.
 * Draw clears to black, draws the screen matching the current state, then renders the segment
 * buffer. The static accessors only hold values after the constructor, Initialize and LoadContent
 * have run in that order.
 */
#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SegmentEngine;
using EnumeratorCollection;
using ScreenHandler;
#endregion

namespace Ripple
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Ripple : Microsoft.Xna.Framework.Game
    {
        #region Global Variables

            /// <summary>
            /// Static so other classes can reach it through Graphics; the constructor overwrites
            /// it, as it does the other static fields, so a second Ripple instance would replace
            /// the first one's values.
            /// </summary>
            private static GraphicsDeviceManager _objGraphics;
          

            /// <summary>
            /// Shared by the PLAY_GAME and END_GAME states; it is null in every other state and is
            /// published through the static Level property.
            /// </summary>
            private static Level _objLevel;
            /// <summary>
            /// Each screen field is null while its state is inactive, is built lazily in Update
            /// when its state is entered, and is set back to null when it finishes, so entering a
            /// state again always builds a fresh screen.
            /// </summary>
            private LogoScreen _objLogo;
            private TitleScreen _objTitle;
            private CreditsScreen _objCredits;
            private InstructionsScreen _objInstructions;
            private HighScoreScreen _objHighScores;
            private InitialsScreen _objInitials;
            private BehaviorScreen _objBehavior;
            private CreatorScreen _objCreator;
            /// <summary>
            /// Copied from the level when play finishes, so the score survives the level being
            /// nulled and can be passed to the InitialsScreen constructor.
            /// </summary>
            private int playerScore = 0;

            /// <summary>
            /// Written only by InitGraphicsMode on success, so both stay zero if no mode could be
            /// set.
            /// </summary>
            private static int _iScreenWidth;
            private static int _iScreenHeight;
            private static Game _objGame;
            private static GamerServicesComponent _gamerServices;
            private static BasicEffect _objBasicEffect;
            private static VertexDeclaration vertexDeclaration;
            private static int speedScaler = 800;           
            /// <summary>
            /// Starts at INIT, which the first Update replaces with LOGO_SCREEN; only Update
            /// changes it, and other classes read it through GameState.
            /// </summary>
            private static EGameState _eGameState = EGameState.INIT;

        #region Constructor
        public Ripple()
        {
            // This statement is needed to properly enable GamerServices
            // GamerServices is used for the XBOX Live Leaderboard functionality
            Components.Add(new GamerServicesComponent(this));

            // XNA needs the GraphicsDeviceManager created in the constructor so the device exists
            // before Initialize runs.
            _objGraphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // Lets classes without a reference to the game reach it through the static Game
            // property.
            _objGame = this;
        }
        #endregion

        #endregion

        #region Properties

        #region VertexDec
        /// <summary>
        /// Null until LoadContent has run.
        /// </summary>
        public static VertexDeclaration VertexDec
        {
            get
            {
                return vertexDeclaration;
            }
        }
        #endregion

        #region GameState
        /// <summary>
        /// Read-only from outside; screens change state by reporting NextScreen, which Update
        /// applies.
        /// </summary>
        public static EGameState GameState
        {
            get
            {
                return _eGameState;
            }
        }
        #endregion

        #region BasicFX
        /// <summary>
        /// Null before LoadContent and after UnloadContent.
        /// </summary>
        public static BasicEffect BasicFX
        {
            get
            {
                return _objBasicEffect;
            }
            set{
                _objBasicEffect = value;
            }
        }
        #endregion

        #region Level
        /// <summary>
        /// Null outside the PLAY_GAME and END_GAME states, and briefly on entering them until
        /// Update builds the level.
        /// </summary>
        public static Level Level
        {
            get
            {
                return _objLevel;
            }
        }
        #endregion

        #region Graphics
        public static GraphicsDeviceManager Graphics
        {
            get
            {
                return _objGraphics;
            }
        }
        #endregion

        #region Game
        public static Game Game
        {
            get
            {
                return _objGame;
            }
        }
        #endregion

        #region ScreenWidth
        /// <summary>
        /// Matches the back-buffer width chosen by InitGraphicsMode, for example 1280 when the
        /// widescreen 1280x720 mode is accepted.
        /// </summary>
        public static int ScreenWidth
        {
            get
            {
                return _iScreenWidth;
            }
        }
        #endregion

        #region Screen Height
        public static int ScreenHeight
        {
            get
            {
                return _iScreenHeight;
            }
        }
        #endregion

        #region SpeedScaler
        /// <summary>
        /// Fixed at 800; nothing in this class changes it.
        /// </summary>
        public static int SpeedScaler
        {
            get
            {
                return speedScaler;
            }
        }
        #endregion

        /// <summary>
        /// The collection of GamerServices components for this session is
        /// cached here for quick access by any components.
        /// </summary>
        public static GamerServicesComponent GamerServices
        {
            get { return _gamerServices; }
            private set { _gamerServices = value; }
        }


        #endregion

        #region Methods

        #region Overrides

        #region Draw
        /// <summary>
        /// The states are exclusive, so at most one branch draws per frame. The null checks cover a
        /// frame where a screen finished and its target's block sits earlier in Update than its
        /// own, so the new screen is not built until the next Update and that frame shows only the
        /// black clear.
        /// </summary>
        protected override void Draw(GameTime p_gatTimer)
        {
            GraphicsDevice.Clear(Color.Black);

            if (GameState == EGameState.LOGO_SCREEN && _objLogo != null)
            {
                _objLogo.Draw();
            }
            if (GameState == EGameState.TITLE_SCREEN && _objTitle != null)
            {
                _objTitle.Draw();
            }
            if (GameState == EGameState.PLAY_GAME && _objLevel != null)
            {
                _objLevel.Draw();
            }

            // Credits
            if (GameState == EGameState.CREDITS_SCREEN && _objCredits != null)
            {
                _objCredits.Draw();
            }
            if (GameState == EGameState.HIGH_SCORE_SCREEN && _objHighScores != null)
            {
                _objHighScores.Draw();
            }
            if (GameState == EGameState.Instructions && _objInstructions != null)
            {
                _objInstructions.Draw();
            }
            if (GameState == EGameState.INITIALS_SCREEN && _objInitials != null)
            {
                _objInitials.Draw();
            }
            if (GameState == EGameState.BEHAVIOR_SCREEN && _objBehavior != null)
            {
                _objBehavior.Draw();
            }
            if ((GameState == EGameState.HELP1_SCREEN || GameState == EGameState.HELP2_SCREEN || GameState == EGameState.HELP3_SCREEN || GameState == EGameState.HELP4_SCREEN || GameState == EGameState.HELP5_SCREEN) && _objCreator != null)
            {
                _objCreator.Draw();
            }
            if (GameState == EGameState.END_GAME && _objLevel != null)
            {
                _objLevel.Draw();
            }

            // Rendered after the screen's Draw call so the segment buffer's output follows that
            // screen's drawing within the frame.
            GameEngine.SegmentBuffer.Render();
            base.Draw(p_gatTimer);
            
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Tries only fullscreen modes, largest first: 1280x720 then 1024x768 on a widescreen
        /// adapter, otherwise 1280x1024, 800x600 and 640x480. If none matches a supported display
        /// mode, Exit is requested. Because Exit only asks the game to close, base.Initialize and
        /// Sound.Initialize still run afterwards.
        /// </summary>
        protected override void Initialize()
        {
            bool bFailed = false;

            if ((GraphicsAdapter.DefaultAdapter.IsWideScreen))
            {
                if (InitGraphicsMode(1280, 720, true) == false)
                {
                    if (InitGraphicsMode(1024, 768, true) == false)
                    {
                        bFailed = true;
                    }
                }
            }
            else
            {
                if (InitGraphicsMode(1280, 1024, true) == false)
                {
                    if (InitGraphicsMode(800, 600, true) == false)
                    {
                        if (InitGraphicsMode(640, 480, true) == false)
                        {
                            bFailed = true;
                        }
                    }
                }
            }

            if (bFailed == true)
            {
                Exit();
            }              

            // base.Initialize calls LoadContent, so the projection built there already sees the
            // preferred back-buffer size chosen above.
            base.Initialize();

            //adds the sounds to the dictionaries
            Sound.Initialize();
           
        }
        #endregion

        #region LoadContent
        /// <summary>
        /// The off-center orthographic projection maps left 0 and right to the width, and bottom to
        /// the height and top to 0. Vertices are therefore in pixels with y growing downward: at
        /// 1280x720, vertex (640, 360) lands at the screen centre and (0, 0) at the top-left. Z
        /// must lie between 0 and 1.
        /// </summary>
        protected override void LoadContent()
        {
            // This block was creaed by the template
            _objBasicEffect = new BasicEffect(_objGraphics.GraphicsDevice);
            // Needed because VertexPositionColor vertices carry their own colour, which the effect
            // should use instead of a material colour.
            _objBasicEffect.VertexColorEnabled = true;
            _objBasicEffect.Projection = Matrix.CreateOrthographicOffCenter(0,
                                    _objGraphics.PreferredBackBufferWidth,_objGraphics.PreferredBackBufferHeight,
                                        0, 0, 1);
            vertexDeclaration = VertexPositionColor.VertexDeclaration;

            // Initialize
            GameEngine.SegmentBuffer.Device = _objGraphics.GraphicsDevice;
            GameEngine.SegmentBuffer.VertexDeclaration = vertexDeclaration;
            GameEngine.SegmentBuffer.Effect = _objBasicEffect;
            GameEngine.SegmentBuffer.Initialize();
        }
        #endregion

        #region UnloadContent
        /// <summary>
        /// After this, BasicFX returns null, and any screen rebuilt later would be drawing with no
        /// effect until LoadContent runs again.
        /// </summary>
        protected override void UnloadContent()
        {
            _objLevel = null;
            _objLogo = null;
            _objTitle = null;
            _objCredits = null;
            _objInstructions = null;
            _objHighScores = null;
            _objInitials = null;
            _objBehavior = null;
            _objCreator = null;

            _objBasicEffect.Dispose();
            _objBasicEffect = null;
            Sound.Shutdown();
   
        }
        #endregion

        #region Update
        /// <summary>
        /// Every state gets the same three steps in a fixed order: create the screen if it is null,
        /// update it, and on IsFinished apply NextScreen and null the screen. The state is re-read
        /// at each check, so a transition to a state whose block lies further down is created and
        /// updated in the same call. For example, Title finishing into PLAY_GAME builds and updates
        /// the Level in the same frame, while a transition to a block higher up waits for the next
        /// call.
        /// </summary>
        protected override void Update(GameTime gatTimer)
        {
            TimeSpan tsTotalGameTime = gatTimer.TotalGameTime;

            // True only on the first call, so the logo block below runs in that same call.
            if (GameState == EGameState.INIT)
            {
                _eGameState = EGameState.LOGO_SCREEN;
            }
            if (GameState == EGameState.LOGO_SCREEN)
            {
                if (_objLogo == null)
                {
                    // Screens are constructed with the GameTime of the frame in which they are
                    // created.
                    _objLogo = new LogoScreen(gatTimer);
                }
            }
            if (_objLogo != null && GameState == EGameState.LOGO_SCREEN)
            {
                _objLogo.Update(tsTotalGameTime, gatTimer.ElapsedGameTime);
            }
            if (GameState == EGameState.LOGO_SCREEN && _objLogo != null)
            {
                if (_objLogo.IsFinished)
                {
                    _eGameState = _objLogo.NextScreen;
                    _objLogo = null;
                }
            }
            if (GameState == EGameState.CREDITS_SCREEN)
            {
                if (_objCredits == null)
                {
                    _objCredits = new CreditsScreen(gatTimer);
                }
            }
            if (_objCredits != null && GameState == EGameState.CREDITS_SCREEN)
            {
                _objCredits.Update(tsTotalGameTime, gatTimer.ElapsedGameTime);
            }
            if (GameState == EGameState.CREDITS_SCREEN && _objCredits != null)
            {
                if (_objCredits.IsFinished)
                {
                    _eGameState = _objCredits.NextScreen;
                    _objCredits = null;
                }
            }
            if (GameState == EGameState.Instructions)
            {
                if (_objInstructions == null)
                {
                    _objInstructions = new InstructionsScreen(gatTimer);
                }
            }
            if (_objInstructions != null && GameState == EGameState.Instructions)
            {
                _objInstructions.Update(tsTotalGameTime, gatTimer.ElapsedGameTime);
            }
            if (GameState == EGameState.Instructions && _objInstructions != null)
            {
                if (_objInstructions.IsFinished)
                {
                    _eGameState = _objInstructions.NextScreen;
                    _objInstructions = null;
                }
            }
            if (GameState == EGameState.HIGH_SCORE_SCREEN)
            {
                if (_objHighScores == null)
                {
                    _objHighScores = new HighScoreScreen(gatTimer);
                }
            }
            if (_objHighScores != null && GameState == EGameState.HIGH_SCORE_SCREEN)
            {
                _objHighScores.Update(tsTotalGameTime, gatTimer.ElapsedGameTime);
            }
            if (GameState == EGameState.HIGH_SCORE_SCREEN && _objHighScores != null)
            {
                if (_objHighScores.IsFinished)
                {
                    _eGameState = _objHighScores.NextScreen;
                    _objHighScores = null;
                }
            }
            if (GameState == EGameState.TITLE_SCREEN)
            {
                if (_objTitle == null)
                {
                    _objTitle = new TitleScreen(gatTimer);
                }
            }
            if (_objTitle != null && GameState == EGameState.TITLE_SCREEN)
            {
                _objTitle.Update(tsTotalGameTime, gatTimer.ElapsedGameTime);
            }
            if (GameState == EGameState.TITLE_SCREEN && _objTitle != null)
            {
                if (_objTitle.IsFinished)
                {
                    _eGameState = _objTitle.NextScreen;
                    _objTitle = null;
                }
            }
            if (_objLevel == null && GameState == EGameState.PLAY_GAME)
            {
                _objLevel = new Level(gatTimer);
            }
            if (_objLevel != null && GameState == EGameState.PLAY_GAME)
            {
                _objLevel.Update();
            }
            if (GameState == EGameState.PLAY_GAME && _objLevel != null)
            {
                if (_objLevel.IsFinished)
                {
                    // Read before the level is nulled, since the reference is lost on the next
                    // line.
                    playerScore = _objLevel.PlayerScore;
                    _eGameState = _objLevel.NextScreen;
                    _objLevel = null;
                }
            }
            if (_objBehavior == null && GameState == EGameState.BEHAVIOR_SCREEN)
            {
                _objBehavior = new BehaviorScreen(gatTimer);
            }
            if (_objBehavior != null && GameState == EGameState.BEHAVIOR_SCREEN)
            {
                _objBehavior.Update();
            }
            if (GameState == EGameState.BEHAVIOR_SCREEN && _objBehavior != null)
            {
                if (_objBehavior.IsFinished)
                {
                    _eGameState = _objBehavior.NextScreen;
                    _objBehavior = null;
                }
            }
            // One CreatorScreen serves all five HELP states. It stays alive while the state moves
            // among them, and is rebuilt only after it finishes; if its NextScreen is another HELP
            // state, the new one is built on the next call because this block lies above the
            // finish check.
            if (_objCreator == null && (GameState == EGameState.HELP1_SCREEN || GameState == EGameState.HELP2_SCREEN || GameState == EGameState.HELP3_SCREEN || GameState == EGameState.HELP4_SCREEN || GameState == EGameState.HELP5_SCREEN))
            {
                _objCreator = new CreatorScreen(gatTimer);
            }
            if (_objCreator != null && (GameState == EGameState.HELP1_SCREEN || GameState == EGameState.HELP2_SCREEN || GameState == EGameState.HELP3_SCREEN || GameState == EGameState.HELP4_SCREEN || GameState == EGameState.HELP5_SCREEN))
            {
                _objCreator.Update();
            }
            if (_objCreator != null && (GameState == EGameState.HELP1_SCREEN || GameState == EGameState.HELP2_SCREEN || GameState == EGameState.HELP3_SCREEN || GameState == EGameState.HELP4_SCREEN || GameState == EGameState.HELP5_SCREEN))
            {
                if (_objCreator.IsFinished)
                {
                    _eGameState = _objCreator.NextScreen;
                    _objCreator = null;
                }
            }

            if (_objInitials == null && GameState == EGameState.INITIALS_SCREEN)
            {
                // Receives the score of the most recent finished level, or 0 if no level has
                // finished yet.
                _objInitials = new InitialsScreen(gatTimer, playerScore);
            }
            if (_objInitials != null && GameState == EGameState.INITIALS_SCREEN)
            {
                _objInitials.Update();
            }
            if (GameState == EGameState.INITIALS_SCREEN && _objInitials != null)
            {
                if (_objInitials.IsFinished)
                {
                    _eGameState = _objInitials.NextScreen;
                    _objInitials = null;
                }
            }
            // A new Level is built here because the PLAY_GAME level was nulled when it finished.
            if (_objLevel == null && GameState == EGameState.END_GAME)
            {
                _objLevel = new Level(gatTimer);
            }
            if (_objLevel != null && GameState == EGameState.END_GAME)
            {
                _objLevel.Update();
            }
            if (GameState == EGameState.END_GAME && _objLevel != null)
            {
                // A finished END_GAME level whose NextScreen is INIT is not left. It keeps being
                // updated and drawn until it reports a different next state.
                if (_objLevel.IsFinished && _objLevel.NextScreen != EGameState.INIT)
                {
                    _eGameState = _objLevel.NextScreen;
                    _objLevel = null;
                }
            }
            
            // Runs every frame in every state; base.Update then updates registered components such
            // as the GamerServicesComponent.
            Sound.Update();
            base.Update(gatTimer);
        }
        #endregion

        #region InitializeGraphicsMode
        /// <summary>
        /// Windowed requests succeed for any size that fits within the current display mode.
        /// Fullscreen requests need an exact width and height match in SupportedDisplayModes,
        /// regardless of format. On success the back buffer is applied and the width and height are
        /// recorded; on failure nothing is changed and false is returned. Initialize only ever
        /// passes true.
        /// </summary>
        private bool InitGraphicsMode(int iWidth, int iHeight, bool bFullScreen)
        {
            // This function was created by the template
            // This is where I got the PreferredBackBuffer calls
            if (bFullScreen == false)
            {
                if ((iWidth <= GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width)
                    && (iHeight <= GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height))
                {
                    _objGraphics.PreferredBackBufferWidth = iWidth;
                    _objGraphics.PreferredBackBufferHeight = iHeight;
                    _objGraphics.IsFullScreen = bFullScreen;
                    _objGraphics.ApplyChanges();
                    _iScreenWidth = iWidth;
                    _iScreenHeight = iHeight;
                    return true;
                }
            }
            else
            {
                foreach (DisplayMode dm in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
                {
                    if ((dm.Width == iWidth) && (dm.Height == iHeight))
                    {
                        _objGraphics.PreferredBackBufferWidth = iWidth;
                        _objGraphics.PreferredBackBufferHeight = iHeight;
                        _objGraphics.IsFullScreen = bFullScreen;
                        // Applies the preferred size and fullscreen flag to the device
                        // immediately, so the recorded width and height match the real back
                        // buffer.
                        _objGraphics.ApplyChanges();
                        _iScreenWidth = iWidth;
                        _iScreenHeight = iHeight;
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #endregion

        #endregion
    }
}
