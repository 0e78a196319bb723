/*
 * Keeps the five enemy outlines in StaticVariables and moves them between memory and XML files in
 * the storage container. LoadEnemyShapes calls the generic Load once per kind, with that kind's
 * settings path and a built-in shape, and stores whatever comes back. Each Save…File method hands
 * one stored shape and its path to the generic Save. Both generic methods check
 * StorageHandler.IsItConnected first, then open the container named StaticVariables.ContainerName
 * on StaticVariables.StorageDevice and place the file inside container.Path. The type argument,
 * taken from the shape passed in, picks which XmlSerializer reads or writes the file.
 */
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace Ripple
{
    /// <summary>
    /// The enemies' outlines: each segment is a pair of indices into ScreenShapes' 5×5 enemy grid
    /// (index = row × 5 + column), and an equal pair leaves the segment out. The editor saves them
    /// as XML in the storage container; loading reads them back, or takes the built-in shape.
    /// </summary>
    public class EnemyShapes
    {
        /// <summary>
        /// Holds twelve segments as 24 public int fields, and XmlSerializer writes each as an
        /// element named after its field, so a field that is renamed reads back as 0 from a file
        /// saved before the rename. A field never set stays 0, and a pair left at 0 and 0 is equal,
        /// so it draws nothing.
        /// </summary>
        public class CircleoidShapeData
        {
            /// <summary>
            /// Segment 1 of the built-in octagon joins index 1 (row 0, column 1) to index 3 (row 0,
            /// column 3); segments 9 to 12 are left at 0 and 0.
            /// </summary>
            public int CircleoidSegment1Vertex1, CircleoidSegment1Vertex2, CircleoidSegment2Vertex1, CircleoidSegment2Vertex2;
            public int CircleoidSegment3Vertex1, CircleoidSegment3Vertex2, CircleoidSegment4Vertex1, CircleoidSegment4Vertex2;
            public int CircleoidSegment5Vertex1, CircleoidSegment5Vertex2, CircleoidSegment6Vertex1, CircleoidSegment6Vertex2;
            public int CircleoidSegment7Vertex1, CircleoidSegment7Vertex2, CircleoidSegment8Vertex1, CircleoidSegment8Vertex2;
            public int CircleoidSegment9Vertex1, CircleoidSegment9Vertex2, CircleoidSegment10Vertex1, CircleoidSegment10Vertex2;
            public int CircleoidSegment11Vertex1, CircleoidSegment11Vertex2, CircleoidSegment12Vertex1, CircleoidSegment12Vertex2;
        }

        /// <summary>
        /// Same layout as the circleoid data, with its own field names and file.
        /// </summary>
        public class DiveoidShapeData
        {
            /// <summary>
            /// In the built-in triangle, index 0 is row 0, column 0; 14 is row 2, column 4; and 20
            /// is row 4, column 0, so the tip sits at the middle of the right edge.
            /// </summary>
            public int DiveoidSegment1Vertex1, DiveoidSegment1Vertex2, DiveoidSegment2Vertex1, DiveoidSegment2Vertex2;
            public int DiveoidSegment3Vertex1, DiveoidSegment3Vertex2, DiveoidSegment4Vertex1, DiveoidSegment4Vertex2;
            public int DiveoidSegment5Vertex1, DiveoidSegment5Vertex2, DiveoidSegment6Vertex1, DiveoidSegment6Vertex2;
            public int DiveoidSegment7Vertex1, DiveoidSegment7Vertex2, DiveoidSegment8Vertex1, DiveoidSegment8Vertex2;
            public int DiveoidSegment9Vertex1, DiveoidSegment9Vertex2, DiveoidSegment10Vertex1, DiveoidSegment10Vertex2;
            public int DiveoidSegment11Vertex1, DiveoidSegment11Vertex2, DiveoidSegment12Vertex1, DiveoidSegment12Vertex2;
        }

        /// <summary>
        /// Same layout; the built-in hourglass crosses the grid from corner 0 to corner 24 and from
        /// corner 20 to corner 4.
        /// </summary>
        public class DodgeoidShapeData
        {
            public int DodgeoidSegment1Vertex1, DodgeoidSegment1Vertex2, DodgeoidSegment2Vertex1, DodgeoidSegment2Vertex2;
            public int DodgeoidSegment3Vertex1, DodgeoidSegment3Vertex2, DodgeoidSegment4Vertex1, DodgeoidSegment4Vertex2;
            public int DodgeoidSegment5Vertex1, DodgeoidSegment5Vertex2, DodgeoidSegment6Vertex1, DodgeoidSegment6Vertex2;
            public int DodgeoidSegment7Vertex1, DodgeoidSegment7Vertex2, DodgeoidSegment8Vertex1, DodgeoidSegment8Vertex2;
            public int DodgeoidSegment9Vertex1, DodgeoidSegment9Vertex2, DodgeoidSegment10Vertex1, DodgeoidSegment10Vertex2;
            public int DodgeoidSegment11Vertex1, DodgeoidSegment11Vertex2, DodgeoidSegment12Vertex1, DodgeoidSegment12Vertex2;
        }

        /// <summary>
        /// Same layout; the built-in square runs round the four corners 0, 4, 24 and 20.
        /// </summary>
        public class TrackoidShapeData
        {
            public int TrackoidSegment1Vertex1, TrackoidSegment1Vertex2, TrackoidSegment2Vertex1, TrackoidSegment2Vertex2;
            public int TrackoidSegment3Vertex1, TrackoidSegment3Vertex2, TrackoidSegment4Vertex1, TrackoidSegment4Vertex2;
            public int TrackoidSegment5Vertex1, TrackoidSegment5Vertex2, TrackoidSegment6Vertex1, TrackoidSegment6Vertex2;
            public int TrackoidSegment7Vertex1, TrackoidSegment7Vertex2, TrackoidSegment8Vertex1, TrackoidSegment8Vertex2;
            public int TrackoidSegment9Vertex1, TrackoidSegment9Vertex2, TrackoidSegment10Vertex1, TrackoidSegment10Vertex2;
            public int TrackoidSegment11Vertex1, TrackoidSegment11Vertex2, TrackoidSegment12Vertex1, TrackoidSegment12Vertex2;
        }

        /// <summary>
        /// Same layout, but the field names read Wanderiod, and that spelling is what the saved XML
        /// carries.
        /// </summary>
        public class WanderoidShapeData
        {
            /// <summary>
            /// The built-in diamond joins the midpoints of the four edges: 2 at the top, 14 on the
            /// right, 22 at the bottom and 10 on the left.
            /// </summary>
            public int WanderiodSegment1Vertex1, WanderiodSegment1Vertex2, WanderiodSegment2Vertex1, WanderiodSegment2Vertex2;
            public int WanderiodSegment3Vertex1, WanderiodSegment3Vertex2, WanderiodSegment4Vertex1, WanderiodSegment4Vertex2;
            public int WanderiodSegment5Vertex1, WanderiodSegment5Vertex2, WanderiodSegment6Vertex1, WanderiodSegment6Vertex2;
            public int WanderiodSegment7Vertex1, WanderiodSegment7Vertex2, WanderiodSegment8Vertex1, WanderiodSegment8Vertex2;
            public int WanderiodSegment9Vertex1, WanderiodSegment9Vertex2, WanderiodSegment10Vertex1, WanderiodSegment10Vertex2;
            public int WanderiodSegment11Vertex1, WanderiodSegment11Vertex2, WanderiodSegment12Vertex1, WanderiodSegment12Vertex2;
        }

        /// <summary>
        /// Fills the five shapes from their files, or from the built-in shapes where there is no
        /// storage device, no file or no valid XML.
        /// </summary>
        public static void LoadEnemyShapes()
        {
            // An octagon; the segments left at 0 and 0 are left out.
            StaticVariables.CircleData = Load(StaticVariables.CircleoidSettingsPath, new CircleoidShapeData
            {
                CircleoidSegment1Vertex1 = 1, CircleoidSegment1Vertex2 = 3,
                CircleoidSegment2Vertex1 = 3, CircleoidSegment2Vertex2 = 9,
                CircleoidSegment3Vertex1 = 9, CircleoidSegment3Vertex2 = 19,
                CircleoidSegment4Vertex1 = 19, CircleoidSegment4Vertex2 = 23,
                CircleoidSegment5Vertex1 = 23, CircleoidSegment5Vertex2 = 21,
                CircleoidSegment6Vertex1 = 21, CircleoidSegment6Vertex2 = 15,
                CircleoidSegment7Vertex1 = 15, CircleoidSegment7Vertex2 = 5,
                CircleoidSegment8Vertex1 = 5, CircleoidSegment8Vertex2 = 1
            });
            // A triangle pointing along the heading.
            StaticVariables.DiveData = Load(StaticVariables.DiveoidSettingsPath, new DiveoidShapeData
            {
                DiveoidSegment1Vertex1 = 0, DiveoidSegment1Vertex2 = 14,
                DiveoidSegment2Vertex1 = 14, DiveoidSegment2Vertex2 = 20,
                DiveoidSegment3Vertex1 = 20, DiveoidSegment3Vertex2 = 0
            });
            // An hourglass.
            StaticVariables.DodgeData = Load(StaticVariables.DodgeoidSettingsPath, new DodgeoidShapeData
            {
                DodgeoidSegment1Vertex1 = 0, DodgeoidSegment1Vertex2 = 24,
                DodgeoidSegment2Vertex1 = 24, DodgeoidSegment2Vertex2 = 20,
                DodgeoidSegment3Vertex1 = 20, DodgeoidSegment3Vertex2 = 4,
                DodgeoidSegment4Vertex1 = 4, DodgeoidSegment4Vertex2 = 0
            });
            // A square.
            StaticVariables.TrackData = Load(StaticVariables.TrackoidSettingsPath, new TrackoidShapeData
            {
                TrackoidSegment1Vertex1 = 0, TrackoidSegment1Vertex2 = 4,
                TrackoidSegment2Vertex1 = 4, TrackoidSegment2Vertex2 = 24,
                TrackoidSegment3Vertex1 = 24, TrackoidSegment3Vertex2 = 20,
                TrackoidSegment4Vertex1 = 20, TrackoidSegment4Vertex2 = 0
            });
            // A diamond.
            StaticVariables.WanderData = Load(StaticVariables.WanderoidSettingsPath, new WanderoidShapeData
            {
                WanderiodSegment1Vertex1 = 2, WanderiodSegment1Vertex2 = 14,
                WanderiodSegment2Vertex1 = 14, WanderiodSegment2Vertex2 = 22,
                WanderiodSegment3Vertex1 = 22, WanderiodSegment3Vertex2 = 10,
                WanderiodSegment4Vertex1 = 10, WanderiodSegment4Vertex2 = 2
            });
        }

        /// <summary>
        /// Writes StaticVariables.CircleData to the circleoid settings file through Save, so the
        /// next LoadEnemyShapes reads it back in place of the built-in octagon.
        /// </summary>
        public static void SaveCircleoidFile()
        {
            Save(StaticVariables.CircleData, StaticVariables.CircleoidSettingsPath);
        }

        /// <summary>
        /// This method and the three below do the same for the other kinds, each with its own data
        /// and path.
        /// </summary>
        public static void SaveDiveoidFile()
        {
            Save(StaticVariables.DiveData, StaticVariables.DiveoidSettingsPath);
        }

        public static void SaveDodgeoidFile()
        {
            Save(StaticVariables.DodgeData, StaticVariables.DodgeoidSettingsPath);
        }

        public static void SaveTrackoidFile()
        {
            Save(StaticVariables.TrackData, StaticVariables.TrackoidSettingsPath);
        }

        public static void SaveWanderoidFile()
        {
            Save(StaticVariables.WanderData, StaticVariables.WanderoidSettingsPath);
        }

        /// <summary>
        /// On every fallback this returns builtIn itself, so the object built in LoadEnemyShapes
        /// becomes the live shape; a file that loads returns a new object instead.
        /// </summary>
        private static T Load<T>(string fileName, T builtIn)
        {
            // Without a chosen device there is no container to open, so the built-in shape is used
            // at once.
            if (!StorageHandler.IsItConnected)
            {
                return builtIn;
            }
            // The using disposes the container on every return inside it, including the early
            // ones.
            using (StorageContainer container = StaticVariables.StorageDevice.OpenContainer(StaticVariables.ContainerName))
            {
                string path = Path.Combine(container.Path, fileName);
                // A kind that was never saved has no file yet and keeps its built-in shape.
                if (!File.Exists(path))
                {
                    return builtIn;
                }
                try
                {
                    using (FileStream stream = File.OpenRead(path))
                    {
                        // Deserialize reports malformed XML, or a root element of another type, as
                        // InvalidOperationException, and the catch below turns that into the
                        // built-in shape.
                        return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                    }
                }
                catch (System.InvalidOperationException)
                {
                    // The bad file stays in place until the next save of that kind overwrites it.
                    return builtIn;
                }
            }
        }

        /// <summary>
        /// Nothing is saved while no storage device is chosen.
        /// </summary>
        private static void Save<T>(T shape, string fileName)
        {
            // Without a device the edited shape stays only in memory.
            if (!StorageHandler.IsItConnected)
            {
                return;
            }
            // FileMode.Create truncates an existing file, so a save replaces the whole shape; the
            // stream is disposed before the container.
            using (StorageContainer container = StaticVariables.StorageDevice.OpenContainer(StaticVariables.ContainerName))
            using (FileStream stream = File.Open(Path.Combine(container.Path, fileName), FileMode.Create))
            {
                // Every field is written, zeros included, so a later load restores the segments
                // left at 0 and 0 as well.
                new XmlSerializer(typeof(T)).Serialize(stream, shape);
            }
        }
    }
}
