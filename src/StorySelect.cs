/*
 * Runs the character select screen. initialise loads ten portraits with their names, bios and war
 * cries, and must run before the other methods. update makes the arrow highlight blink. drawScreen
 * reads and writes shared gameVariables fields (CharacterSelected, ArrowSelected, confirm1, the
 * war cry flags and the wipe flags) to draw the current character and handle the confirm prompt.
 * It then calls storyScreenWipeOn to slide a cover texture across the screen when a wipe is
 * requested.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PirateCubes
{
    class StorySelect
    {
        Rectangle pageRect;

        Texture2D pageTexture;

        int tHeight;
        int tWidth;

        Texture2D CSArrowR;
        Texture2D CSArrowRH;

        Rectangle CSArrowRRect;
        Rectangle CSArrowLRect;

        int ArrowFrameCounter = 0;

        SpriteFont font;
        SpriteFont fontS;

        Vector2 nameDrawPoint;
        Vector2 bioDrawPoint;
        Vector2 cryDrawPoint;

        string[] SelectedCharName;
        string[] SelectedCharBio;
        string[] SelectedCharWarCry;
        GameObjects[] SelectCharacter;

        GameObjects SB;

        Rectangle whiteR;
        Texture2D whiteT;

        Rectangle WipeRect;
        Texture2D WipeTexture;
        bool ArrowHighlighted = true;

        string warCry;

        /// <summary>
        /// Stores the screen size, loads every texture and font, and fixes the layout from that
        /// size. The hard-coded slots 0 to 9 require GV.maxCharacters to be at least ten.
        /// </summary>
        public void initialise(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content, gameVariables GV)
        {
            tHeight = Height;
            tWidth = Width;

            WipeTexture = Content.Load<Texture2D>("Wipe\\StoryWipe");
            // The wipe is 300 px wider than the screen, so it still covers everything after it
            // stops a little short of X = 0.
            WipeRect = new Rectangle(0, 0, tWidth + 300, tHeight);

            pageRect = new Rectangle(0, 0, Width, Height);

            pageTexture = Content.Load<Texture2D>("Character_Select\\CS_background");

            CSArrowR = Content.Load<Texture2D>("Character_Select\\SelectArrow");
            CSArrowRH = Content.Load<Texture2D>("Character_Select\\SelectArrowH");

            // The right arrow sits at three quarters of the width and half the height; at 1280x720
            // it starts at (960, 360).
            CSArrowRRect = new Rectangle((int)(tWidth - tWidth / 4f), (int)(tHeight / 2f), CSArrowR.Width, CSArrowR.Height);
            // Subtracting the arrow width puts the left arrow's right edge at one quarter of the
            // width, mirroring the right arrow.
            CSArrowLRect = new Rectangle((int)(tWidth / 4f - CSArrowR.Width), (int)(tHeight / 2f), CSArrowR.Width, CSArrowR.Height);

            SelectCharacter = new GameObjects[GV.maxCharacters];
            SelectCharacter[0] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N"));
            SelectCharacter[1] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_N"));
            SelectCharacter[2] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_N"));
            SelectCharacter[3] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_N"));
            SelectCharacter[4] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_N"));
            SelectCharacter[5] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N"));
            SelectCharacter[6] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_N"));
            SelectCharacter[7] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_N"));
            SelectCharacter[8] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_N"));
            SelectCharacter[9] = new GameObjects(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_N"));

            SB = new GameObjects(Content.Load<Texture2D>("Character_Select\\SpeechBubbleLeft"));

            SelectedCharName = new string[GV.maxCharacters];
            SelectedCharBio = new string[GV.maxCharacters];
            SelectedCharWarCry = new string[GV.maxCharacters];

            SelectedCharName[0] = "Sailor Jack";
            SelectedCharName[1] = "Fang Xhe";
            SelectedCharName[2] = "Captain Cannon";
            SelectedCharName[3] = "Captain Peg Leg";
            SelectedCharName[4] = "Bones";
            SelectedCharName[5] = "Mrz Scarlett";
            SelectedCharName[6] = "Inca Inca";
            SelectedCharName[7] = "Mr Boom";
            SelectedCharName[8] = "Viola";
            SelectedCharName[9] = "Commander Nashville";

            SelectedCharBio[0] = "Although Loyal to his Captain, \nSailor Jack does dream of the day of having his own Ship. \nHe just needs the Gold to make sure he can build the Fastest and most Powerful.";
            SelectedCharWarCry[0] = "Arrr!!!";

            SelectedCharBio[1] = "The one of the Most Fiercest Pirates of the Asian Seas, \nFang Xhe journeyed to the Caribbean to find the Legendary Black Hearts Gold.\nSo he joined Captain Peg Leg's crew for the chance. \n";
            SelectedCharWarCry[1] = "You Dare Challenge\n The Great Fang Xhe!!!";

            SelectedCharBio[2] = "The Greatest Priate Captain in all the 7 Seas. \nTo ensure his continued Supremacy\nCaptain Cannon must find The Legendary Black Hearts Gold.";
            SelectedCharWarCry[2] = "Aye the Plank\n with ya all!";

            SelectedCharBio[3] = "Captain Peg Leg has the Treasure Map to the Legendary Black Hearts Gold.\nThe only problem is every Pirate is after it.";
            SelectedCharWarCry[3] = "Avast Ye Matties!";

            SelectedCharBio[4] = "Resurected to protect the Legendary Black Hearts Gold.";
            SelectedCharWarCry[4] = "......... (Bones clicking)";

            SelectedCharBio[5] = "Mrz Scarlett wants to prove to all the male pirates out there\nthat a woman has what it take to be the best pirate there is.";
            SelectedCharWarCry[5] = "Taste My Lash!!";

            SelectedCharBio[6] = "Inca Inca, doesn't like pirates on his island,\nespecially since they steal his peoples gold.";
            SelectedCharWarCry[6] = "Inca Incaaaaa!";

            SelectedCharBio[7] = "Boom is looking for a ship worthy to join\nafter he accidently blew up the previous crew and ship\nhe belonged to.";
            SelectedCharWarCry[7] = "Boom!";

            SelectedCharBio[8] = "Viola loves Jewels, so any news of treasure and she is there.";
            SelectedCharWarCry[8] = "Land Lovers!";

            SelectedCharBio[9] = "Commander Nashville mission from the King of England\nis to rid the Carribean of Pirate villianary.";
            SelectedCharWarCry[9] = "Pirate Scum!";

            // These are fractions of the screen size, not pixels; drawScreen multiplies them by
            // tWidth and tHeight.
            nameDrawPoint = new Vector2(0.1f, 0.19f);
            bioDrawPoint = new Vector2(0.15f, 0.7f);
            cryDrawPoint = new Vector2(0.58f,0.19f);

            // The loop visits every slot up to maxCharacters, so each slot needs a sprite. For
            // example, a 200 px wide portrait on a 1280 px screen is placed at x = 540, which
            // centres it.
            for (int i = 0; i < GV.maxCharacters; i++)
            {
                SelectCharacter[i].position = new Vector2((int)(tWidth / 2f - SelectCharacter[i].sprite.Width / 2f), (int)(tHeight / 2f - SelectCharacter[i].sprite.Height / 2f));
            }

            SB.position = new Vector2(0.5f * tWidth, 0.1f * tHeight);

            font = Content.Load<SpriteFont>("Fonts\\GameFont");
            fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");

            // A white strip 34 px tall at 65% of the height, drawn behind the Confirm and Cancel
            // prompts.
            whiteR = new Rectangle(0 , (int)(0.65f * tHeight), tWidth, 34);
            whiteT = Content.Load<Texture2D>("Menu\\white");
        }

        /// <summary>
        /// Counts frames and flips ArrowHighlighted every 11th call, so the highlight shows for 11
        /// updates and hides for 11.
        /// </summary>
        public void update(gameVariables GV)
        {
            ArrowFrameCounter++;

            if (ArrowFrameCounter == 11)
            {
                if (ArrowHighlighted)
                {
                    ArrowHighlighted = false;
                }
                else
                {
                    ArrowHighlighted = true;
                }
                ArrowFrameCounter = 0;
            }
        }

        /// <summary>
        /// Must be called inside an open SpriteBatch Begin/End pair. Draw order sets the layering:
        /// background, arrows, text, highlight, portrait, then the confirm overlay and finally the
        /// wipe on top.
        /// </summary>
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            // The player's score is cleared on every frame this screen is drawn.
            GV.playerOne.Score = 0;

            spriteBatch.Draw(pageTexture, pageRect, Color.White);

            spriteBatch.Draw(CSArrowR, CSArrowRRect, Color.White);
            // The left arrow reuses the right-arrow texture, flipped horizontally, with no source
            // rectangle and a zero origin.
            spriteBatch.Draw(CSArrowR, CSArrowLRect, null, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);

            spriteBatch.DrawString(font, SelectedCharName[GV.CharacterSelected], new Vector2(nameDrawPoint.X * tWidth, nameDrawPoint.Y * tHeight), Color.Crimson);
            spriteBatch.DrawString(fontS, SelectedCharBio[GV.CharacterSelected], new Vector2(bioDrawPoint.X * tWidth, bioDrawPoint.Y * tHeight), Color.Black);
            // Shows a 1-based position, so index 0 displays "1 out of 10" when maxCharacters is
            // 10.
            spriteBatch.DrawString(fontS, (GV.CharacterSelected + 1) + " out of " + GV.maxCharacters, new Vector2(0.7f * tWidth, 0.3f * tHeight), Color.Black);

            if (Guide.IsTrialMode)
            {
                spriteBatch.DrawString(fontS, "Trial Version: Any Character chosen \nwill be defaulted to Jack Sailor.", new Vector2((int)(0.2f * tWidth), (int)(0.3f * tHeight)), Color.Red);
                spriteBatch.DrawString(fontS, "Press X to purchase game and unlock all the Characters!", new Vector2((int)(0.4f * tWidth), (int)(0.25f * tHeight)), Color.Blue);
            }

            // An ArrowSelected of 1 highlights the right arrow and 2 the left. The highlight
            // texture is drawn over the plain arrow only on the blink-on frames, so 0 shows no
            // highlight.
            if (GV.ArrowSelected == 1)
            {
                if (ArrowHighlighted)
                {
                    spriteBatch.Draw(CSArrowRH, CSArrowRRect, Color.White);
                }
            }
            else if (GV.ArrowSelected == 2)
            {
                if (ArrowHighlighted)
                {
                    spriteBatch.Draw(CSArrowRH, CSArrowLRect, null, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                }
            }

            spriteBatch.Draw(SelectCharacter[GV.CharacterSelected].sprite, SelectCharacter[GV.CharacterSelected].position, Color.White);

            // Clearing warCryVoiceAP while nothing is being confirmed re-arms the voice for the
            // next confirm.
            if (GV.confirm1 == false)
            {
                GV.warCryVoiceAP = false;
            }

            // While confirming, this block shows the war cry bubble and the A/B prompt every
            // frame.
            if (GV.confirm1)
            {
                warCry = SelectedCharWarCry[GV.CharacterSelected];

                // warCryVoiceAP latches, so warCryVoice is raised only on the first frame of a
                // confirm and not on every frame it lasts.
                if (GV.warCryVoiceAP == false)
                {
                    GV.warCryVoice = true;
                    GV.warCryVoiceAP = true;
                }

                spriteBatch.Draw(SB.sprite, SB.position, Color.White);
                spriteBatch.DrawString(fontS, warCry, new Vector2(cryDrawPoint.X * tWidth, cryDrawPoint.Y * tHeight), Color.Black);

                spriteBatch.Draw(whiteT, whiteR, Color.White);

                spriteBatch.DrawString(fontS, "Confirm: A", new Vector2(0.7f * tWidth, 0.65f * tHeight), Color.Green);
                spriteBatch.DrawString(fontS, "Cancel: B", new Vector2(0.8f * tWidth, 0.65f * tHeight), Color.Red);
                // Resetting ArrowSelected to 0 hides the arrow highlight while the prompt is
                // shown.
                GV.ArrowSelected = 0;
                
                // The second player's character is 1 when player one is 7, and 7 in every other
                // case, so the two never match.
                if (GV.CharacterSelectedP1 == 7)
                {
                    GV.CharacterSelectedP2 = 1;
                }
                else
                {
                    GV.CharacterSelectedP2 = 7.0f;
                }
            }

            // The wipe is drawn last so it covers everything drawn earlier in this frame.
            if (GV.callWipeOn)
            {
                storyScreenWipeOn(graphics, spriteBatch, GV);
            }

            // Clears the request once the wipe is full, which stops further storyScreenWipeOn
            // calls from this method.
            if (GV.WipeFull)
            {
                GV.callWipeOn = false;
            }
        }

        /// <summary>
        /// On the first call it parks the wipe fully off the left side and sets WipeStarted; each
        /// later call moves it 20 px right until X passes -200. With tWidth 1280 it starts at -1580
        /// and reaches -180 after 70 steps, spanning -180 to 1400, which covers the screen. It then
        /// sets WipeFull and clears callWipeOn.
        /// </summary>
        public void storyScreenWipeOn(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            if (!GV.WipeStarted)
            {
                WipeRect.X = -(tWidth + 300);
                GV.WipeStarted = true;
            }
            else if (GV.WipeFull == false)
            {
                WipeRect.X = WipeRect.X + 20;
            }
            // This check runs on the same call that positions or moves the rectangle, so WipeFull
            // is set on the frame the threshold is crossed.
            if (WipeRect.X > -200)
            {
                GV.WipeFull = true;
                GV.callWipeOn = false;
            }

            spriteBatch.Draw(WipeTexture, WipeRect, Color.White);
        }
    }
}
