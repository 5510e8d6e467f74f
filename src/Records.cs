/*
 * Runs a records screen. initialise loads fonts and textures, scatters thirty skull sprites with
 * random positions and speeds, and fills five high-score slots through the Storage object. update
 * moves the skulls each frame and bounces them off the screen edges. drawScreen paints the skulls,
 * then the score list and instructions. initialise must run before update or drawScreen, because
 * both read the skulls array and the screen size it stores. drawScreen only issues Draw calls, so
 * the caller must already have begun the SpriteBatch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PirateCubes
{
    class Records
    {
        public Storage.HighScoreData HSD;
        const int maxSkulls = 30;
        GameObjects[] skulls;
        int tWidth,tHeight;
        int highlighted;
        SpriteFont font,fontS;
        public int TotalVsWins;
        public int TotalVSLosses;
        public int wonRound;
        public float[] winPer=new float[10];
        public int[] wins = new int[10];
        public int[] losses = new int[10];
        Rectangle smallSkullR;
        Texture2D smallSkullT;
        Rectangle whiteR;
        Texture2D whiteT;
        /// <summary>
        /// Sets every entry of the three ten-slot arrays to zero.
        /// </summary>
        public Records()
        {
            for (int i = 0; i < 10; i++)
            {
                winPer[i] = 0f;
                wins[i] = 0;
                losses[i] = 0;
            }
        }
        public void initialise(int Width, int Height ,SpriteBatch spriteBatch, ContentManager Content, PirateCubes.Storage Store)
        {
            skulls = new GameObjects[maxSkulls];
            Random r = new Random();
            for(int i = 0; i < maxSkulls; i++)
            {
                skulls[i] = new GameObjects(Content.Load<Texture2D>("Menu\\skull"));
                // Start points lie within the first 80% of the width and 75% of the height. For
                // example, a width of 1280 and a random value of 0.5 give Lerp 0.4, so X is 512.
                skulls[i].position.X = MathHelper.Lerp(0.0f, 0.8f, (float)r.NextDouble()) * Width;
                skulls[i].position.Y = MathHelper.Lerp(0.0f, 0.75f, (float)r.NextDouble()) * Height;
                // Each speed is between 1 and 2 pixels per update and always positive, so every
                // skull starts moving right and down.
                skulls[i].velocity.X = MathHelper.Lerp(1.0f, 2.0f, (float)r.NextDouble()) ;
                skulls[i].velocity.Y = MathHelper.Lerp(1.0f, 2.0f, (float)r.NextDouble()) ;
            }
            tHeight = Height;
            tWidth = Width;

            font = Content.Load<SpriteFont>("Fonts\\GameFont");
            fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");

            // A 64-pixel square that ends 4 pixels left of the 40% mark, where whiteR begins.
            smallSkullR = new Rectangle((int)(0.4f * tWidth)-68, 0, 16*4, 16*4);
            smallSkullT = Content.Load<Texture2D>("Menu\\skull");

            whiteR = new Rectangle((int)(0.4f * tWidth),0, 200, 34);
            whiteT = Content.Load<Texture2D>("Menu\\white");
            // Five slots, matching the five rows drawScreen reads at indexes 0 to 4.
            // LoadHighScores fills the structure by ref.
            HSD = new Storage.HighScoreData(5);
            Store.LoadHighScores(Store.HighScoresFilename,ref HSD);

        }
        public void update(gameVariables GV)
        {
            for (int i = 0; i < maxSkulls; i++)
            {
                skulls[i].position.X += skulls[i].velocity.X;
                skulls[i].position.Y += skulls[i].velocity.Y;
                // The bounds are checked after the move, so a skull can pass an edge by up to its
                // speed before it turns. With tWidth 1280 and a 64-pixel sprite, the right bound
                // is 1216.
                if (skulls[i].position.X <= 0 || skulls[i].position.X >= tWidth - skulls[i].sprite.Width)
                {
                    skulls[i].velocity.X = -1 * skulls[i].velocity.X;
                }
                if (skulls[i].position.Y <= 0 || skulls[i].position.Y >= tHeight - skulls[i].sprite.Height)
                {
                    skulls[i].velocity.Y = -1 * skulls[i].velocity.Y;
                }
            }
            }
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            int i;
            for (i = 0; i < maxSkulls; i++)
            {
                // The skulls are drawn before the text so the scores appear on top of them.
                spriteBatch.Draw(skulls[i].sprite, skulls[i].position, Color.MistyRose);
            }
            spriteBatch.DrawString(fontS, "Story Mode High Scores:", new Vector2((int)(0.2 * tWidth), (int)(0.1f * tHeight)), Color.LightSeaGreen);
            // The score rows sit at 5% height steps, from 15% down to 35%.
            spriteBatch.DrawString(fontS, "1."+ HSD.PlayerName[0] +": " + HSD.Score[0], new Vector2((int)(0.2 * tWidth), (int)(0.15f * tHeight)), Color.LightSeaGreen);
            spriteBatch.DrawString(fontS, "2."+ HSD.PlayerName[1] + ": " + HSD.Score[1], new Vector2((int)(0.2 * tWidth), (int)(0.2f * tHeight)), Color.LightSeaGreen);
            spriteBatch.DrawString(fontS, "3." + HSD.PlayerName[2] + ": " + HSD.Score[2], new Vector2((int)(0.2 * tWidth), (int)(0.25f * tHeight)), Color.LightSeaGreen);
            spriteBatch.DrawString(fontS, "4." + HSD.PlayerName[3] + ": " + HSD.Score[3], new Vector2((int)(0.2 * tWidth), (int)(0.3f * tHeight)), Color.LightSeaGreen);
            spriteBatch.DrawString(fontS, "5." + HSD.PlayerName[4] + ": " + HSD.Score[4], new Vector2((int)(0.2 * tWidth), (int)(0.35f * tHeight)), Color.LightSeaGreen);
            spriteBatch.DrawString(fontS, "To Gain High Score You Must Defeat Story Mode.\n You must also be signed in when you started Story Mode.", new Vector2((int)(0.2 * tWidth), (int)(0.5f * tHeight)), Color.LightSeaGreen);
            spriteBatch.DrawString(fontS, "Press B To Return To Menu", new Vector2((int)(0.5f * tWidth), (int)(0.8f * tHeight)), Color.SlateBlue);


        }
    }
}
