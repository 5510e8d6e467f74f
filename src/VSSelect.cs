/*
 * Runs a two-player versus select screen whose state is shared through a gameVariables object.
 * initialise records the screen size, loads the grid, cursor and font assets, and fills the stage
 * name table. update must then run every frame: it wraps the stage and both selection indices into
 * range, moves each cursor onto its grid cell, and advances the blink timer. drawScreen reads the
 * same shared state to draw the player headers, grid, cursors, the chosen stage and both
 * win-percentage columns. update and drawScreen both rely on fields that initialise sets, so
 * initialise has to be called first.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Net.NetworkInformation;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace PirateCubes
{
    class VSSelect
    {
        /// <summary>
        /// Screen size captured in initialise; every position on this screen is a fraction of these
        /// two values, so layouts scale with resolution while textures keep their own pixel size.
        /// </summary>
        int tHeight, tWidth;
        Rectangle selectGridR, cursor1R, cursor2R;
        Texture2D selectGridT, cursor1T, cursor2T;
        /// <summary>
        /// Counts update calls from 0; when it reaches 11 it flips Highlighted and starts again
        /// from 0.
        /// </summary>
        int FrameCounter = 0;
        /// <summary>
        /// Blink phase shared by both cursors; drawScreen draws an unconfirmed cursor only while
        /// this is true.
        /// </summary>
        bool Highlighted = false;
        SpriteFont fontS;
        /// <summary>
        /// Indexed directly by GV.stageNumber, which update keeps within 0 to 7 to match the eight
        /// entries.
        /// </summary>
        string[] stageName;

        /// <summary>
        /// Sets up everything update and drawScreen read, so it must run before either of them.
        /// Both the grid and cursor 1 start at the top-left cell.
        /// </summary>
        public void initialise(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content, gameVariables GV)
        {
            tHeight = Height;
            tWidth = Width;
            cursor1T = Content.Load<Texture2D>("Character_Select\\Cursor1");
            // Only the position scales with the screen; width and height come from the texture. At
            // 1280x720 this is (128, 93), because 0.13 * 720 = 93.6 truncates to 93.
            cursor1R = new Rectangle((int)(0.1f * tWidth), (int)(0.13f * tHeight), cursor1T.Width, cursor1T.Height);
            cursor2T = Content.Load<Texture2D>("Character_Select\\Cursor2");
            // Cursor 2 starts at x = 0.72 of the width; the first update call moves it onto the
            // cell for its selection.
            cursor2R = new Rectangle((int)(0.72f * tWidth), (int)(0.13f * tHeight), cursor2T.Width, cursor2T.Height);
            selectGridT = Content.Load<Texture2D>("Character_Select\\VSSelectGrid");
            selectGridR = new Rectangle((int)(0.1f * tWidth), (int)(0.13f * tHeight), selectGridT.Width, selectGridT.Height);
            // Eight entries, matching the 0 to 7 wrap that update applies to GV.stageNumber.
            stageName = new string[8];
            stageName[0] = "The Tavern";
            stageName[1] = "Hang Man";
            stageName[2] = "Boat Dock";
            stageName[3] = "Ships Collide";
            stageName[4] = "Atop the Mast";
            stageName[5] = "The Beach";
            stageName[6] = "Tree Tops";
            stageName[7] = "X Marks The Spot";
            fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");
        }
        /// <summary>
        /// Normalizes the shared selection values that other code increments or decrements, then
        /// derives the cursor rectangles from them. It therefore has to run between a selection
        /// change and the next draw.
        /// </summary>
        public void update(gameVariables GV)
        {
            // Wraps by one step only: 8 becomes 0 and -1 becomes 7, but a value such as 10 also
            // becomes 0 rather than 2.
            if (GV.stageNumber > 7)
            {
                GV.stageNumber = 0;
            }
            if (GV.stageNumber < 0)
            {
                GV.stageNumber = 7;
            }

            // In trial mode only indices 0 and 1, the first two cells of the top row, are
            // reachable.
            if (Guide.IsTrialMode)
            {
                // Wraps within 0 to 1: 2 becomes 0 and -1 becomes 1.
                if (GV.CharacterSelectedP1 > 1)
                {
                    GV.CharacterSelectedP1 = 0;
                }
                if (GV.CharacterSelectedP2 > 1)
                {
                    GV.CharacterSelectedP2 = 0;
                }
                if (GV.CharacterSelectedP1 < 0)
                {
                    GV.CharacterSelectedP1 = 1;
                }
                if (GV.CharacterSelectedP2 < 0)
                {
                    GV.CharacterSelectedP2 = 1;
                }

                // Each cursor is placed independently, so both can sit on the same cell with
                // identical coordinates.
                if (GV.CharacterSelectedP1 == 0)
                {
                    cursor1R.X = (int)(0.1f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 0)
                {
                    cursor2R.X = (int)(0.1f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 1)
                {
                    cursor1R.X = (int)(0.255f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 1)
                {
                    cursor2R.X = (int)(0.255f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
            }

            else
            {
                // In full mode the ten indices fill two rows of five cells. Index n lies in column
                // n % 5 and row n / 5.
                if (GV.CharacterSelectedP1 > 9)
                {
                    GV.CharacterSelectedP1 = 0;
                }
                if (GV.CharacterSelectedP2 > 9)
                {
                    GV.CharacterSelectedP2 = 0;
                }
                if (GV.CharacterSelectedP1 < 0)
                {
                    GV.CharacterSelectedP1 = 9;
                }
                if (GV.CharacterSelectedP2 < 0)
                {
                    GV.CharacterSelectedP2 = 9;
                }


                // Column x fractions are 0.1, 0.255, 0.41, 0.565 and 0.715, and row y fractions
                // are 0.13 and 0.405. For index 7 (column 2, row 1) at 1280x720, the cursor lands
                // at (524, 291).
                if (GV.CharacterSelectedP1 == 0)
                {
                    cursor1R.X = (int)(0.1f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 0)
                {
                    cursor2R.X = (int)(0.1f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 1)
                {
                    cursor1R.X = (int)(0.255f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 1)
                {
                    cursor2R.X = (int)(0.255f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 2)
                {
                    cursor1R.X = (int)(0.41f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 2)
                {
                    cursor2R.X = (int)(0.41f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 3)
                {
                    cursor1R.X = (int)(0.565f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 3)
                {
                    cursor2R.X = (int)(0.565f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 4)
                {
                    cursor1R.X = (int)(0.715f * tWidth);
                    cursor1R.Y = (int)(0.13f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 4)
                {
                    cursor2R.X = (int)(0.715f * tWidth);
                    cursor2R.Y = (int)(0.13f * tHeight);
                }
                // Indices 5 to 9 repeat the five column positions on the second row, at y = 0.405
                // of the height.
                if (GV.CharacterSelectedP1 == 5)
                {
                    cursor1R.X = (int)(0.1f * tWidth);
                    cursor1R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 5)
                {
                    cursor2R.X = (int)(0.1f * tWidth);
                    cursor2R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 6)
                {
                    cursor1R.X = (int)(0.255f * tWidth);
                    cursor1R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 6)
                {
                    cursor2R.X = (int)(0.255f * tWidth);
                    cursor2R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 7)
                {
                    cursor1R.X = (int)(0.41f * tWidth);
                    cursor1R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 7)
                {
                    cursor2R.X = (int)(0.41f * tWidth);
                    cursor2R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 8)
                {
                    cursor1R.X = (int)(0.565f * tWidth);
                    cursor1R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 8)
                {
                    cursor2R.X = (int)(0.565f * tWidth);
                    cursor2R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP1 == 9)
                {
                    cursor1R.X = (int)(0.715f * tWidth);
                    cursor1R.Y = (int)(0.405f * tHeight);
                }
                if (GV.CharacterSelectedP2 == 9)
                {
                    cursor2R.X = (int)(0.715f * tWidth);
                    cursor2R.Y = (int)(0.405f * tHeight);
                }
            }


            // Each blink phase lasts 11 update calls, so a full on/off cycle takes 22. Because the
            // counter starts at 0, the first flip happens on the 11th call.
            FrameCounter++;
            if (FrameCounter == 11)
            {
                if (Highlighted)
                {
                    Highlighted = false;
                }
                else
                {
                    Highlighted = true;
                }
                FrameCounter = 0;
            }
        }

        /// <summary>
        /// Every Draw and DrawString call here expects the caller to have already begun
        /// spriteBatch. The order of calls sets the layering: headers first, then the grid, then
        /// the cursors and text.
        /// </summary>
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {

            // player1index values 1 to 4 choose which of the four profiles and tags to show, and
            // any other value shows a join prompt. An exception anywhere in this block draws the
            // sign-in text instead.
            try
            {
                if (GV.player1index == 1)
                {
                    // The picture is drawn at its native size, with its top at 0.01389 of the
                    // height (10 px at 720). The tag is drawn at 0.15 of the width and 0.044 of
                    // the height (31 px at 720).
                    spriteBatch.Draw(GV.playerProfile1.GamerPicture, new Rectangle((int)(0.10f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile1.GamerPicture.Width, GV.playerProfile1.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag1, new Vector2((int)(0.15f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 2)
                {
                    spriteBatch.Draw(GV.playerProfile2.GamerPicture, new Rectangle((int)(0.10f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile2.GamerPicture.Width, GV.playerProfile2.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag2, new Vector2((int)(0.150f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 3)
                {
                    spriteBatch.Draw(GV.playerProfile3.GamerPicture, new Rectangle((int)(0.10f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile3.GamerPicture.Width, GV.playerProfile3.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag3, new Vector2((int)(0.150f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 4)
                {
                    spriteBatch.Draw(GV.playerProfile4.GamerPicture, new Rectangle((int)(0.10f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile4.GamerPicture.Width, GV.playerProfile4.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag4, new Vector2((int)(0.150f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else
                {
                    // The prompt starts further left than the tag, at 0.0578125 of the width (74
                    // px at 1280).
                    spriteBatch.DrawString(GV.fontS, "Player 1 Side - Press A", new Vector2((int)(0.0578125f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
            }

            catch (Exception ex)
            {
                // The same position as the join prompt, so the fallback text replaces it in place.
                spriteBatch.DrawString(GV.fontS, "Guest Player - Sign in", new Vector2((int)(0.0578125f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
            }

            // Player 2 uses the same layout shifted right by half the screen: the picture at 0.50,
            // the tag at 0.55 and the prompt at 0.5578125.
            try
            {
                if (GV.player2index == 1)
                {
                    spriteBatch.Draw(GV.playerProfile1.GamerPicture, new Rectangle((int)(0.50f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile1.GamerPicture.Width, GV.playerProfile1.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag1, new Vector2((int)(0.55f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player2index == 2)
                {
                    spriteBatch.Draw(GV.playerProfile2.GamerPicture, new Rectangle((int)(0.50f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile2.GamerPicture.Width, GV.playerProfile2.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag2, new Vector2((int)(0.55f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player2index == 3)
                {
                    spriteBatch.Draw(GV.playerProfile3.GamerPicture, new Rectangle((int)(0.50f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile3.GamerPicture.Width, GV.playerProfile3.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag3, new Vector2((int)(0.55f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player2index == 4)
                {
                    spriteBatch.Draw(GV.playerProfile4.GamerPicture, new Rectangle((int)(0.50f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile4.GamerPicture.Width, GV.playerProfile4.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag4, new Vector2((int)(0.55f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
                else
                {
                    spriteBatch.DrawString(GV.fontS, "Player 2 Side - Press A", new Vector2((int)(0.5578125f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
                }
            }
            catch(Exception ex)
            {
                spriteBatch.DrawString(GV.fontS, "Guest Player - Sign in", new Vector2((int)(0.5578125f * tWidth), (int)(0.0440f * tHeight)), Color.LightSeaGreen);
            }

            // Drawn after both headers and before any cursor.
            spriteBatch.Draw(selectGridT, selectGridR, Color.White);

            // An unconfirmed cursor is drawn only during the Highlighted phase, so it blinks.
            // Cursor 2 additionally needs player2indexChosen, while cursor 1 is always eligible.
            if ((GV.player2indexChosen) && (Highlighted) && (!GV.confirmP2))
            {
                spriteBatch.Draw(cursor2T, cursor2R, Color.White);
            }
            if (((Highlighted) && (!GV.confirmP1)))
            {
                spriteBatch.Draw(cursor1T, cursor1R, Color.White);
            }
            // A confirmed cursor is drawn every frame regardless of Highlighted, so it stays solid
            // once confirmP1 or confirmP2 is set.
            if ((GV.player2indexChosen) && (GV.confirmP2))
            {
                spriteBatch.Draw(cursor2T, cursor2R, Color.White);
            }
            if ((GV.confirmP1))
            {
                spriteBatch.Draw(cursor1T, cursor1R, Color.White);
            }
            // The stage name depends on confirmedP1 and confirmedP2, which are separate fields
            // from the confirmP1 and confirmP2 flags used for the cursors. stageNumber is used
            // unchecked here, so it must have been wrapped by update since it last changed.
            if (GV.confirmedP1 && GV.confirmedP2)
            {
                spriteBatch.DrawString(GV.fontS, "Stage: " + stageName[GV.stageNumber], new Vector2((int)(0.4f * tWidth), (int)(0.7f * tHeight)), Color.Red);
            }

            // Player 1's column, drawn in red at 0.15 of the width from playerR[0]. The ten winPer
            // entries, indices 0 to 9, line up with the ten selection indices. Rows step down by
            // 0.03 of the height, from 0.67 to 0.94.
            spriteBatch.DrawString(fontS, "Sailor Jack: " + GV.playerR[0].winPer[0] + "%", new Vector2(0.15f * tWidth, 0.67f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Fang Xhe: " + GV.playerR[0].winPer[1] + "%", new Vector2(0.15f * tWidth, 0.70f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Captain Cannon: " + GV.playerR[0].winPer[2] + "%", new Vector2(0.15f * tWidth, 0.73f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Captain Peg Leg: " + GV.playerR[0].winPer[3] + "%", new Vector2(0.15f * tWidth, 0.76f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Bones: " + GV.playerR[0].winPer[4] + "%", new Vector2(0.15f * tWidth, 0.79f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Mrz Scarlett: " + GV.playerR[0].winPer[5] + "%", new Vector2(0.15f * tWidth, 0.82f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Inca Inca: " + GV.playerR[0].winPer[6] + "%", new Vector2(0.15f * tWidth, 0.85f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Mr Boom: " + GV.playerR[0].winPer[7] + "%", new Vector2(0.15f * tWidth, 0.88f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Viola: " + GV.playerR[0].winPer[8] + "%", new Vector2(0.15f * tWidth, 0.91f * tHeight), Color.Red);
            spriteBatch.DrawString(fontS, "Comander Nashville: " + GV.playerR[0].winPer[9] + "%", new Vector2(0.15f * tWidth, 0.94f * tHeight), Color.Red);

            // Player 2's column repeats the same rows from playerR[1], drawn in blue at 0.6 of the
            // width. Like player 1's column, it uses the font loaded in initialise rather than
            // GV.fontS.
            spriteBatch.DrawString(fontS, "Sailor Jack: " + GV.playerR[1].winPer[0] + "%", new Vector2(0.6f * tWidth, 0.67f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Fang Xhe: " + GV.playerR[1].winPer[1] + "%", new Vector2(0.6f * tWidth, 0.70f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Captain Cannon: " + GV.playerR[1].winPer[2] + "%", new Vector2(0.6f * tWidth, 0.73f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Captain Peg Leg: " + GV.playerR[1].winPer[3] + "%", new Vector2(0.6f * tWidth, 0.76f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Bones: " + GV.playerR[1].winPer[4] + "%", new Vector2(0.6f * tWidth, 0.79f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Mrz Scarlett: " + GV.playerR[1].winPer[5] + "%", new Vector2(0.6f * tWidth, 0.82f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Inca Inca: " + GV.playerR[1].winPer[6] + "%", new Vector2(0.6f * tWidth, 0.85f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Mr Boom: " + GV.playerR[1].winPer[7] + "%", new Vector2(0.6f * tWidth, 0.88f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Viola: " + GV.playerR[1].winPer[8] + "%", new Vector2(0.6f * tWidth, 0.91f * tHeight), Color.Blue);
            spriteBatch.DrawString(fontS, "Comander Nashville: " + GV.playerR[1].winPer[9] + "%", new Vector2(0.6f * tWidth, 0.94f * tHeight), Color.Blue);

        }
    }
}
