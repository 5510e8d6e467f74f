/*
 * Animates and draws a title screen. Initialize loads the textures and fonts and places each
 * sprite at a fraction of the screen size. update flips the flag frame and scrolls two
 * flag-and-character groups left, wrapping each back to the right edge. drawScreen renders the
 * sprites, up to four gamer pictures with welcome lines, and status messages from the shared
 * gameVariables. Initialize must run first, since update and drawScreen read the stored size,
 * textures and rectangles it sets.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System;
#endregion

namespace PirateCubes
{
    class Title
    {
        #region Fields

        //Textures
        private Texture2D flagTexture;
        /// <summary>
        /// Alternate frames of the second flag; drawScreen picks one by AFrame, and both are drawn
        /// into flagRectA.
        /// </summary>
        private Texture2D flagTextureA;
        private Texture2D flagTextureB;
        private Texture2D bannerTexture;
        private Texture2D character0;
        private Texture2D character1;

        //rects
        private Rectangle flagRect;
        private Rectangle flagRectA;
        private Rectangle bannerRect;
        private Rectangle characterRect;
        private Rectangle characterRect1;

        //screen dimensions
        int tWidth;
        /// <summary>
        /// Screen size saved in Initialize, so update can scale the scroll step and drawScreen can
        /// place text and pictures.
        /// </summary>
        int tHeight;

        //aframe variables
        private bool AFrame = true; // toggled every 21 updates to switch between the two flag frames
        /// <summary>
        /// Counts updates since the last frame switch; update sets it back to 0 when it reaches 21.
        /// </summary>
        private int AFrameCounter;

        //fonts
        SpriteFont font;
        /// <summary>
        /// fontS is used for the welcome and error lines; font is used only for the "Trial Mode"
        /// heading.
        /// </summary>
        SpriteFont fontS;

        #endregion

        // load content for the title
        public void Initialize(
            int Width,
            int Height,
            SpriteBatch spriteBatch,
            ContentManager Content)
        {
            flagTexture = Content.Load<Texture2D>("Title\\flag");
            flagTextureA = Content.Load<Texture2D>("Title\\flagA");
            flagTextureB = Content.Load<Texture2D>("Title\\flagB");
            bannerTexture = Content.Load<Texture2D>("Title\\title_banner");
            character0 = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N");
            character1 = Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_N");

            // The first flag starts at x = Width, just past the right edge, 10% down; at 1280x720
            // that is (1280, 72).
            flagRect = new Rectangle(
                Width,
                (int)(0.1 * Height),
                flagTexture.Width,
                flagTexture.Height);

            // The second flag starts a fifth of a screen further right, so it trails the first; at
            // 1280 wide x = 1536.
            flagRectA = new Rectangle(
                (int)(1.2f * Width),
                (int)(0.1 * Height),
                flagTextureA.Width,
                flagTextureA.Height);

            // The banner is never moved by update, so it stays at 20% across and 65% down.
            bannerRect = new Rectangle(
                (int)(0.2 * Width),
                (int)(0.65 * Height),
                bannerTexture.Width,
                bannerTexture.Height);

            // This character sits 2% of the width left of the first flag (1254 against 1280), and
            // the flag wrap in update puts it back at the same offset.
            characterRect = new Rectangle(
                (int)(Width * 0.98),
                (int)(0.37 * Height),
                character0.Width,
                character0.Height);
            // 1.1905 * 1280 truncates to 1523, about 12 pixels left of the second flag at 1536.
            characterRect1 = new Rectangle(
                (int)(Width * 1.1905),
                (int)(0.35 * Height),
                character1.Width,
                character1.Height);

            tHeight = Height;
            tWidth = Width;

            font = Content.Load<SpriteFont>("Fonts\\GameFont");
            fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");
        }

        public void update(gameVariables GV)
        {
            #region AFrame calculations

            // This runs once per update call, so the frame rate of the caller sets how fast the
            // flag frames alternate.
            AFrameCounter++;
            if (AFrameCounter == 21)
            {
                // Same effect as AFrame = !AFrame.
                if (!AFrame)
                {
                    AFrame = true;
                }
                else
                {
                    AFrame = false;
                }
                AFrameCounter = 0;
            }
            #endregion

            #region Images moving across screen

            // The step is tWidth * 0.001 * speed, truncated to an int: at 1280 wide and speed 5
            // that is 6.4, giving 6 pixels. If the product is below 1 the cast gives 0 and nothing
            // moves. Each sprite in a group moves by the same step, so the spacing inside each
            // group holds.
            flagRect.X -= (int)(tWidth * 0.001 * GV.speed);
            flagRectA.X -= (int)(tWidth * 0.001 * GV.speed);
            characterRect.X -= (int)(tWidth * 0.001 * GV.speed);
            characterRect1.X -= (int)(tWidth * 0.001 * GV.speed);

            // A flag wraps only once it is wholly off the left edge, when x is below minus its
            // width. Its character is reset together with it so the pair stays aligned.
            if (flagRect.X < -flagTexture.Width)
            {
                flagRect.X = tWidth;

                characterRect.X = (int)(tWidth * 0.98);
            }
            if (flagRectA.X < -flagTextureA.Width)
            {
                // The second flag wraps to tWidth, not to its starting 1.2 * tWidth.
                flagRectA.X = tWidth;

                // characterRect1 keeps its starting spacing, 0.0095 * width left of flagRectA.
                characterRect1.X = (int)(tWidth * 0.9905);
            }
            #endregion
        }

        public void drawScreen(
           GraphicsDeviceManager graphics,
           SpriteBatch spriteBatch,
           gameVariables GV)
        {
            // Drawn in this order, the flags land on top of the characters and the banner. The
            // characters use the full texture (null source rectangle), no rotation, a top-left
            // origin and a horizontal flip.
            spriteBatch.Draw
                (bannerTexture, bannerRect, Color.White);
            spriteBatch.Draw
                (character0, characterRect, null, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw
                (character1, characterRect1, null, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            spriteBatch.Draw
                (flagTexture, flagRect, Color.White);
            // AFrame, flipped in update, picks which of the two frames fills flagRectA.
            if (AFrame)
            {
                spriteBatch.Draw
                    (flagTextureA, flagRectA, Color.White);
            }
            else
            {
                spriteBatch.Draw
                    (flagTextureB, flagRectA, Color.White);

            }

            #region draw gamer pictures and welcome message
            // Each profile has its own try block, so reading a missing profile skips just that
            // slot: on a null profile the GamerPicture access throws before anything is drawn.
            // Slot 1 is top left, with its welcome text set right of and a little below the
            // picture.
            try
            {
                spriteBatch.Draw(
                GV.playerProfile1.GamerPicture,
                new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight),
                GV.playerProfile1.GamerPicture.Width, GV.playerProfile1.GamerPicture.Height), Color.White);

                spriteBatch.DrawString(
                    fontS,
                    "Welcome " + GV.tag1,
                    new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)),
                    Color.LightSeaGreen);
            }
            catch (Exception)
            {
            }
            // Slot 2 uses the same top row as slot 1, half the width across.
            try
            {
                spriteBatch.Draw(
                GV.playerProfile2.GamerPicture,
                new Rectangle((int)(0.5f * tWidth), (int)(0.01389f * tHeight),
                GV.playerProfile2.GamerPicture.Width, GV.playerProfile2.GamerPicture.Height), Color.White);

                spriteBatch.DrawString(
                    fontS,
                    "Welcome " + GV.tag2,
                    new Vector2((int)(0.55f * tWidth), (int)(0.044f * tHeight)),
                    Color.LightSeaGreen);
            }
            catch (Exception)
            {
            }
            // Slot 3 mirrors slot 1 near the bottom, at 87% of the height.
            try
            {
                spriteBatch.Draw(
                GV.playerProfile3.GamerPicture,
                new Rectangle((int)(0.1f * tWidth), (int)(0.87389f * tHeight),
                GV.playerProfile3.GamerPicture.Width, GV.playerProfile3.GamerPicture.Height), Color.White);

                spriteBatch.DrawString(
                    fontS,
                    "Welcome " + GV.tag3,
                    new Vector2((int)(0.15f * tWidth), (int)(0.904f * tHeight)),
                    Color.LightSeaGreen);
            }
            catch (Exception)
            {
            }
            // Slot 4 mirrors slot 2 on the bottom row.
            try
            {
                spriteBatch.Draw(
                GV.playerProfile4.GamerPicture,
                new Rectangle((int)(0.5f * tWidth), (int)(0.87389f * tHeight),
                GV.playerProfile4.GamerPicture.Width, GV.playerProfile4.GamerPicture.Height), Color.White);

                spriteBatch.DrawString(
                    fontS,
                    "Welcome " + GV.tag4,
                    new Vector2((int)(0.55f * tWidth), (int)(0.904f * tHeight)),
                    Color.LightSeaGreen);
            }
            catch (Exception)
            {
            }
            #endregion

            #region errors

            // Guide.IsTrialMode comes from XNA GamerServices; the trial notice is drawn every
            // frame while it is true.
            if (Guide.IsTrialMode == true)
            {
                spriteBatch.DrawString(
                    font,
                    "Trial Mode",
                    new Vector2((int)(0.55f * tWidth), (int)(0.5f * tHeight)),
                    Color.Red);

                spriteBatch.DrawString(
                    fontS,
                    "Press X to purchase game and unlock all the Characters!",
                    new Vector2((int)(0.2f * tWidth), (int)(0.6f * tHeight)),
                    Color.Blue);
            }
            // These messages depend only on flags in gameVariables; this method never clears them.
            if (GV.showControllerSuport == true)
            {
                spriteBatch.DrawString(fontS,
                    "Only Controllers 1 or 2 are supported, swap to controller 1 or 2 and press A to continue",
                    new Vector2((int)(0.15f * tWidth), (int)(0.5f * tHeight)), Color.Red);
            }
            if (GV.player2NotLive == true)
            {
                spriteBatch.DrawString(fontS,
                   "Player 2 must be signed into Xbox Live to play",
                   new Vector2((int)(0.15f * tWidth), (int)(0.5f * tHeight)), Color.Red);
            }
            // Player 1's message goes at 40% of the height, above the 50% line where the other two
            // messages go.
            if (GV.player1NotLive == true)
            {
                spriteBatch.DrawString(fontS,
                   "Player 1 must be signed into Xbox Live to play",
                   new Vector2((int)(0.15f * tWidth), (int)(0.4f * tHeight)), Color.Red);
            }

            #endregion

        }

    }
}
