/*
 * Keeps the high score table in StaticVariables.HighScores as parallel name and score arrays, read
 * and written as XML with XmlSerializer in a file inside a storage container. Loading deserializes
 * the file when storage is connected and the file exists. A missing file, or any exception, resets
 * the table to five default entries. Saving first reloads the table, inserts the new score at its
 * ranked place, drops the lowest entry and rewrites the file. Any failure on either path leaves
 * the in-memory table at its defaults.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Xml.Serialization;

namespace Ripple
{
    public class HighScores
    {
        #region Declarations
        /// <summary>
        /// PlayerName and Score are parallel arrays of the same index. Count is stored alongside
        /// them, and SaveHighScore trusts it as the length of both.
        /// </summary>
        [Serializable]
        public struct HighScoreData
        {
            public string[] PlayerName;
            public int[] Score;
            public int Count;

            public HighScoreData(int count)
            {
                PlayerName = new string[count];
                Score = new int[count];
                Count = count;
            }
        }

        /// <summary>
        /// These static fields carry the arguments from SaveHighScoresFile to the parameterless
        /// SaveHighScore, so they are shared by all callers.
        /// </summary>
        static string playerInitials;
        static int playerScore;
        #endregion

        public static void InitializeHighScores()
        {
            // Holds five entries in descending score order. C# has no octal literals, so 095100
            // and 001000 are simply 95100 and 1000.
            HighScoreData data = new HighScoreData(5);

            data.PlayerName[0] = "AAA";
            data.Score[0] = 200500;

            data.PlayerName[1] = "BBB";
            data.Score[1] = 187000;

            data.PlayerName[2] = "CCC";
            data.Score[2] = 113300;

            data.PlayerName[3] = "DDD";
            data.Score[3] = 095100;

            data.PlayerName[4] = "EEE";
            data.Score[4] = 001000;

            StaticVariables.HighScores = data;
        }
        public static void LoadHighScoresFile()
        {
            try
            {
                // When storage is not connected, nothing runs and StaticVariables.HighScores keeps
                // its current value.
                if (StorageHandler.IsItConnected)
                {
                    using (StorageContainer container = StaticVariables.StorageDevice.OpenContainer(StaticVariables.ContainerName))
                    {
                        string filename = Path.Combine(container.Path, StaticVariables.HighScoresPath);

                        if (File.Exists(filename))
                        {
                            // LoadHighScores closes this stream in its finally block and the using
                            // block disposes it again; closing a FileStream a second time has no
                            // further effect.
                            using (FileStream stream = File.Open(filename,FileMode.Open))
                            {
                                StaticVariables.HighScores = LoadHighScores(filename, stream);
                            }
                        }
                        else
                        {
                            InitializeHighScores();
                        }
                    }
                }
            }
            catch
            {
                // Any exception, whether from opening the container, checking the file or reading
                // it, falls back to the default table.
                InitializeHighScores();
            }
        }
        public static void SaveHighScoresFile(string playerName, int score)
        {
            // The arguments are stored in static fields first, because SaveHighScore reads them
            // from there.
            playerInitials = playerName;
            playerScore = score;
            SaveHighScore();
        }


        private static HighScoreData LoadHighScores(string filename, FileStream stream)
        {
            HighScoreData data;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                // If deserialization fails, the catch resets the global table and returns a copy
                // of it. The caller then assigns that same value back.
                data = (HighScoreData)serializer.Deserialize(stream);
            }
            catch
            {
                InitializeHighScores();
                data = StaticVariables.HighScores;
            }
            finally { stream.Close(); }

            return data;
        }
        private static void SaveHighScore()
        {
            try
            {
                // Reloads from storage first, so the new score is ranked against the stored table
                // rather than a stale copy in memory.
                LoadHighScoresFile();

                // HighScoreData is a struct, but its arrays are reference types. Edits made
                // through tempData therefore also change the arrays held by
                // StaticVariables.HighScores.
                HighScoreData tempData = StaticVariables.HighScores;
                int index = -1;

                for (int i = 0; i < tempData.Count; i++)
                {
                    // Picks the first entry that the new score strictly beats, so a tie ranks
                    // below the existing entry. With the defaults, 150000 gives index 2, while
                    // 1000 or less gives -1 and nothing is saved.
                    if (playerScore > tempData.Score[i])
                    {
                        index = i;
                        break;
                    }
                }

                if (index > -1)
                {
                    // Shifting runs from the bottom up so that each entry is copied before it is
                    // overwritten. For index 2, slot 4 takes 95100 and slot 3 takes 113300, and
                    // the old 1000 drops off the table.
                    for (int i = tempData.Count - 1; i > index; i--)
                    {
                        tempData.PlayerName[i] = tempData.PlayerName[i - 1];
                        tempData.Score[i] = tempData.Score[i - 1];
                    }

                    tempData.PlayerName[index] = playerInitials;
                    tempData.Score[index] = playerScore;

                    using(StorageContainer container = StaticVariables.StorageDevice.OpenContainer(StaticVariables.ContainerName))
                    {
                        string filename = Path.Combine(container.Path, StaticVariables.HighScoresPath);
                        // FileMode.Create truncates an existing file. SaveHighScoresToDisk closes
                        // the stream in its finally block.
                        FileStream stream = File.Open(filename,FileMode.Create);
                        SaveHighScoresToDisk(tempData, stream);
                    }
                }
            }
            catch
            {
                InitializeHighScores();
            }
        }
        static void SaveHighScoresToDisk(HighScoreData data, FileStream stream)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                serializer.Serialize(stream, data);
            }
            catch
            {
                // If serialization fails, the in-memory table is reset to its defaults; the stream
                // is still closed below.
                InitializeHighScores();
            }
            finally
            {
                stream.Close();
            }
        }
    }
}
