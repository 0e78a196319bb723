using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using EnumeratorCollection;
using Xunit;

namespace Ripple.Tests
{
    [Collection("game")]
    public class EnemyShapesTests
    {
        private readonly GameFixture fixture;

        public EnemyShapesTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        private string Saved(string fileName)
        {
            return Path.Combine(fixture.Storage, StaticVariables.ContainerName, fileName);
        }

        [Fact]
        public void TheEditorsDrawingIsSavedAndTheNextWanderoidIsBuiltFromIt()
        {
            try
            {
                // The editor is closed in trial mode. The finally block puts trial back because
                // Guide's flag is static and later tests expect it.
                Guide.SimulateTrialMode = false;
                fixture.OpenMenu();
                fixture.Choose(4);
                Assert.Equal(EGameState.BEHAVIOR_SCREEN, Ripple.GameState);
                // Four Downs then Space pick the fifth entry of the editor menu, which here opens
                // the Wanderoid maker.
                for (int i = 0; i < 4; i++)
                {
                    fixture.Press(Keys.Down);
                }
                fixture.Press(Keys.Space);
                Assert.Equal(EGameState.PlanMakerWander, Ripple.GameState);

                // Points 0 and 4 make the top line, 4 and 24 the right-hand one; 23 is undone, and
                // 22 is left without its pair.
                fixture.Press(Keys.Space);
                // Each Right steps one point and each Down five, so four Rights go from 0 to 4 and
                // four Downs from 4 to 24.
                for (int i = 0; i < 4; i++)
                {
                    fixture.Press(Keys.Right);
                }
                fixture.Press(Keys.Space);
                // The second Space at point 4 ends the top line and starts the right-hand one.
                fixture.Press(Keys.Space);
                for (int i = 0; i < 4; i++)
                {
                    fixture.Press(Keys.Down);
                }
                fixture.Press(Keys.Space);
                fixture.Press(Keys.Left);
                fixture.Press(Keys.Space);
                // B removes the point just set at 23, so the Space after the next Left sets 22
                // alone.
                fixture.Press(Keys.B);
                fixture.Press(Keys.Left);
                fixture.Press(Keys.Space);
                fixture.Press(Keys.Enter);
                Assert.Equal(EGameState.TITLE_SCREEN, Ripple.GameState);
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }

            Assert.True(File.Exists(Saved(StaticVariables.WanderoidSettingsPath)));
            // Clearing the loaded data means the values checked below can only come from the saved
            // file.
            StaticVariables.WanderData = null;
            EnemyShapes.LoadEnemyShapes();
            // Unused slots read 0, 0, and the lone point 22 is stored as both ends of the third
            // segment.
            Assert.Equal(new[] { 0, 4, 4, 24, 22, 22, 0, 0 }, new[] { StaticVariables.WanderData.WanderiodSegment1Vertex1,
                StaticVariables.WanderData.WanderiodSegment1Vertex2, StaticVariables.WanderData.WanderiodSegment2Vertex1,
                StaticVariables.WanderData.WanderiodSegment2Vertex2, StaticVariables.WanderData.WanderiodSegment3Vertex1,
                StaticVariables.WanderData.WanderiodSegment3Vertex2, StaticVariables.WanderData.WanderiodSegment4Vertex1,
                StaticVariables.WanderData.WanderiodSegment4Vertex2 });

            Level level = new Level(fixture.Game.Clock);
            level.Update();
            // Only two OriginalVertex1 values come back, so the segments whose two ends match are
            // not built. Point 0 sits at (-10, -10) and point 4 at (10, -10).
            Wanderoid wanderoid = level.Scene.OfType<Wanderoid>().Single();
            Assert.Equal(new[] { new Vector2(-10, -10), new Vector2(10, -10) },
                wanderoid.GetSegments.Select(segment => segment.OriginalVertex1));
            File.Delete(Saved(StaticVariables.WanderoidSettingsPath));
        }

        [Fact]
        public void AMissingOrInvalidFileGivesTheBuiltInShape()
        {
            StaticVariables.StorageDevice = new StorageDevice();
            File.Delete(Saved(StaticVariables.DiveoidSettingsPath));
            EnemyShapes.LoadEnemyShapes();
            // This is the built-in value for the vertex, and the built-in Diveoid has three
            // segments.
            Assert.Equal(14, StaticVariables.DiveData.DiveoidSegment1Vertex2);
            Assert.Equal(3, new Diveoid().GetSegments.Count);

            // A file that does not parse must give the same built-in shape instead of an error.
            File.WriteAllText(Saved(StaticVariables.DiveoidSettingsPath), "not a shape");
            StaticVariables.DiveData = null;
            EnemyShapes.LoadEnemyShapes();
            Assert.Equal(14, StaticVariables.DiveData.DiveoidSegment1Vertex2);
            File.Delete(Saved(StaticVariables.DiveoidSettingsPath));
        }
    }
}
