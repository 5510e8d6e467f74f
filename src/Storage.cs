using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace PirateCubes
{
    /// <summary>
    /// The story mode high-score table, kept as an XML file in the game's container on the chosen
    /// storage device.
    /// </summary>
    public class Storage
    {
        public struct HighScoreData
        {
            public string[] PlayerName;
            public int[] Score;

            public HighScoreData(int count)
            {
                PlayerName = new string[count];
                Score = new int[count];
            }
        }

        const int maxScores = 5;
        public string HighScoresFilename = "highscores.xml";
        string containerPath;

        public void initialise(StorageDevice device)
        {
            using (StorageContainer container = device.OpenContainer("SaveData"))
            {
                containerPath = container.Path;
            }
        }

        /// <summary>
        /// With no file yet, the table starts as five empty entries and is written at once.
        /// </summary>
        public void LoadHighScores(string filename, ref HighScoreData data)
        {
            string fullpath = Path.Combine(containerPath, filename);
            if (!File.Exists(fullpath))
            {
                data = new HighScoreData(maxScores);
                for (int i = 0; i < maxScores; i++)
                {
                    data.PlayerName[i] = "-----";
                }
                Write(fullpath, data);
                return;
            }
            using (FileStream stream = File.OpenRead(fullpath))
            {
                data = (HighScoreData)new XmlSerializer(typeof(HighScoreData)).Deserialize(stream);
            }
        }

        /// <summary>
        /// The score takes the first rank it beats, the ranks below move down one and the last
        /// drops out. A score that beats none leaves the table as it is.
        /// </summary>
        public void SaveHighScore(ref HighScoreData data, string filename, string name, int score)
        {
            int rank = Array.FindIndex(data.Score, s => score > s);
            if (rank < 0)
            {
                return;
            }
            for (int i = data.Score.Length - 1; i > rank; i--)
            {
                data.PlayerName[i] = data.PlayerName[i - 1];
                data.Score[i] = data.Score[i - 1];
            }
            data.PlayerName[rank] = name;
            data.Score[rank] = score;
            Write(Path.Combine(containerPath, filename), data);
        }

        void Write(string fullpath, HighScoreData data)
        {
            using (FileStream stream = File.Create(fullpath))
            {
                new XmlSerializer(typeof(HighScoreData)).Serialize(stream, data);
            }
        }
    }
}
