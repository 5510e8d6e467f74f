/*
 * Runs the animated main menu and its side screens. initialise loads fonts and textures and
 * scatters thirty skulls at random positions and speeds. update moves and bounces the skulls and
 * steps the highlight on up and down presses. The draw methods render the menu, options and
 * credits screens over the skulls in different tints. initialise must run first, because every
 * other method reads what it loads. The highlight index is copied into the shared game variables
 * on each update, and the menu and options draws write character and difficulty choices back into
 * those variables while they render.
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
    class Menu
    {
        /// <summary>
        /// Number of bouncing skulls; every loop over the skull array runs up to this bound.
        /// </summary>
        const int maxSkulls = 30;

        /// <summary>
        /// Filled once in initialise; each element carries its own texture, position and per-update
        /// velocity.
        /// </summary>
        private GameObjects[] skulls;
        /// <summary>
        /// Screen size captured in initialise; every layout position in this class is a fraction of
        /// these two values.
        /// </summary>
        private int tWidth;
        private int tHeight;
        private Texture2D controlImageT;
        /// <summary>
        /// Sized to the texture's own dimensions, so the controls picture does not scale with the
        /// screen.
        /// </summary>
        private Rectangle controlImageR;
        /// <summary>
        /// Index of the selected menu entry, starting at 0 (Story Mode) and kept between 0 and 5 by
        /// the wrap-around in update.
        /// </summary>
        private int highlighted;


        /// <summary>
        /// Must be called before update or any draw, since those methods index the skull array and
        /// use the fonts and textures loaded here.
        /// </summary>
        public void initialise(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content)
        {
            skulls = new GameObjects[maxSkulls];
            Random randomGen = new Random();
            // Set once here and read only by drawCreditsScreen; the embedded newlines produce the
            // line breaks when it is drawn.
            CreditsString = "\nProduced And Created By Alex Morgan\n\nDesign - Art - Coding - Testing - Story - Sound FX, By Alex Morgan\n\nMusic and Musical Score and Sound FX By Sam Rivers\n\nPlay Testers: Sam Rivers, Jordan Lane, Alex Morgan\n\nSpecial Thanks To:\nJordan Lane,\nSam Rivers, \nXNA Community - Especially TesterKD42 for his great QA-,\nAnd You For Playing This Game :)";;
            for (int i = 0; i < maxSkulls;i++)
            {
                // Every skull asks for the same asset name, so the content manager hands back its
                // cached texture after the first load.
                skulls[i] = new GameObjects(Content.Load<Texture2D>("Menu\\skull"));
                // Starting X is a random fraction between 0 and 0.8 of the width; with a width of
                // 1280 and a draw of 0.5 it is 0.4 × 1280 = 512.
                skulls[i].position.X = MathHelper.Lerp(0,0.8f,(float)randomGen.NextDouble()) * Width;
                skulls[i].position.Y = MathHelper.Lerp(0, 0.75f, (float)randomGen.NextDouble()) * Height;
                // Speeds lie between 1 and 2 pixels per update on each axis and start positive, so
                // every skull first heads right and down.
                skulls[i].velocity.X = MathHelper.Lerp(1, 2, (float)randomGen.NextDouble());
                skulls[i].velocity.Y = MathHelper.Lerp(1, 2, (float)randomGen.NextDouble());
            }
            tHeight = Height;
            tWidth = Width;
            // The large font is used only for the six menu entries; the small one serves options,
            // credits, notices and gamer tags.
            font = Content.Load<SpriteFont>("Fonts\\GameFont");
            fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");

            // Places the pointer skull 64 pixels wide just left of the entries; with a width of
            // 1280 the entries start at 512 and the skull spans 444 to 508, leaving a 4 pixel gap.
            // Only its Y changes later.
            smallSkullR = new Rectangle((int)(0.4f*tWidth)-68,0,64,64);
            smallSkullT = Content.Load<Texture2D>("Menu\\skull");
            // Both drawMenuScreen and drawOptionsScreen overwrite the bar's X, Y and Width before
            // drawing, so only its height of 34 keeps the value set here.
            whiteR = new Rectangle((int)(0.4f*tWidth),0,200,34);
            whiteT = Content.Load<Texture2D>("Menu\\white");

            controlImageT = Content.Load<Texture2D>("Menu\\controlsImage");
            // With a 1280 by 720 screen the controls picture's top-left corner is at (832, 288).
            controlImageR = new Rectangle((int)(0.65f*tWidth),(int)(0.4f*tHeight),controlImageT.Width,controlImageT.Height);
        }
        /// <summary>
        /// Expected once per frame; moves the skulls first, then consumes the up and down press
        /// flags.
        /// </summary>
        public void update(gameVariables GV)
        {
            for (int i = 0; i < maxSkulls; i++)
            {
                skulls[i].position.X += skulls[i].velocity.X;
                skulls[i].position.Y += skulls[i].velocity.Y;
                // An axis velocity is negated when the skull touches either edge. The far-edge
                // test subtracts the sprite size so the whole image stays in view; with a width of
                // 1280 and a 64 pixel sprite, X turns back at 1216 or more. Position is not
                // clamped, so a skull can pass the edge by up to one step before heading back.
                if ((skulls[i].position.X <= 0) || (skulls[i].position.X >= (tWidth - skulls[i].sprite.Width)))
                { skulls[i].velocity.X = -1 * skulls[i].velocity.X; }
                if ((skulls[i].position.Y <= 0) || (skulls[i].position.Y >= (tHeight - skulls[i].sprite.Height)))
                { skulls[i].velocity.Y = -1 * skulls[i].velocity.Y; }
            }
            // Each press moves one entry and clears its flag so it acts only once; moving down
            // from entry 5 goes 5 → 6, which wraps to 0.
            if (GV.downPressed)
            {
                highlighted++;
                if (highlighted > 5) { highlighted = 0; }
                GV.downPressed = false;
            }
            // Moving up from entry 0 goes to -1, which wraps to 5.
            if (GV.upPressed)
            {
                highlighted--;
                if (highlighted < 0) { highlighted = 5; }
                GV.upPressed = false;
            }
            // Copied on every update, even with no press, so the shared variables always match the
            // entry drawn as selected.
            GV.highlighted = highlighted;
        }
        /// <summary>
        /// Skulls only, tinted lavender, with no text.
        /// </summary>
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            for (int i = 0; i < maxSkulls; i++)
            {
                spriteBatch.Draw(skulls[i].sprite, skulls[i].position, Color.Lavender);
            }
        }
        /// <summary>
        /// Credits text starts 15% across and 10% down; at 1280 by 720 that is (192, 72).
        /// </summary>
        public void drawCreditsScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            for (int i = 0; i < maxSkulls; i++)
            {
                spriteBatch.Draw(skulls[i].sprite, skulls[i].position, Color.GreenYellow);
            }
            spriteBatch.DrawString(fontS, CreditsString, new Vector2((int)(0.15f * tWidth), (int)(0.1f * tHeight)),Color.MidnightBlue);
        }
        private SpriteFont font;
        private SpriteFont fontS;
        private Rectangle smallSkullR;
        private Texture2D smallSkullT;
        private Rectangle whiteR;
        private Texture2D whiteT;
        private string CreditsString;
        /// <summary>
        /// Marks the current choices in red from the shared variables. As a side effect of drawing,
        /// it also stores the player-two difficulty value that matches the highlighted difficulty.
        /// </summary>
        public void drawOptionsScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch,gameVariables GV)
        {
            for (int i = 0; i < maxSkulls; i++)
            {
                spriteBatch.Draw(skulls[i].sprite, skulls[i].position, Color.BurlyWood);
            }
            #region boxes
            // oppSelect chooses which row the full-width bar sits behind: false puts it at 30%
            // down behind the difficulty labels, true at 50% behind the round labels. At a height
            // of 720 the bar's top is 216 or 360.
            if (!GV.oppSelect)
            {
                whiteR.X = 0;  
                whiteR.Width = tWidth;
                whiteR.Y = (int)(0.3f*tHeight);
                spriteBatch.Draw(whiteT, whiteR, Color.LightPink);
            }
            else
            {
                whiteR.X = 0;
                whiteR.Width = tWidth;
                whiteR.Y = (int)(0.50f * tHeight);
                spriteBatch.Draw(whiteT, whiteR, Color.LightPink);
            }
            spriteBatch.DrawString(fontS, "Story Mode Difficulty", new Vector2((int)(0.4f * tWidth), (int)(0.2f * tHeight)), Color.SlateBlue);
            // Each difficulty index both reddens its label and stores a value in
            // playerTwo.difficulty: 25 for Easy, 15 for Medium and 0 for Hard. Any other index
            // leaves every label blue and writes nothing.
            if (GV.OpHighlightedDiff == 0) 
            {
                spriteBatch.DrawString(fontS, "Easy", new Vector2((int)(0.37f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                GV.playerTwo.difficulty = 25;
            }
            else { spriteBatch.DrawString(fontS, "Easy", new Vector2((int)(0.37f * tWidth), (int)(0.3f * tHeight)), Color.SlateBlue); }
            if (GV.OpHighlightedDiff == 1) 
            {
                spriteBatch.DrawString(fontS, "Medium", new Vector2((int)(0.45f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                GV.playerTwo.difficulty = 15;
            }
            else { spriteBatch.DrawString(fontS, "Medium", new Vector2((int)(0.45f * tWidth), (int)(0.3f * tHeight)), Color.SlateBlue); }
            if (GV.OpHighlightedDiff == 2) 
            {
                spriteBatch.DrawString(fontS, "Hard", new Vector2((int)(0.56f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                GV.playerTwo.difficulty = 0;
            }
            else { spriteBatch.DrawString(fontS, "Hard", new Vector2((int)(0.56f * tWidth), (int)(0.3f * tHeight)), Color.SlateBlue); }

            spriteBatch.DrawString(fontS, "VS Mode Number Of Rounds To Win", new Vector2((int)(0.34f * tWidth), (int)(0.4f * tHeight)), Color.SlateBlue);
            // The rounds count is only read here; a value outside 1 to 3 leaves all three labels
            // blue.
            if (GV.VSNoRoundsToWin == 1) { spriteBatch.DrawString(fontS, "One", new Vector2((int)(0.37f * tWidth), (int)(0.5f * tHeight)), Color.Red); }
            else { spriteBatch.DrawString(fontS, "One", new Vector2((int)(0.37f * tWidth), (int)(0.5f * tHeight)), Color.SlateBlue); }
            if (GV.VSNoRoundsToWin == 2) { spriteBatch.DrawString(fontS, "Two", new Vector2((int)(0.45f * tWidth), (int)(0.5f * tHeight)), Color.Red); }
            else { spriteBatch.DrawString(fontS, "Two", new Vector2((int)(0.45f * tWidth), (int)(0.5f * tHeight)), Color.SlateBlue); }
            if (GV.VSNoRoundsToWin == 3) { spriteBatch.DrawString(fontS, "Three", new Vector2((int)(0.56f * tWidth), (int)(0.5f * tHeight)), Color.Red); }
            else { spriteBatch.DrawString(fontS, "Three", new Vector2((int)(0.56f * tWidth), (int)(0.5f * tHeight)), Color.SlateBlue); }
            #endregion 
            spriteBatch.DrawString(fontS, "Press B To Return To Menu", new Vector2((int)(0.5f*tWidth), (int)(0.8f*tHeight)), Color.SlateBlue);
            

            
        }
        /// <summary>
        /// Draws six entries stepping 6% of the height from 50% down. The highlighted entry is
        /// drawn gold over a white bar, with the pointer skull beside it and any trial notice for
        /// it.
        /// </summary>
        public void drawMenuScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV) 
        { //MENU 2
            for (int i = 0; i < maxSkulls; i++)
            {
                spriteBatch.Draw(skulls[i].sprite, skulls[i].position, Color.Lavender);
            }
            spriteBatch.Draw(controlImageT, controlImageR, Color.White);
            // Options moves the bar to the left edge, so it is put back under the entries here.
            whiteR.X = (int)(0.4f * tWidth);

            // Each bar sits 2% of the height below its text; at a height of 720 the text is at 360
            // and the bar at 374. The bar width is set separately for each entry.
            if (highlighted == 0)
            {
                whiteR.Width = 200;
                whiteR.Y = (int)(0.52f * tHeight);
                spriteBatch.Draw(whiteT, whiteR, Color.White);
                spriteBatch.DrawString(font,"Story Mode",new Vector2((int)(0.4f*tWidth),(int)(0.5f*tHeight)),Color.Goldenrod);
                smallSkullR.Y = (int)(0.5f * tHeight);
                // The trial state is queried on every draw, so the notices appear or vanish as
                // soon as it changes.
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(fontS, "As this is a Trial Version only One \nCharacter is available in Story Mode",new Vector2((int)(0.2f*tWidth),(int)(0.3f*tHeight)),Color.Red);
                    spriteBatch.DrawString(fontS, "Press X to purchase game and unlock all the Characters!", new Vector2((int)(0.2f * tWidth), (int)(0.4f * tHeight)), Color.Blue);
                }
            }
            else
            {
                spriteBatch.DrawString(font, "Story Mode", new Vector2((int)(0.4f * tWidth), (int)(0.5f * tHeight)), Color.LightSeaGreen);
            }
            if (highlighted == 1)
            {
                whiteR.Y = (int)(0.58f * tHeight);
                whiteR.Width = 230;
                spriteBatch.Draw(whiteT, whiteR, Color.White);
                spriteBatch.DrawString(font, "Versus Mode", new Vector2((int)(0.4f * tWidth), (int)(0.56f * tHeight)), Color.Goldenrod);
                smallSkullR.Y = (int)(0.56f * tHeight);
                // While Versus is highlighted, these defaults are written on every draw: 0 and 4,
                // or 0 and 1 in trial mode. Any other values set for these two fields are
                // overwritten at the next draw for as long as this entry stays selected.
                GV.CharacterSelectedP1 = 0f;
                GV.CharacterSelectedP2 = 4f;
                if (Guide.IsTrialMode)
                { 
                    GV.CharacterSelectedP1 = 0f;
                    GV.CharacterSelectedP2 = 1f;
                    spriteBatch.DrawString(fontS, "As this is a Trial Version only Two\nCharacters are available in Versus Mode", new Vector2((int)(0.2f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                }
            }
            else
            {
                spriteBatch.DrawString(font, "Versus Mode", new Vector2((int)(0.4f * tWidth), (int)(0.56f * tHeight)), Color.LightSeaGreen);
            }
            if (highlighted == 2)
            {
                whiteR.Y = (int)(0.64f * tHeight);
                whiteR.Width = 140;
                spriteBatch.Draw(whiteT, whiteR, Color.White);
                spriteBatch.DrawString(font, "Options", new Vector2((int)(0.4f * tWidth), (int)(0.62f * tHeight)), Color.Goldenrod);
                smallSkullR.Y = (int)(0.62f * tHeight);
                // For entries 2 to 5 the trial notice is only a short label at 20% across and 30%
                // down.
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(fontS, "Trial Version", new Vector2((int)(0.2f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                }
            }
            else
            {
                spriteBatch.DrawString(font, "Options", new Vector2((int)(0.4f * tWidth), (int)(0.62f * tHeight)), Color.LightSeaGreen);
            }
            if (highlighted == 3)
            {
                whiteR.Y = (int)(0.7f * tHeight);
                whiteR.Width = 137;
                spriteBatch.Draw(whiteT, whiteR, Color.White);
                spriteBatch.DrawString(font, "Records", new Vector2((int)(0.4f * tWidth), (int)(0.68f * tHeight)), Color.Goldenrod);
                smallSkullR.Y = (int)(0.68f * tHeight);
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(fontS, "Trial Version", new Vector2((int)(0.2f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                }
            }
            else
            {
                spriteBatch.DrawString(font, "Records", new Vector2((int)(0.4f * tWidth), (int)(0.68f * tHeight)), Color.LightSeaGreen);
            }
            if (highlighted == 4)
            {
                whiteR.Y = (int)(0.76f * tHeight);
                whiteR.Width = 128;
                spriteBatch.Draw(whiteT, whiteR, Color.White);
                spriteBatch.DrawString(font, "Credits", new Vector2((int)(0.4f * tWidth), (int)(0.74f * tHeight)), Color.Goldenrod);
                smallSkullR.Y = (int)(0.74f * tHeight);
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(fontS, "Trial Version", new Vector2((int)(0.2f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                }
            }
            else
            {
                spriteBatch.DrawString(font, "Credits", new Vector2((int)(0.4f * tWidth), (int)(0.74f * tHeight)), Color.LightSeaGreen);
            }
            if (highlighted == 5)
            {
                whiteR.Y = (int)(0.82f * tHeight);
                whiteR.Width = 230;
                spriteBatch.Draw(whiteT, whiteR, Color.White);
                spriteBatch.DrawString(font, "Exit To Live", new Vector2((int)(0.4f * tWidth), (int)(0.8f * tHeight)), Color.Goldenrod);
                smallSkullR.Y = (int)(0.8f * tHeight);
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(fontS, "Trial Version", new Vector2((int)(0.2f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                }
            }
            else
            {
                spriteBatch.DrawString(font, "Exit To Live", new Vector2((int)(0.4f * tWidth), (int)(0.8f * tHeight)), Color.LightSeaGreen);
            }
            // Drawn after the entries so it picks up the Y set by the highlighted branch; since
            // highlighted is always 0 to 5, exactly one branch sets it.
            spriteBatch.Draw(smallSkullT, smallSkullR, Color.BlueViolet);

            #region user
            // Four fixed profile slots: top-left, top-right, bottom-left and bottom-right, each
            // with the picture at its native size and the tag to its right. Each slot has its own
            // try, so an exception in one slot, such as a null profile throwing when GamerPicture
            // is read, skips only the rest of that slot.
            try
            {
                // Top slots sit 1.389% down, which gives 10 at a height of 720; tags sit at 4.4%,
                // which gives 31.
                spriteBatch.Draw(GV.playerProfile1.GamerPicture, new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile1.GamerPicture.Width, GV.playerProfile1.GamerPicture.Height), Color.White);
                spriteBatch.DrawString(fontS, GV.tag1, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
            }
            catch (Exception) { }
            try
            {
                spriteBatch.Draw(GV.playerProfile2.GamerPicture, new Rectangle((int)(0.5f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile2.GamerPicture.Width, GV.playerProfile2.GamerPicture.Height), Color.White);
                spriteBatch.DrawString(fontS, GV.tag2, new Vector2((int)(0.55 * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
            }
            catch (Exception) { }
            try
            {
                // Bottom slots sit 87.389% down, which gives 629 at a height of 720; tags sit at
                // 90.4%, which gives 650.
                spriteBatch.Draw(GV.playerProfile3.GamerPicture,new Rectangle((int)(0.1f * tWidth), (int)(0.87389f * tHeight), GV.playerProfile3.GamerPicture.Width, GV.playerProfile3.GamerPicture.Height), Color.White);
                spriteBatch.DrawString(fontS, GV.tag3, new Vector2((int)(0.15f * tWidth), (int)(0.904f * tHeight)), Color.LightSeaGreen);
            }
            catch (Exception) { }
            try
            {
                spriteBatch.Draw(GV.playerProfile4.GamerPicture, new Rectangle((int)(0.5f * tWidth), (int)(0.87389f * tHeight), GV.playerProfile4.GamerPicture.Width, GV.playerProfile4.GamerPicture.Height), Color.White);
                spriteBatch.DrawString(fontS, GV.tag4, new Vector2((int)(0.55f * tWidth), (int)(0.904f * tHeight)), Color.LightSeaGreen);
            }
            catch (Exception) { }
            #endregion 
        }
    }
}
