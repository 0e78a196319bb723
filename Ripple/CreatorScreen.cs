/*
 * Lets the player draw an enemy shape of up to twelve line segments on a 5 by 5 grid of markers,
 * then stores the shape as pairs of grid indices. The constructor builds a header word chosen from
 * the game state and six label words. It also lays out the grid positions, twelve reusable
 * segments, twenty-four empty endpoint slots and one marker per grid point. Direction handlers
 * move a row and column cursor one step per press, and Update re-arms them once no direction is
 * held. APressed fills the next empty endpoint slot and BPressed clears the latest one, while each
 * Update recolours the markers and rebuilds the drawn segments from those slots. StartPressed
 * turns the endpoints into grid indices, hands them to the Save method for the current plan type
 * and returns to the main menu; BackPressed returns without saving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ScreenHandler.ScreenEngine;

using SegmentEngine.GameEngine;

namespace Ripple
    {
    /// <summary>
    /// Class: CreatorScreen
    /// Purpose: To allow the player to create a battle plan to attack.
    /// </summary>
    public class CreatorScreen : Screen
        {
        #region Declarations

        /// <summary>
        /// Twelve Segment objects built once in the constructor and reused on every Update; segment
        /// i draws from linePoints[2i] to linePoints[2i + 1].
        /// </summary>
        private Segment[]   segmentArray;
        /// <summary>
        /// One marker per grid point, in the same row-major order as fPoints, so index row * 5 +
        /// column is both the cursor position and the marker to recolour.
        /// </summary>
        private Entity[]    asterixArray;

        /// <summary>
        /// Captured once from the constructor argument and passed to every Update call on the scene
        /// items.
        /// </summary>
        private GameTime    gameTime;
        /// <summary>
        /// Header showing the plan type, plus six fixed labels placed in two rows on the side of
        /// the center opposite the header.
        /// </summary>
        private Word        enemyType, start, 
                            save, b, undo, back, cancel;

        /// <summary>
        /// Layout steps; every word position is the screen center plus multiples of these two
        /// offsets.
        /// </summary>
        private Vector2 verticalOffset   = StaticVariables.VerticalOffSet;
        private Vector2 horizontalOffset = StaticVariables.HorizontalOffset;
        /// <summary>
        /// Grid coordinates: row k holds the x of grid point k in column 0 and its y in column 1,
        /// filled by PlotPoints before the markers or any save read them.
        /// </summary>
        private float[,] fPoints   = new float[25, 2];

        /// <summary>
        /// Cursor column, kept within 0 to 4 by LeftPressed and RightPressed.
        /// </summary>
        private int horizontalCounter = 0;
        /// <summary>
        /// Cursor row, kept within 0 to 4 by UpPressed and DownPressed.
        /// </summary>
        private int verticalCounter = 0;
        /// <summary>
        /// Set when a direction moves the cursor and cleared by Update only once no direction is
        /// held, so a held direction moves one step, not one step per frame.
        /// </summary>
        private bool lastMovement = false;
        /// <summary>
        /// Number of filled endpoint slots, from 0 to 24; an odd count means a segment has its
        /// first end but still lacks its second.
        /// </summary>
        private int selectionCount = 0;
        /// <summary>
        /// Index of the most recently filled linePoints slot, which BPressed clears and
        /// HandleHighlight paints red; it never goes below 0.
        /// </summary>
        private int lastMarker = 0;

        /// <summary>
        /// Twenty-four segment endpoints in consecutive pairs, stored as screen positions;
        /// Vector2.Zero marks an empty slot in APressed, StartPressed and UpdateLines alike.
        /// </summary>
        private Vector2[] linePoints;
        /// <summary>
        /// Screen center from the base class, used as the anchor for every word position.
        /// </summary>
        private Vector2 centerScreen;

        #endregion

        /// <summary>
        /// Screen: CreatorScreen
        /// Purpose: Create the segmented allowing the construction of the shapes.
        /// </summary>
        /// <param name="p_gameTime">GameTime. Passed onwards.</param>
        public CreatorScreen( GameTime p_gameTime )
            : base( Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec ) // Call the base class.
            {
                // Stays empty when the game state is not one of the five plan-maker states, so the
                // header word is then built from an empty string.
                string tempString = "";

                // Find the center
                centerScreen = base.FindCenter();

                // Set the gametime.
                gameTime = p_gameTime;

                // Determine the initial head message.
                switch( Ripple.GameState )
                {
                case ( EnumeratorCollection.EGameState.PlanMakerCircle ):
                    {
                        tempString = "circle";
                        break;
                    }
                case ( EnumeratorCollection.EGameState.PlanMakerDive ):
                    {
                        tempString = "dive";
                        break;
                    }
                case ( EnumeratorCollection.EGameState.PlanMakerDodge ):
                    {
                        tempString = "dodge";
                        break;
                    }
                case ( EnumeratorCollection.EGameState.PlanMakerTrack ):
                    {
                        tempString = "track";
                        break;
                    }
                case ( EnumeratorCollection.EGameState.PlanMakerWander ):
                    {
                        tempString = "wander";
                        break;
                    }
                default:
                    break;
                }

                // The header sits six vertical offsets from the center, on the side opposite the
                // two label rows, which use plus six and plus seven.
                enemyType = new Word( tempString,
                                      centerScreen - (6f * verticalOffset),
                                      false,
                                      Ripple.ScreenWidth,
                                      Ripple.SpeedScaler,
                                      Ripple.Graphics,
                                      Ripple.BasicFX,
                                      Ripple.VertexDec );
                enemyType.IsAlive   = true;
                enemyType.Color     = Color.White;

                // Upper label row at six vertical offsets: start to the left, b at the center and
                // back to the right; save, undo and cancel form the row at seven offsets with
                // similar horizontal shifts.
                start   = new Word( "start", 
                                    centerScreen + (6f * verticalOffset) - (7.5f * horizontalOffset ),
                                    false,
                                    Ripple.ScreenWidth,
                                    Ripple.SpeedScaler,
                                    Ripple.Graphics,
                                    Ripple.BasicFX,
                                    Ripple.VertexDec );
                start.IsAlive   = true;
                start.Color     = Color.White;

                save    = new Word( "save", 
                                    centerScreen + (7f * verticalOffset) - ( 7f * horizontalOffset),
                                    false,
                                    Ripple.ScreenWidth,
                                    Ripple.SpeedScaler,
                                    Ripple.Graphics,
                                    Ripple.BasicFX,
                                    Ripple.VertexDec );
                save.IsAlive    = true;
                save.Color      = Color.White;

                b       = new Word( "b", 
                                    centerScreen + (6f * verticalOffset),
                                    false,
                                    Ripple.ScreenWidth,
                                    Ripple.SpeedScaler,
                                    Ripple.Graphics,
                                    Ripple.BasicFX,
                                    Ripple.VertexDec );
                b.IsAlive   = true;
                b.Color     = Color.White;

                undo    = new Word( "undo", 
                                    centerScreen + (7f * verticalOffset),
                                    false,
                                    Ripple.ScreenWidth,
                                    Ripple.SpeedScaler,
                                    Ripple.Graphics,
                                    Ripple.BasicFX,
                                    Ripple.VertexDec );
                undo.IsAlive    = true;
                undo.Color      = Color.White;

                back    = new Word( "back", 
                                    centerScreen + (6f * verticalOffset) + (7f * horizontalOffset ),
                                    false,
                                    Ripple.ScreenWidth,
                                     Ripple.SpeedScaler,
                                     Ripple.Graphics,
                                     Ripple.BasicFX,
                                     Ripple.VertexDec );
                back.IsAlive    = true;
                back.Color      = Color.White;

                cancel  = new Word( "cancel", 
                            centerScreen + (7f * verticalOffset) + (7.5f * horizontalOffset),
                            false,
                            Ripple.ScreenWidth,
                            Ripple.SpeedScaler,
                            Ripple.Graphics,
                            Ripple.BasicFX,
                            Ripple.VertexDec );
                cancel.IsAlive  = true;
                cancel.Color    = Color.White;

                // Add the drawables.
                base.Scene.Add( enemyType );
                // Words join the scene here and markers join in the loop below; segments are added
                // only by UpdateLines, once both of their ends are set.
                base.Scene.Add( start );
                base.Scene.Add( save );
                base.Scene.Add( b );
                base.Scene.Add( undo );
                base.Scene.Add( back );
                base.Scene.Add( cancel );
                
                // Plot the points.
                PlotPoints();
                
                // Two points to a segment, with 12 segments = 24 points.
                segmentArray    = new Segment[ 12 ];

                // Create all the segments.
                for ( int index = 0;
                          index < segmentArray.Length;
                          index++ )
                    {
                        // Each segment is created white but is not put into the scene here, so
                        // nothing is drawn until a pair of endpoints exists.
                        segmentArray[ index ]           = new Segment( Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec );
                        segmentArray[ index ].Color     = Color.White;
                    }

                // Create the line points.
                linePoints  = new Vector2[ segmentArray.Length * 2 ];

                // Initialize the points to nothing.
                for ( int index = 0;
                          index < linePoints.Length;
                          index++ )
                    {
                        // Zero is the empty marker, so every slot starts empty, which matches
                        // selectionCount and lastMarker starting at 0.
                        linePoints[ index ]     = Vector2.Zero;
                    }

                // Create asterix
                asterixArray    = new Entity[ 25 ];

                // Create the asterix shapes
                for ( int index = 0;
                          index < asterixArray.Length;
                          index++ )
                    {
                        // Each marker gets an asterisk shape from ScreenShapes and joins the
                        // scene, so markers are updated and drawn along with the words.
                        asterixArray[ index ]           = new Entity( Ripple.SpeedScaler );
                        ScreenShapes.BuildAsterix( asterixArray[ index ], Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec );
                        // Depends on PlotPoints having run above; marker k takes the position
                        // stored in row k of fPoints.
                        asterixArray[ index ].Position  = new Vector2( fPoints[ index, 0 ], fPoints[ index, 1 ] );
                        asterixArray[ index ].Color     = Color.White;
                        asterixArray[ index ].IsAlive   = true;

                        // Add the drawables.
                        base.Scene.Add( asterixArray[ index ] );
                    }
            }

        #region Event Functions

        /// <summary>
        /// Method: APressed
        /// Purpose: To handle the selection of a new segment point within the game plan.
        /// </summary>
        public override void APressed()
            {
                // Used to stop the slot scan after one fill. The cursor index below is row * 5 +
                // column, the same row-major order as fPoints, so row 2, column 3 gives marker 13.
                bool foundPoint = false;
                
                // Get current cursor position.
                int aPoint = ( verticalCounter * 5 ) + horizontalCounter;

                // Abort if the maximum number of selections have been made.
                if ( selectionCount == 24 )
                {
                    // All 24 slots, which make twelve segments, are full, so the press only plays
                    // the PlanClosed sound.
                    Sound.Play( EnumeratorCollection.Sounds.PlanClosed );
                }
                else
                {
			        // A red marker is the first end of the open pair, so choosing it again as the
			        // second end is refused and a pair cannot end where it started.
			        if( asterixArray[aPoint].Color != Color.Red )
			        {
					    // Filled slots stay a run from index 0 to selectionCount - 1, because this
					    // scan fills the first empty slot and BPressed clears the latest one; the
					    // scan therefore lands on slot selectionCount.
					    for( int index = 0;index < 24;index++ )
						    {
							    // Add the new point to the helper array.						
							    if( linePoints[index] == Vector2.Zero )
							    {
								    // Stores the grid point's screen position, not its index;
								    // StartPressed maps positions back to indices when saving.
								    linePoints[index] = new Vector2( fPoints[aPoint, 0], fPoints[aPoint, 1] );
								    // Remembered so HandleHighlight can paint this point red while
								    // its pair is open and BPressed can clear it.
								    lastMarker = index;
								    selectionCount++;
							    
								    foundPoint = true;
							    }
							    // Leaving once a slot is filled means one press adds exactly one
							    // endpoint.
							    if( foundPoint == true ) { break;}
						    }
			        }
			        else
			        {
				        Sound.Play( EnumeratorCollection.Sounds.PlanClosed );	
			        }
                }
            }

        /// <summary>
        /// Method: BackPressed
        /// Purpose: To handle the back button cancel event.
        /// </summary>
        public override void BackPressed()
            {
                // Returns to the main menu without calling any Save method, so the stored shape
                // data is left as it was.
                base.IsFinished = true;
                base.RequestedScreen = EnumeratorCollection.EGameState.MainMenu;
            }

        /// <summary>
        /// Method: BPressed
        /// Purpose: To allow the player to remove the last selected marker.
        /// </summary>
        public override void BPressed()
            {   
                // Reset the increment markers red to white.
                for ( int index = 0;
                          index < asterixArray.Length;
                          index++ )
                          {
                            // Drops any red first-end colouring at once; HandleHighlight sets
                            // every marker colour again on the next Update anyway.
                            if ( asterixArray[ index ].Color == Color.Red ) asterixArray[ index ].Color = Color.White;
                          }

                // lastMarker never falls below 0, so the clear always runs. With slots 0, 1 and 2
                // filled, three presses clear 2, then 1, then 0, while lastMarker goes from 2 to
                // 1, then to 0, and then stays at 0.
                if ( lastMarker >= 0 ) 
                {
                    linePoints[lastMarker] = Vector2.Zero;
                    // Holding at 0 means a further undo clears slot 0 again instead of indexing
                    // slot -1.
                    if( lastMarker > 0 ) lastMarker--;

                    // With nothing selected, a press clears the already empty slot 0 silently and
                    // leaves the count at 0.
                    if ( selectionCount > 0 ) 
                    {
                        Sound.Play( EnumeratorCollection.Sounds.PlanUndone );
                        selectionCount--;
                    }
                }

                return;
            }

        /// <summary>
        /// Method: DownPressed
        /// Purpose: To handle the down event.
        /// </summary>
        public override void DownPressed()
            {
                // The row grows toward 4, the last grid row; the lastMovement gate blocks a second
                // step until Update sees no direction held.
                if ( ( verticalCounter < 4 ) && ( lastMovement == false ) )
                    {
                        Sound.Play( EnumeratorCollection.Sounds.MenuMove );
                        verticalCounter++;
                        lastMovement    = true;
                    }
                // The base handling runs whether or not the cursor moved.
                base.DownPressed();
            }

        /// <summary>
        /// Method: Draw
        /// Purpose: To Draw the screen.
        /// </summary>
        public override void Draw()
            {
                // Abort if finished!
                if ( base.IsFinished == true )
                {
                    // A finished screen draws nothing, not even the base draw.
                    return;
                }
                else
                {
                    //  Loop the objects in the scene. Draw those that need it.
                    foreach( SceneItem sceneObject in base.Scene )
                        {
                            // Process Entities.
                            if ( sceneObject is Entity )
                                {
                                    ( sceneObject as Entity ).Draw();
                                }

                            // Process Segments.
                            if ( sceneObject is Segment )
                                {
                                    ( sceneObject as Segment ).Draw();
                                }
                        }

                    // Perform the base draw.
                    base.Draw();
                }
            }

        /// <summary>
        /// Method: LeftPressed
        /// Purpose: To handle the left event.
        /// </summary>
        public override void LeftPressed()
            {
                // The column stops at 0, the first grid column, under the same one-step gate as
                // the other directions.
                if ( ( horizontalCounter > 0 ) && ( lastMovement == false ) )
                    {
                        Sound.Play( EnumeratorCollection.Sounds.MenuMove );
                        horizontalCounter--;
                        lastMovement    = true;
                    }
                base.LeftPressed();
            }


        /// <summary>
        /// Method: LeftStickPressed
        /// Purpose: To handle the left thumb stick pressed actions.
        /// </summary>
        public override void LeftStickPressed()
            {
                // Positive stick Y maps to DownPressed and negative Y to UpPressed. Vertical
                // checks run first, so on a diagonal the row moves and the lastMovement it sets
                // blocks the column move, unless the row is already at its limit.
                if ( GameInput.InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY > 0.0f ) DownPressed();
                if ( GameInput.InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY < 0.0f ) UpPressed();
                if ( GameInput.InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftX > 0.0f ) RightPressed();
                if ( GameInput.InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftX < 0.0f ) LeftPressed();
        
                base.LeftStickPressed();
            }

        /// <summary>
        /// Method: LeftTriggerPressed
        /// Purpose: To handle the left trigger pressed event.
        /// </summary>
        public override void LeftTriggerPressed()
            {

            }

        /// <summary>
        /// Method: RightPressed
        /// Purpose: To handle the right event.
        /// </summary>
        public override void RightPressed()
            {
                // The column stops at 4, the last grid column.
                if ( ( horizontalCounter < 4 ) && ( lastMovement == false ) )
                    {
                        Sound.Play( EnumeratorCollection.Sounds.MenuMove );
                        horizontalCounter++;
                        lastMovement    = true;
                    }
                base.RightPressed();
            }

        /// <summary>
        /// Method: RightTriggerPressed
        /// Purpose: To handle the right trigger pressed event.
        /// </summary>
        public override void RightTriggerPressed()
            {

            }

        /// <summary>
        /// Method: StartPressed
        /// Purpose: To handle save points and exit.
        /// </summary>
        public override void StartPressed()
            {  
                // Elements start at 0, so any slot whose position matches no grid point, such as
                // an empty one, saves as grid index 0.
                int[] savedPointsArray = new int[24];
                
                // Each of the 24 endpoint slots is turned into the index of the grid point that
                // sits at its position.
                for ( int i = 0; i < linePoints.Length; i++ )
                    {
                        // fPoints.Length counts both coordinates, 25 * 2 = 50, so halving it gives
                        // the 25 grid points. A slot holding the position of grid point 12 matches
                        // only at j = 12 and saves 12, since grid points are 50 units apart.
                        for ( int j = 0; j < fPoints.Length / 2; j++ )
                            {
                                if ( new Vector2( fPoints[ j, 0 ], fPoints[ j, 1 ] ) == linePoints[ i ] )
                                        {
                                            savedPointsArray[ i ] = j;
                                            
                                        }
                            }

                        // An empty second end repeats the first, so a point left without its pair
                        // saves as an equal pair, which builds no segment, not a line to marker 0.
                        if ( ( i % 2 == 1 ) && ( linePoints[ i ] == Vector2.Zero ) )
                            {
                                savedPointsArray[ i ] = savedPointsArray[ i - 1 ];
                            }
                    }

                // Check that the line points have values
                if ( savedPointsArray[ 0 ] != savedPointsArray[ 1 ] )
                {
                    // Save the point lines into the correct object.
                    switch( Ripple.GameState )
                    {
                    // Reached only when the first pair differs. A single pick of 6 saves as 6 and
                    // 6 and skips this switch, and no picks gives 0 and 0. Only the five
                    // plan-maker states have a case; any other state saves nothing but still
                    // exits.
                    case ( EnumeratorCollection.EGameState.PlanMakerWander ):
                        {
                            // Each Save method copies points[2k] and points[2k + 1] into vertex 1
                            // and vertex 2 of segment k + 1, stores the object in StaticVariables
                            // and asks EnemyShapes to write the matching file. Picks 6 then 12
                            // give segment 1 the vertices 6 and 12, and segments 2 to 12 get 0 and
                            // 0.
                            SaveWander( savedPointsArray );
                            break;
                        }
                    case ( EnumeratorCollection.EGameState.PlanMakerTrack ):
                        {
                            SaveTracker( savedPointsArray );
                            break;
                        }
                    case ( EnumeratorCollection.EGameState.PlanMakerDodge ):
                        {
                            SaveDodge( savedPointsArray );
                            break;
                        }
                    case ( EnumeratorCollection.EGameState.PlanMakerDive ):
                        {
                            SaveDive( savedPointsArray );
                            break;
                        }
                    case ( EnumeratorCollection.EGameState.PlanMakerCircle ):
                        {
                            SaveCircle( savedPointsArray );
                            break;
                        }
                    }
                }


                // Exit the screen.
                base.IsFinished     = true;
                // Runs after the save attempt whatever its outcome, so Start always leaves for the
                // main menu.
                base.RequestedScreen    = EnumeratorCollection.EGameState.MainMenu;
            }

        /// <summary>
        /// Method: Update
        /// Purpose: To Update the screen.
        /// </summary>
        public override void Update()
            {
                // Releasing every direction re-arms the one-step cursor gate for the next press.
                if ( base.DirectionPressed == false )
                    {
                        lastMovement    = false;
                    }

                // Markers are recoloured and segments rebuilt before the scene loop, so the loop
                // below updates objects that reflect the current selection.
                HandleHighlight();
                UpdateLines();

                //  Loop the objects in the scene. Update those that need it.
                foreach( SceneItem sceneObject in base.Scene )
                    {
                        // Process Entities.
                        if ( ( sceneObject is Entity ) && !( sceneObject is Word ) )
                            {
                                ( sceneObject as Entity ).Update( gameTime );
                            }

                        // Process Words.
                        if ( sceneObject is Word )
                            {
                                ( sceneObject as Word ).Update( gameTime );
                            }

                        // Process Segments.
                        if ( sceneObject is Segment )
                            {
                                ( sceneObject as Segment ).Update( gameTime );
                            }
                    }

                // Perform the base update.
                base.Update();
            }

        /// <summary>
        /// Method: UpPressed
        /// Purpose: To handle the up event.
        /// </summary>
        public override void UpPressed()
            {
                // The row stops at 0, the first grid row.
                if ( ( verticalCounter > 0 ) && ( lastMovement == false ) )
                    {
                        Sound.Play( EnumeratorCollection.Sounds.MenuMove );
                        verticalCounter--;
                        lastMovement    = true;
                    }
                base.UpPressed();
            }

        /// <summary>
        /// Method: XPressed
        /// Purpose: To handle the X event.
        /// </summary>
        public override void XPressed()
            {

            }

        /// <summary>
        /// Method: YPressed
        /// Purpose: To handle the Y event.
        /// </summary>
        public override void YPressed()
            {
                
            }

        #endregion

        #region Compute

        /// <summary>
        /// Method: HandleHighlight
        /// Purpose: To highlight the selcted item.
        /// </summary>
        private void HandleHighlight()
            {
                // Reset all the items to white.
                for ( int i = 0; i < asterixArray.Length; i++ )
                    {
                        // Both branches give the same result: every marker is reset to white and
                        // the one at the cursor index becomes yellow.
                        if ( selectionCount % 2 == 0 )
                        {
                            asterixArray[ i ].Color = Color.White;
                            if ( i == ( verticalCounter * 5 + horizontalCounter ) )
                            {
                                asterixArray[ i ].Color = Color.Yellow;
                            }
                        }
                        else
                        {
                            if ( i == ( verticalCounter * 5 + horizontalCounter ) )
                            {
                                asterixArray[ i ].Color = Color.Yellow;
                            }
                            else
                            {
                                asterixArray[ i ].Color = Color.White;
                            }
                        }
                    }
                // With an odd count a pair is open, and its first end, linePoints[lastMarker], is
                // painted red over white or yellow, even under the cursor; APressed refuses red
                // markers. With an even count no marker stays red.
                if ( selectionCount % 2 == 1 )
                {  
                    // Mark the last selected point red.
                    for ( int i = 0; i < asterixArray.Length; i++ )
                        {
                            // Matched by position, because linePoints stores coordinates rather
                            // than grid indices.
                            if ( linePoints[ lastMarker ] == asterixArray[ i ].Position )
                            {
                                asterixArray[ i ].Color = Color.Red;                     
                            }
                        }
                }
            }

        /// <summary>
        /// Method: PlotPoints
        /// Purpose: To create the point plots on the screen.
        /// </summary>
        private void PlotPoints()
            {
                // Markers sit 50 units apart on a 5 by 5 grid, so the grid spans 200 units along
                // each axis.
                float increment = 50f;        // Allows for an evenly spaced grid.
                // The grid starts two steps below the center in both x and y, so the center is
                // grid point 12. With a center of (400, 300), point 0 is (300, 200) and point 24
                // is (500, 400).
                float x = FindCenter().X - (2f * increment);
                float y = FindCenter().Y - (2f * increment);
                
                float tempX = x;
                float tempY = y;
                int index = 0;

                // The outer loop walks rows, which step y, and the inner loop walks columns, which
                // step x, so index = row * 5 + column. Row 1, column 2 gives index 7 at (400, 250)
                // for the center above.
                for ( int i = 0; i < 5; i++ )
                    {
                        tempX = x;

                        for ( int j = 0; j < 5; j++ )
                            {
                                // Column 0 holds x and column 1 holds y, the order in which the
                                // constructor and StartPressed read them back.
                                fPoints[ index, 0 ] = tempX;
                                fPoints[ index, 1 ] = tempY;
                                tempX += increment;
                                index++;
                            }
                        tempY += increment;
                    }
            }

        /// <summary>
        /// Method: SaveCircle
        /// Purpose: To save the data to file.
        /// </summary>
        /// <param name="points">Assuming 12 line pairs, 24 points, loaded from array assumed sequential.</param>
        private void SaveCircle( int[] points )
            {
                // Save the shapememory.
                StaticVariables.CircleData = new EnemyShapes.CircleoidShapeData { CircleoidSegment1Vertex1 = points[ 0 ],
                                                                                    CircleoidSegment1Vertex2 = points[ 1 ],
                                                                                    CircleoidSegment2Vertex1 = points[ 2 ],
                                                                                    CircleoidSegment2Vertex2 = points[ 3 ],
                                                                                    CircleoidSegment3Vertex1 = points[ 4 ],
                                                                                    CircleoidSegment3Vertex2 = points[ 5 ],
                                                                                    CircleoidSegment4Vertex1 = points[ 6 ],
                                                                                    CircleoidSegment4Vertex2 = points[ 7 ],
                                                                                    CircleoidSegment5Vertex1 = points[ 8 ],
                                                                                    CircleoidSegment5Vertex2 = points[ 9 ],
                                                                                   CircleoidSegment6Vertex1 = points[ 10 ],
                                                                                   CircleoidSegment6Vertex2 = points[ 11 ],
                                                                                   CircleoidSegment7Vertex1 = points[ 12 ],
                                                                                   CircleoidSegment7Vertex2 = points[ 13 ],
                                                                                   CircleoidSegment8Vertex1 = points[ 14 ],
                                                                                   CircleoidSegment8Vertex2 = points[ 15 ],
                                                                                   CircleoidSegment9Vertex1 = points[ 16 ],
                                                                                   CircleoidSegment9Vertex2 = points[ 17 ],
                                                                                  CircleoidSegment10Vertex1 = points[ 18 ],
                                                                                  CircleoidSegment10Vertex2 = points[ 19 ],
                                                                                  CircleoidSegment11Vertex1 = points[ 20 ],
                                                                                  CircleoidSegment11Vertex2 = points[ 21 ],
                                                                                  CircleoidSegment12Vertex1 = points[ 22 ],
                                                                                  CircleoidSegment12Vertex2 = points[ 23 ]
                                                                                } ;
                /// Save the Data.
                EnemyShapes.SaveCircleoidFile();
            }

        /// <summary>
        /// Method: SaveDive
        /// Purpose: To save the data to file.
        /// </summary>
        /// <param name="points">Assuming 12 line pairs, 24 points, loaded from array assumed sequential.</param>
        private void SaveDive( int[] points )
            {
                // Save the shapememory.
                StaticVariables.DiveData = new EnemyShapes.DiveoidShapeData { DiveoidSegment1Vertex1 = points[ 0 ],
                                                                                    DiveoidSegment1Vertex2 = points[ 1 ],
                                                                                    DiveoidSegment2Vertex1 = points[ 2 ],
                                                                                    DiveoidSegment2Vertex2 = points[ 3 ],
                                                                                    DiveoidSegment3Vertex1 = points[ 4 ],
                                                                                    DiveoidSegment3Vertex2 = points[ 5 ],
                                                                                    DiveoidSegment4Vertex1 = points[ 6 ],
                                                                                    DiveoidSegment4Vertex2 = points[ 7 ],
                                                                                    DiveoidSegment5Vertex1 = points[ 8 ],
                                                                                    DiveoidSegment5Vertex2 = points[ 9 ],
                                                                                   DiveoidSegment6Vertex1 = points[ 10 ],
                                                                                   DiveoidSegment6Vertex2 = points[ 11 ],
                                                                                   DiveoidSegment7Vertex1 = points[ 12 ],
                                                                                   DiveoidSegment7Vertex2 = points[ 13 ],
                                                                                   DiveoidSegment8Vertex1 = points[ 14 ],
                                                                                   DiveoidSegment8Vertex2 = points[ 15 ],
                                                                                   DiveoidSegment9Vertex1 = points[ 16 ],
                                                                                   DiveoidSegment9Vertex2 = points[ 17 ],
                                                                                  DiveoidSegment10Vertex1 = points[ 18 ],
                                                                                  DiveoidSegment10Vertex2 = points[ 19 ],
                                                                                  DiveoidSegment11Vertex1 = points[ 20 ],
                                                                                  DiveoidSegment11Vertex2 = points[ 21 ],
                                                                                  DiveoidSegment12Vertex1 = points[ 22 ],
                                                                                  DiveoidSegment12Vertex2 = points[ 23 ]
                                                                                } ;
                /// Save the Data.
                EnemyShapes.SaveDiveoidFile();
            }

        /// <summary>
        /// Method: SaveDodge
        /// Purpose: To save the data to file.
        /// </summary>
        /// <param name="points">Assuming 12 line pairs, 24 points, loaded from array assumed sequential.</param>
        private void SaveDodge( int[] points )
            {
                // Save the shapememory.
                StaticVariables.DodgeData = new EnemyShapes.DodgeoidShapeData { DodgeoidSegment1Vertex1 = points[ 0 ],
                                                                                    DodgeoidSegment1Vertex2 = points[ 1 ],
                                                                                    DodgeoidSegment2Vertex1 = points[ 2 ],
                                                                                    DodgeoidSegment2Vertex2 = points[ 3 ],
                                                                                    DodgeoidSegment3Vertex1 = points[ 4 ],
                                                                                    DodgeoidSegment3Vertex2 = points[ 5 ],
                                                                                    DodgeoidSegment4Vertex1 = points[ 6 ],
                                                                                    DodgeoidSegment4Vertex2 = points[ 7 ],
                                                                                    DodgeoidSegment5Vertex1 = points[ 8 ],
                                                                                    DodgeoidSegment5Vertex2 = points[ 9 ],
                                                                                   DodgeoidSegment6Vertex1 = points[ 10 ],
                                                                                   DodgeoidSegment6Vertex2 = points[ 11 ],
                                                                                   DodgeoidSegment7Vertex1 = points[ 12 ],
                                                                                   DodgeoidSegment7Vertex2 = points[ 13 ],
                                                                                   DodgeoidSegment8Vertex1 = points[ 14 ],
                                                                                   DodgeoidSegment8Vertex2 = points[ 15 ],
                                                                                   DodgeoidSegment9Vertex1 = points[ 16 ],
                                                                                   DodgeoidSegment9Vertex2 = points[ 17 ],
                                                                                  DodgeoidSegment10Vertex1 = points[ 18 ],
                                                                                  DodgeoidSegment10Vertex2 = points[ 19 ],
                                                                                  DodgeoidSegment11Vertex1 = points[ 20 ],
                                                                                  DodgeoidSegment11Vertex2 = points[ 21 ],
                                                                                  DodgeoidSegment12Vertex1 = points[ 22 ],
                                                                                  DodgeoidSegment12Vertex2 = points[ 23 ]
                                                                                } ;
                /// Save the Data.
                EnemyShapes.SaveDodgeoidFile();
            }

        /// <summary>
        /// Method: SaveTracker
        /// Purpose: To save the data to file.
        /// </summary>
        /// <param name="points">Assuming 12 line pairs, 24 points, loaded from array assumed sequential.</param>
        private void SaveTracker( int[] points )
            {
                // Save the shapememory.
                StaticVariables.TrackData = new EnemyShapes.TrackoidShapeData { TrackoidSegment1Vertex1 = points[ 0 ],
                                                                                    TrackoidSegment1Vertex2 = points[ 1 ],
                                                                                    TrackoidSegment2Vertex1 = points[ 2 ],
                                                                                    TrackoidSegment2Vertex2 = points[ 3 ],
                                                                                    TrackoidSegment3Vertex1 = points[ 4 ],
                                                                                    TrackoidSegment3Vertex2 = points[ 5 ],
                                                                                    TrackoidSegment4Vertex1 = points[ 6 ],
                                                                                    TrackoidSegment4Vertex2 = points[ 7 ],
                                                                                    TrackoidSegment5Vertex1 = points[ 8 ],
                                                                                    TrackoidSegment5Vertex2 = points[ 9 ],
                                                                                   TrackoidSegment6Vertex1 = points[ 10 ],
                                                                                   TrackoidSegment6Vertex2 = points[ 11 ],
                                                                                   TrackoidSegment7Vertex1 = points[ 12 ],
                                                                                   TrackoidSegment7Vertex2 = points[ 13 ],
                                                                                   TrackoidSegment8Vertex1 = points[ 14 ],
                                                                                   TrackoidSegment8Vertex2 = points[ 15 ],
                                                                                   TrackoidSegment9Vertex1 = points[ 16 ],
                                                                                   TrackoidSegment9Vertex2 = points[ 17 ],
                                                                                  TrackoidSegment10Vertex1 = points[ 18 ],
                                                                                  TrackoidSegment10Vertex2 = points[ 19 ],
                                                                                  TrackoidSegment11Vertex1 = points[ 20 ],
                                                                                  TrackoidSegment11Vertex2 = points[ 21 ],
                                                                                  TrackoidSegment12Vertex1 = points[ 22 ],
                                                                                  TrackoidSegment12Vertex2 = points[ 23 ]
                                                                                } ;
                /// Save the Data.
                EnemyShapes.SaveTrackoidFile();
            }

        /// <summary>
        /// Method: SaveWander
        /// Purpose: To save the data to file.
        /// </summary>
        /// <param name="points">Assuming 12 line pairs, 24 points, loaded from array assumed sequential.</param>
        private void SaveWander( int[] points )
            {
                // Save the shapememory.
                StaticVariables.WanderData = new EnemyShapes.WanderoidShapeData { WanderiodSegment1Vertex1 = points[ 0 ],
                                                                                    WanderiodSegment1Vertex2 = points[ 1 ],
                                                                                    WanderiodSegment2Vertex1 = points[ 2 ],
                                                                                    WanderiodSegment2Vertex2 = points[ 3 ],
                                                                                    WanderiodSegment3Vertex1 = points[ 4 ],
                                                                                    WanderiodSegment3Vertex2 = points[ 5 ],
                                                                                    WanderiodSegment4Vertex1 = points[ 6 ],
                                                                                    WanderiodSegment4Vertex2 = points[ 7 ],
                                                                                    WanderiodSegment5Vertex1 = points[ 8 ],
                                                                                    WanderiodSegment5Vertex2 = points[ 9 ],
                                                                                   WanderiodSegment6Vertex1 = points[ 10 ],
                                                                                   WanderiodSegment6Vertex2 = points[ 11 ],
                                                                                   WanderiodSegment7Vertex1 = points[ 12 ],
                                                                                   WanderiodSegment7Vertex2 = points[ 13 ],
                                                                                   WanderiodSegment8Vertex1 = points[ 14 ],
                                                                                   WanderiodSegment8Vertex2 = points[ 15 ],
                                                                                   WanderiodSegment9Vertex1 = points[ 16 ],
                                                                                   WanderiodSegment9Vertex2 = points[ 17 ],
                                                                                  WanderiodSegment10Vertex1 = points[ 18 ],
                                                                                  WanderiodSegment10Vertex2 = points[ 19 ],
                                                                                  WanderiodSegment11Vertex1 = points[ 20 ],
                                                                                  WanderiodSegment11Vertex2 = points[ 21 ],
                                                                                  WanderiodSegment12Vertex1 = points[ 22 ],
                                                                                  WanderiodSegment12Vertex2 = points[ 23 ]
                                                                                } ;
                /// Save the Data.
                EnemyShapes.SaveWanderoidFile();
            }

        /// <summary>
        /// Method: UpdateLines
        /// Purpose: To update the chosen point offsets.
        /// </summary>
        private void UpdateLines()
            {
                // Advances two per segment, so segment i takes slots 2i and 2i + 1.
                int index = 0;

                // Delete all the old segments.
                foreach ( SceneItem sceneObject in base.Scene )
                {
                    // Look for segments.
                    if ( sceneObject is Segment )
                    {
                        ( sceneObject as Segment ).Delete = true;
                    }
                }

                // Remove them.
                base.Scene.RemoveAll( SceneItem.IsDeleted );
                
                // The same twelve Segment objects were flagged deleted above, so each one's flag
                // is cleared before it may be added back. Rebuilding every Update makes picks and
                // undos show without tracking which segments changed.
                for ( int i = 0; i < segmentArray.Length; i++ )
                    {
                        // Switch on the segments.
                        segmentArray[ i ].Delete     = false;

                        // Hookup the two end points to the segments.
                        segmentArray[ i ].Vertex1    = linePoints[ index++ ];
                        segmentArray[ i ].Vertex2    = linePoints[ index++ ];
                    
                        // The original vertices are also set to the chosen ends on every rebuild,
                        // so they always match the current ones.
                        segmentArray[ i ].OriginalVertex2 = segmentArray[ i ].Vertex2;
                        segmentArray[ i ].OriginalVertex1 = segmentArray[ i ].Vertex1;
                    
                        // Add only segments with both end points set.
                        if ( ( segmentArray[ i ].Vertex1 != Vector2.Zero ) && ( segmentArray[ i ].Vertex2 != Vector2.Zero ) )
                        {
                            // A pair with one end still empty, such as the open pair of an odd
                            // count, draws nothing until its second end is picked.
                            Scene.Add( segmentArray[ i ] );
                        }
                    }
            }
        #endregion
        }
    }
