/*
 * Turns each frame of gamepad input into calls on overridable screen handlers and into a request
 * to change game state. Each Update clears the direction flag, refreshes device states through
 * XInputHelper, dispatches each pressed control of the chosen pad to its virtual method, and then
 * publishes RequestedScreen as NextScreen. Until a player is selected, a pad whose Start is
 * pressed becomes this screen's player. In the default handlers, Back, and also the face buttons
 * and triggers when the screen is not Interactable, finish the screen and request PreviousScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using SegmentEngine.GameEngine;
using EnumeratorCollection;
using GameInput.InputEngine;
using Ripple;

namespace ScreenHandler
{
    public class ScreenInput : SceneItem
    {
        /// <summary>
        /// Starts as the constructor's index and is replaced by the pad that presses Start while no
        /// player is selected; every later button check reads this pad.
        /// </summary>
        PlayerIndex playerIndex;
        KeyboardState _objKey;
        bool interactable;
        Game game;
        EGameState previousScreen;
        bool directionPressed;
        /// <summary>
        /// Lags requestedScreen: it takes the requested value only at the end of Update, so a
        /// handler's request becomes visible through NextScreen once that Update returns.
        /// </summary>
        EGameState nextScreen = EGameState.MainMenu;
        EGameState requestedScreen = EGameState.MainMenu;
        bool finished = false;

        /// <summary>
        /// True only for the frame in which a direction or left-stick handler ran, because Update
        /// clears it before dispatching input.
        /// </summary>
        public bool DirectionPressed { get { return directionPressed; } set { directionPressed = value; } }
        /// <summary>
        /// Has the screen finished updating.  Read/Write.
        /// </summary>
        public bool IsFinished { get { return finished; } set { finished = value; } }
        /// <summary>
        /// Read/Write, is user input allowed on screen (i.e. enter name) or are single letters mapped to actions.
        /// </summary>
        public bool Interactable { get { return interactable; } set { interactable = value; } }
        /// <summary>
        /// Read/Write.  When screen updates where does it go back to?
        /// </summary>
        public EGameState PreviousScreen { get { return previousScreen; } set { previousScreen = value; } }
        /// <summary>
        /// Read only, returns the screen this screen is requesting to go to.
        /// </summary>
        public EGameState NextScreen { get { return nextScreen; } }
        /// <summary>
        /// Read/Write, assigns control to another screen.
        /// </summary>
        public EGameState RequestedScreen { get { return requestedScreen; } set { requestedScreen = value; } }
        /// <summary>
        /// Read only property, returns the player who interacted with this screen.
        /// </summary>
        public PlayerIndex Player { get { return playerIndex; } }

        public ScreenInput(Game p_Game, PlayerIndex p_PlayerIndex)
        {
            playerIndex = p_PlayerIndex;
            game = p_Game;
        }

        /// <summary>
        /// With Interactable false, A acts as Back; with it true, the press does nothing here, so a
        /// subclass can use A for its own input.
        /// </summary>
        public virtual void APressed()
        {
            if (Interactable == false)
                BackPressed();
        }
        /// <summary>
        /// The base version ignores Interactable, so Back leaves the screen even while text input
        /// is allowed.
        /// </summary>
        public virtual void BackPressed()
        {
            GoBack();
        }
        public virtual void BPressed()
        {
            if (Interactable == false)
                BackPressed();
        }
        public virtual void ControllerDisconnect()
        {
        }
        public virtual void DownPressed()
        {
            DirectionPressed = true;
        }
        public virtual void LeftPressed()
        {
            DirectionPressed = true;
        }
        public virtual void LeftStickPressed()
        {
            DirectionPressed = true;
        }

        public virtual void LeftTriggerPressed()
        {
            if (Interactable == false)
                BackPressed();
        }

        public virtual void RightPressed()
        {
            DirectionPressed = true;
        }
        public virtual void RightStickPressed()
        {
        }
        public virtual void RightTriggerPressed()
        {
            if (Interactable == false)
                BackPressed();
        }
        public virtual void StartPressed()
        {
        }

        /// <summary>
        /// Updates the input.
        /// </summary>
        public virtual void Update()
        {
            // Cleared before HandleInput so a direction seen in an earlier frame does not carry
            // into this one.
            directionPressed = false;
            //Get updated current input device states
            _objKey = Keyboard.GetState();
            // Must run before HandleInput, which reads the pad flags this call refreshes;
            // otherwise handlers would act on last frame's presses.
            XInputHelper.Update(game, _objKey);

            HandleInput();

            // For example, after BackPressed sets RequestedScreen to PreviousScreen during
            // HandleInput, NextScreen changes to that state here.
            if (requestedScreen != nextScreen)
                nextScreen = requestedScreen;
        }

        public virtual void UpPressed()
        {
            DirectionPressed = true;
        }
        public virtual void XPressed()
        {
            if (Interactable == false)
                BackPressed();
        }
        public virtual void YPressed()
        {
            if (Interactable == false)
                BackPressed();
        }
        /// <summary>
        /// Finishes this screen and returns control to the previous screen.
        /// </summary>
        private void GoBack()
        {
            // The finished flag and the target are set together, so a reader of IsFinished also
            // finds the screen to return to in RequestedScreen.
            IsFinished = true;
            RequestedScreen = PreviousScreen;
        }
        /// <summary>
        /// Not used yet, but a function that faciliates the movement from one screen to another.
        /// </summary>
        /// <param name="moveTo"></param>
        private void GoForward(EGameState moveTo)
        {
            // Same pair of steps as GoBack, but the target is the given state rather than
            // PreviousScreen.
            IsFinished = true;
            RequestedScreen = moveTo;
        }
        private void HandleInput()
        {
            try
            {
                // Read once, so the StartPressed dispatch further down can tell whether the
                // selection loop already handled this frame's Start.
                bool choosing = StaticVariables.PlayerSelected == false;
                if (choosing)
                {
                    // Checks pads 0 to 3; a pad whose Start is pressed claims the screen, sets the
                    // shared PlayerSelected flag and receives the StartPressed call.
                    for (int i = 0; i < 4; i++)
                        if (XInputHelper.GamePads[(PlayerIndex)i].StartPressed == true)
                        {
                            playerIndex = (PlayerIndex)i;
                            StaticVariables.PlayerSelected = true;

                            SignedInGamer player = Gamer.SignedInGamers[playerIndex];

                            // A null entry means no profile is signed in on that pad, so the
                            // sign-in guide opens for one pane.
                            if (player == null)
                                Guide.ShowSignIn(1, false);
                            StartPressed();
                        }
                }
                // A disconnected pad still falls through to the button checks below; only
                // ControllerDisconnect is told about it.
                if (XInputHelper.GamePads[playerIndex].State.IsConnected == false)
                {
                    ControllerDisconnect();
                }
                // While a player was being chosen, the selection loop above has already called
                // StartPressed for this frame's press.
                if (!choosing && XInputHelper.GamePads[playerIndex].StartPressed == true)
                {
                    StartPressed();
                }
                if (XInputHelper.GamePads[playerIndex].BackPressed == true)
                {
                    BackPressed();
                }
                if (XInputHelper.GamePads[playerIndex].LeftTriggerPressed == true)
                {
                    LeftTriggerPressed();
                }
                if (XInputHelper.GamePads[playerIndex].RightTriggerPressed == true)
                {
                    RightTriggerPressed();
                }
                if (XInputHelper.GamePads[playerIndex].APressed == true)
                {
                    APressed();
                }
                if (XInputHelper.GamePads[playerIndex].BPressed == true)
                {
                    BPressed();
                }
                if (XInputHelper.GamePads[playerIndex].XPressed == true)
                {
                    XPressed();
                }
                if (XInputHelper.GamePads[playerIndex].YPressed == true)
                {
                    YPressed();
                }
                if (XInputHelper.GamePads[playerIndex].UpPressed == true)
                {
                    UpPressed();
                }
                if (XInputHelper.GamePads[playerIndex].LeftPressed == true)
                {
                    LeftPressed();
                }
                if (XInputHelper.GamePads[playerIndex].DownPressed == true)
                {
                    DownPressed();
                }
                if (XInputHelper.GamePads[playerIndex].RightPressed == true)
                {
                    RightPressed();
                }
                // Any stick deflection that is not exactly zero on either axis counts as a press,
                // so this fires on every frame the stick is held.
                if (XInputHelper.GamePads[playerIndex].ThumbStickLeftY != 0 ||
                    XInputHelper.GamePads[playerIndex].ThumbStickLeftX != 0)
                {
                    LeftStickPressed();
                }
                if (XInputHelper.GamePads[playerIndex].ThumbStickRightY != 0 ||
                    XInputHelper.GamePads[playerIndex].ThumbStickRightX != 0)
                {
                    RightStickPressed();
                }
            }
            catch
            {
                // Any exception thrown by a lookup or a handler is discarded; checks after the
                // throwing one are skipped for that frame, and Update still goes on to publish
                // RequestedScreen.
                ;
            }
        }
    }
}
