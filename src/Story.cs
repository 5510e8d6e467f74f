/*
 * Runs the story mode of a two-fighter game: a human player one against a CPU player two over a
 * fixed sequence of stages, ending with a closing text. Every method reads and changes the shared
 * gameVariables object passed in, which holds both fighters, round wins, wipe flags, sound flags
 * and the stage. initialise must run first, because it stores the screen size and loads the
 * particles, textures and fonts the other methods use. update advances one frame in a fixed order:
 * timers, specials, movement, walls, animation, collisions, knockouts, knockback, particles, and
 * last the CPU's choices, which the next update's movement reads. drawScreen renders the stage,
 * HUD and fighters, and it also runs the screen wipe, round and stage changes, the continue
 * prompt, and the loading of new opponents through LoadCharacterSelected.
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
    /// <summary>
    /// Keeps per-screen layout, particle pools and loaded assets; the fighters and match state live
    /// in gameVariables, so one Story instance can keep running across stages while only GV
    /// changes.
    /// </summary>
    class Story
    {
        #region Attributes
        /// <summary>
        /// Plain texture stretched over the whole screen with a translucent black tint, used as the
        /// backdrop for the continue prompt and the game over text.
        /// </summary>
        Texture2D whiteT;
        /// <summary>
        /// Screen height stored by initialise; the ground line used by jumping, bouncing and
        /// spawning is tHeight / 2, and the bottom edge bounds projectiles and knocked-out
        /// fighters.
        /// </summary>
        int tHeight;
        /// <summary>
        /// Screen width stored by initialise; wall clamps, projectile removal, teleport mirroring
        /// and most HUD positions are computed from it.
        /// </summary>
        int tWidth;
        /// <summary>
        /// Never assigned in this class; it is passed as both rectangle arguments of every
        /// loadFrame call in LoadCharacterSelected.
        /// </summary>
        Rectangle noAttack;
        /// <summary>
        /// Size of the blood particle pool; a landed hit starts the first idle particle, and if all
        /// 4 are still alive that hit shows no blood.
        /// </summary>
        int maxblobs = 4;
        /// <summary>
        /// Destination of player one's small health portrait; set at the end of
        /// LoadCharacterSelected to half the size of the idle frame, then drawn by HPbars.
        /// </summary>
        Rectangle smallcharacterP1;
        /// <summary>
        /// Destination of player two's small health portrait, near the right side at 80% of the
        /// width; HPbars draws it mirrored.
        /// </summary>
        Rectangle smallcharacterP2;
        /// <summary>
        /// Position of player one's white hit point text, drawn on top of its black shadow copy.
        /// </summary>
        Vector2 HPpos1;
        /// <summary>
        /// Position of player two's white hit point text, at 75% of the width.
        /// </summary>
        Vector2 HPpos2;
        /// <summary>
        /// Shadow position for player one's hit point text, 0.1% of the screen right and down from
        /// HPpos1; at 1280x720 that is about 1.3 px right and 0.7 px down (204.8 to 206.08, 108 to
        /// 108.72).
        /// </summary>
        Vector2 HPpos1a;
        /// <summary>
        /// Shadow position for player two's hit point text, offset from HPpos2 the same way as
        /// HPpos1a is from HPpos1.
        /// </summary>
        Vector2 HPpos2a;
        /// <summary>
        /// Top-left of player one's score text, above the hit point text at 8% of the height.
        /// </summary>
        Vector2 ScorePos1;
        Vector2 ScorePos2;
        /// <summary>
        /// Pool of blood particles started at the hit fighter on a successful hit; updated and
        /// drawn every frame whether alive or not.
        /// </summary>
        particle[] blobBlood;
        /// <summary>
        /// Two explosion slots so two explosions can show at once, for example when two character 7
        /// projectiles collide.
        /// </summary>
        particle[] explosion;
        /// <summary>
        /// Single hit-ring particle; each new projectile clash restarts it at the clash point.
        /// </summary>
        particle[] smash;
        Texture2D VSflagT;
        Rectangle VSflagR;
        /// <summary>
        /// Four win-marker skulls, two per side: entries 0 and 1 for player one's wins, 2 and 3 for
        /// player two's.
        /// </summary>
        Rectangle[] smallSkullR;
        /// <summary>
        /// Skull texture drawn red into smallSkullR for each round won.
        /// </summary>
        Texture2D smallSkullT;
        /// <summary>
        /// Screen wipe rectangle, 300 px wider than the screen; only its X changes as the wipe
        /// slides on and off.
        /// </summary>
        Rectangle WipeRect;
        /// <summary>
        /// Texture drawn into WipeRect during both wipe directions.
        /// </summary>
        Texture2D WipeTexture;
        /// <summary>
        /// Large font used here for the continue prompt and game over text; the HUD numbers use
        /// GV.font instead.
        /// </summary>
        SpriteFont font;
        /// <summary>
        /// Small font used for the stage 8 ending text.
        /// </summary>
        SpriteFont fontS;
        /// <summary>
        /// Ending texts indexed by player one's Character value; drawScreen shows one on stage 8.
        /// </summary>
        string[] SelectedCharEnding;
        /// <summary>
        /// Stored so drawScreen can reinitialise the stage and reload fighters during stage
        /// changes, where no ContentManager is passed in.
        /// </summary>
        ContentManager Content;
        bool reached;
        /// <summary>
        /// Source of the per-update chance value that drives every CPU decision in cpuAI.
        /// </summary>
        Random random;
        #endregion

        #region Initialise
        /// <summary>
        /// Must be called once before update or drawScreen; it sets the first opponent to character
        /// 7 in GV but does not load any fighter frames, so LoadCharacterSelected has to run before
        /// the fighters are drawn.
        /// </summary>
        public void initialise(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content, gameVariables GV)
        {
            // Create a random number for the Ai
            random = new Random();
            //Choose the second players character
            GV.CharacterSelectedP2 = 7;
            // Sized by GV.maxCharacters, but indices 0 to 9 are written below, so maxCharacters
            // below 10 makes these assignments throw IndexOutOfRangeException.
            SelectedCharEnding = new string[GV.maxCharacters];
            // Each index matches the Character value LoadCharacterSelected gives a fighter, so the
            // text shown on stage 8 follows player one's choice; the \n sequences break the text
            // into lines when drawn.
            SelectedCharEnding[0] = "And with the legendary treasure,\nSailor Jack overthrew Captain Cannon.\nPaid for the building of the most powerful and fastest ship of The 7 Seas.\nAnd became known as Captain Sailor Jack.";
            SelectedCharEnding[1]="Fang Xhe returned to Asia and with his new experiences\nand treasure to buy all the men and weapons he wanted. \nNow Fang Xhe was truly the most feared pirate of all.";
            SelectedCharEnding[2]= "The news of the legendary Black Hearts treasure map lead many\npirates to it like a moth to a flame. If anyone got hold of the treasure, Captain Cannon\nfeared that he would no longer be supreme. \n Alas now with treasure in hand he fears nothing!";
            SelectedCharEnding[3]= "Captain Peg Leg was able to hold on to legendary treasure map. \nHe was able to deal with all challengers and mutinous parts of his crew. \nNow finally with treasure in hand, he is the new King of Pirates";
            SelectedCharEnding[4]= "For now the onslaught had seemed to have ended.\nHis masters legacy had been defended. Bones will now return to the grave.\nOnly to awaken again if his masters treasure was in jeporady.";
            SelectedCharEnding[5]= "Mrz Scarlett, had no idea that she would get hold of the legendary treasure. \nIt was never her intention. Now she has a problem, she has to fight off all the suitors\nwho would try to marry her for a piece of the treasure.";
            SelectedCharEnding[6]= "Inca Inca used his mighty spear to keep the pirates of his island. \nHopefully now his people can live peacefully without fear of looting pirates.";
            SelectedCharEnding[7]= "Mr Boom, discovered that his bombs are very dangerous. \nAfter gaining the treasure he decides to invest in bomb research to make the better.";
            SelectedCharEnding[8]= "Viola, secured the treasure and used the gold to buy many Jewels. \nBut her thirst cannot be quenched and so she searches for more treasure.";
            SelectedCharEnding[9]= "Commander Nashville, finally rid the Carribean of its most\n treacherous pirates. And with the legendary treasure in the Kings hands,\n Comander Nashville received the highest promotion and was also knighted.";

            //Find the width and height edges of the screen
            tHeight = Height;
            // All HUD and gameplay bounds are fractions of these two values, so calling initialise
            // again is what re-lays out the screen for a new size.
            tWidth = Width;

            //Screen positions of the health and score
            HPpos1 = new Vector2(0.16f * tWidth, 0.15f * tHeight);
            // Player two's hit point text sits at 75% of the width while its score position uses
            // 76%.
            HPpos2 = new Vector2(0.75f * tWidth, 0.15f * tHeight);
            // The shadow copies are offset by one thousandth of the screen, so the offset grows
            // with resolution instead of being a fixed pixel count.
            HPpos1a = new Vector2(0.161f * tWidth, 0.151f * tHeight);
            HPpos2a = new Vector2(0.751f * tWidth, 0.151f * tHeight);
            ScorePos1 = new Vector2(0.16f * tWidth, 0.08f * tHeight);
            // Score position for the right side, one percent further right than player two's hit
            // point text.
            ScorePos2 = new Vector2(0.76f * tWidth, 0.08f * tHeight);

            //loads the content
            this.Content = Content;

            //initalise blood partciles
            blobBlood = new particle[maxblobs];
            // Every particle gets the same asset name; ContentManager caches loaded assets by
            // name, so all four share one texture.
            for (int counterA = 0; counterA < maxblobs; counterA++)
            {
                // Each particle object keeps its own alive state and position, which the hit code
                // checks to find a free slot.
                blobBlood[counterA]= new particle(Content.Load<Texture2D>("Menu\\blobY"));
            }

            //initialise explosion particlee
            explosion = new particle[2];
            // Two explosion particles share one texture; UpdateSpecial uses slot 1 only when slot
            // 0 is already alive.
            for (int counterA = 0; counterA < 2; counterA++)
            {
                // Both slots are updated and drawn every frame, and their own alive state decides
                // whether anything shows.
                explosion[counterA] = new particle(Content.Load<Texture2D>("Menu\\explosion"));
            }

            //initialise hit ring
            smash = new particle[1];
            // A clash calls startParticleZ on this one entry, replacing any ring still playing.
            smash[0] = new particle(Content.Load<Texture2D>("Menu\\smash"));

            //initialse pirate skulls for guages
            smallSkullR = new Rectangle[4];
            // Each skull is 64 px square and X is a width fraction minus 68, so at 1280 wide
            // player one's skulls land at 444 and 380 (adjacent, growing leftward) and player
            // two's at 764 and 828 (growing rightward).
            smallSkullR[0] = new Rectangle((int)(0.4f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            // Second win marker for player one, drawn once playerR[0].wonRound exceeds 1.
            smallSkullR[1] = new Rectangle((int)(0.35f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            // First win marker for player two, drawn once playerR[1].wonRound exceeds 0.
            smallSkullR[2] = new Rectangle((int)(0.65f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            // Second win marker for player two.
            smallSkullR[3] = new Rectangle((int)(0.7f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            // One skull texture serves all four markers; drawScreen tints it red.
            smallSkullT = Content.Load<Texture2D>("Menu\\skull");

            //white antialising window
            whiteT = Content.Load<Texture2D>("Menu\\white");

            //pirate wipe texture
            WipeTexture = Content.Load<Texture2D>("Wipe\\StoryWipe");
            // The wipe covers the whole screen whenever its X is between -300 and 0;
            // pirateScreenWipeOn starts it at -(tWidth + 300), entirely off the left edge.
            WipeRect = new Rectangle(0, 0, tWidth + 300, tHeight);

            //Fonts
            font = Content.Load<SpriteFont>("Fonts\\GameFont");
            // Small font stored here for the ending text; the player tags in drawScreen use
            // GV.fontS instead.
            fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");
        }
        #endregion

        #region Update

        //Contains all the functions for updating game
        public void update(gameVariables GV)
        {
            //Update the stage
            GV.stage.update(GV);
            //Stop players from sliding 
            if (GV.playerTwo.currentFrame == 0)
                GV.playerTwo.drawIn = false;
            //MAKE SURE PLAYERS HEALTH NOT NEGATIVE
            if (GV.playerOne.hitpoints < 0)
                GV.playerOne.hitpoints = 0;
            // Clamping here, before anything reads hit points this frame, lets later code test for
            // a knockout with <= 0 and keeps the HUD from showing negative numbers.
            if (GV.playerTwo.hitpoints < 0)
                GV.playerTwo.hitpoints = 0;

            //Update frame timer
            if (GV.playerOne.currentFrame != 0)
                GV.playerOne.frameCounter ++;
            // The counter only advances while a fighter is out of idle frame 0; UpdateFrame ends
            // the current animation once the counter reaches that frame's duration, e.g. the block
            // frame loaded with duration 5 returns to idle once the counter reaches 5.
            if (GV.playerTwo.currentFrame != 0)
                GV.playerTwo.frameCounter ++;

            //Update projetile timer
            if (GV.playerOne.pojectileCounter > 0)
                GV.playerOne.pojectileCounter--;
            // Projectile lifetimes count down once per update; cpuAI sets 250 for shooting
            // characters and 150 for character 4.
            if (GV.playerTwo.pojectileCounter > 0)
                GV.playerTwo.pojectileCounter--;

            //When timer runs out, Destory projectiles
            if(GV.playerOne.pojectileCounter<=0)
            {
                // When the lifetime reaches zero the projectile is removed wherever it is, even if
                // it is still on screen.
                GV.playerOne.projectileAlive=false;
                // Character 4's projectile is also its grab, so the grab flag on the grabbing
                // player is cleared when the projectile expires, releasing the opponent.
                if (GV.playerOne.Character == 4)
                    GV.playerOne.grabbed = false;
            }
            // Player two's projectile follows the same lifetime rule as player one's.
            if (GV.playerTwo.pojectileCounter <= 0)
            {
                GV.playerTwo.projectileAlive = false;
                // Releasing player two's grab here frees player one to jump and walk again in the
                // next update.
                if (GV.playerTwo.Character == 4)
                    GV.playerTwo.grabbed = false;
            }

            //Reduce cooldown Counter for cpu
            if (GV.playerTwo.cooldownCounter > 0)
                GV.playerTwo.cooldownCounter--;

            //Function that updates special attacks paused in Update frame it also checks the collisions for those frames
            UpdateSpecial(GV.playerOne,GV.playerTwo,GV);
            // Each player is handled once as attacker with the other as opponent; player one goes
            // first, so its special movement is applied before player two's.
            UpdateSpecial(GV.playerTwo, GV.playerOne,GV);

            //Update Neutral Bounce
            NeutralBounce(GV.playerOne);
            // Gravity toward the ground line and the idle bob happen before jumping, so a jump's
            // movement is added on top of this frame's settling.
            NeutralBounce(GV.playerTwo);

            //update jump
            if(!GV.playerTwo.grabbed)
                UpdateJump(GV.playerOne);
            // grabbed is stored on the grabbing player, so a fighter may jump only while the
            // opponent's grabbed flag is false.
            if (!GV.playerOne.grabbed )
                UpdateJump(GV.playerTwo);

            //update Left and Right moving
            if (!GV.playerTwo.grabbed)
                UpdateLR(GV.playerOne);

            // The held fighter also cannot walk or dash; UpdateLR is skipped for it, so its
            // movement flags stay set until it is released.
            if (!GV.playerOne.grabbed)
                UpdateLR(GV.playerTwo);

            //On Wall Collision
            CollisionWall(GV.playerOne);
            // Wall clamping runs after all movement for this frame, so the collision tests below
            // see fighters inside the screen, apart from character 5's special exceptions in
            // CollisionWall.
            CollisionWall(GV.playerTwo);

            //Updates frames for characters
            UpdateFrame(GV.playerOne);
            // Animations that have reached their duration go back to idle here, before collisions,
            // so an attack that just ended cannot hit this frame.
            UpdateFrame(GV.playerTwo); 

            //A dishonourable CPU action for block Cancel the hit and now they are blocking
            if (GV.playerTwo.currentFrame == 0 || GV.playerTwo.currentFrame == 1)
            {
                // A CPU block armed by cpuAI (AIblocking with AIcounter still running) forces
                // player two into block frame 1, but only from idle or block and only near the
                // ground: Y at or below tHeight / 2 - 50, which is 310 on a 720 high screen
                // because Y grows downward.
                if (GV.playerTwo.AIblocking && GV.playerTwo.AIcounter > 0 && GV.playerTwo.position.Y >= tHeight / 2 - 50)
                {
                    // Frame 1 is the frame the collision code treats as a shield, so this turns an
                    // idle CPU into a blocking one for this frame.
                    GV.playerTwo.currentFrame = 1;
                }
            }

            //Update Ai projectile Jump
            if (GV.playerTwo.AIjump == true)
                GV.playerTwo.jumping = true;

            //Collision between players that stops players from walking on top of each other
            if(!GV.playerOne.drawIn && !GV.playerTwo.drawIn)
                CollisionPlayers(GV.playerOne,GV.playerTwo);

            //Collisions for Projectiles  PROJECTILE WITH EVERYTHING
            CollisionProjectiles(GV.playerOne, GV.playerTwo,GV);
            // Called in both orders so each player's projectile is tested against the other; after
            // the first call clears non-character-4 projectiles, the projectile-versus-projectile
            // test in the second call no longer matches unless both are character 4.
            CollisionProjectiles(GV.playerTwo, GV.playerOne,GV);

            //Collisions for attacks and specials 
            CollisionAttacks(GV.playerOne, GV.playerTwo,GV);
            // Player one's attacks are resolved first, so if both fighters hit on the same frame,
            // player one's hit lands and may already have changed player two's frame before player
            // two's call.
            CollisionAttacks(GV.playerTwo, GV.playerOne,GV);

            //update frame direction
            UpdateDir(GV.playerOne, GV.playerTwo);

            //Check KO
            CheckKO(GV.playerOne, GV);
            // Both fighters are checked after all damage for this frame has been applied.
            CheckKO(GV.playerTwo, GV);

            //Call wipe transisition
            if (GV.callWipeOn == true && GV.wipping == false)
            {
                // wipping makes this run once per knockout, so the round win is counted only once
                // while the knocked-out fighter sinks and the wipe plays.
                GV.wipping=true;
                // The side with no hit points gives the other side a round win; if both reached 0
                // on the same frame, both sides gain one.
                if (GV.playerOne.hitpoints <= 0)
                    GV.playerR[1].wonRound++;
                if (GV.playerTwo.hitpoints <= 0)
                    GV.playerR[0].wonRound++;
            }

            //KNOCKBACK SYSTEM
            KnockBack(GV.playerOne);
            // Knockback runs after collisions so a hit that set hitBack this frame pushes the
            // fighter at once.
            KnockBack(GV.playerTwo);

            //Update Blood Partciels
            for (int counterA = 0; counterA < maxblobs; counterA++)
            {
                // All pool entries are updated every frame; each particle's own alive state
                // decides whether it changes.
                blobBlood[counterA].updateParticle();
            }

            //Update Explosion Particles
            explosion[0].updateParticleX();
            // Both explosion slots are advanced every frame; the smash ring below and then the CPU
            // decision follow.
            explosion[1].updateParticleX();

            //Update Smash particles
            smash[0].updateParticleZ();

            //Update the CPU AI
            cpuAI(GV);
        }

        #endregion

        #region DrawScreen
        /// <summary>
        /// Besides drawing, this method changes game state: it clamps hit points, awards the
        /// end-of-round bonus, resets fighters between rounds, advances stages, picks opponents and
        /// runs the continue prompt through GV.Continue, where it writes 3 (prompt shown) and 2
        /// (retry started) and reacts to 1 (retry chosen) and 0 (game over).
        /// </summary>
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            //CHECK HEALTH NEVER LESS THEN ZERO
            if (GV.playerOne.hitpoints < 0)
                GV.playerOne.hitpoints = 0;
            // Repeated here so the HUD text and the health tiers in HPbars never see a negative
            // value, whatever order update and drawScreen run in.
            if (GV.playerTwo.hitpoints < 0)
                GV.playerTwo.hitpoints = 0;

            //Draw Stage
            GV.stage.drawScreen(graphics, spriteBatch, GV);

            //Display players tag
            try
            {
                 
                // player1index chooses which signed-in profile's picture and tag are shown; any
                // value other than 1 to 4 shows the guest label, and any exception while reading
                // the profile, such as a null profile, falls through to the sign-in label in the
                // catch.
                if (GV.player1index == 1)
                {
                    // The gamer picture is drawn at its own pixel size with its top-left at 10%
                    // across and about 1.4% down; the tag text sits just to its right at 15%
                    // across.
                    spriteBatch.Draw(GV.playerProfile1.GamerPicture, new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight),GV.playerProfile1.GamerPicture.Width,GV.playerProfile1.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag1, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 2)
                {
                    // Same layout as profile 1, using the second profile's picture and tag.
                    spriteBatch.Draw(GV.playerProfile2.GamerPicture, new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile2.GamerPicture.Width, GV.playerProfile2.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag2, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 3)
                {
                    // Same layout, using the third profile.
                    spriteBatch.Draw(GV.playerProfile3.GamerPicture, new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile3.GamerPicture.Width, GV.playerProfile3.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag3, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 4)
                {
                    // Same layout, using the fourth profile.
                    spriteBatch.Draw(GV.playerProfile4.GamerPicture, new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile4.GamerPicture.Width, GV.playerProfile4.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag4, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else
                {
                    // Without a picture the label starts further left, at about 5.8% of the width.
                    spriteBatch.DrawString(GV.fontS, "Guest Player", new Vector2((int)(0.0578125f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
            }
            catch (Exception)
            {
                // Reached when reading a profile or its picture throws; the label then asks the
                // player to sign in.
                spriteBatch.DrawString(GV.fontS, "Guest Player - Sign In", new Vector2((int)(0.0578125f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
            }
           

            //Draw Health Bars for players
            if (GV.stageNumber != 8)
            {
                // The whole health HUD is hidden on stage 8, where only the ending text is shown;
                // HPbars draws the tinted portraits first and the numbers go on top.
                HPbars(GV.playerOne, GV.playerTwo, spriteBatch);
                // Each number is drawn twice, black at the shadow position and then white just up
                // and left of it; player one's value is written as x100 and player two's as 100x.
                spriteBatch.DrawString(GV.font, "x" + GV.playerOne.hitpoints.ToString(), HPpos1a, Color.Black);
                // Black shadow of player two's value.
                spriteBatch.DrawString(GV.font, GV.playerTwo.hitpoints.ToString() + "x", HPpos2a, Color.Black);
                // White copy of player one's value over its shadow.
                spriteBatch.DrawString(GV.font, "x" + GV.playerOne.hitpoints.ToString(), HPpos1, Color.White);
                // White copy of player two's value over its shadow.
                spriteBatch.DrawString(GV.font, GV.playerTwo.hitpoints.ToString() + "x", HPpos2, Color.White);
            }

            //Draw Score for players
            spriteBatch.DrawString(GV.fontS, "Score:" + GV.playerOne.Score.ToString(), ScorePos1, Color.Goldenrod);

            //Draw Skulls for Wins
            if (GV.playerR[0].wonRound > 0 && GV.stageNumber != 8)
                spriteBatch.Draw(smallSkullT, smallSkullR[0], Color.Red);
            // One win shows one skull and two wins show both, for each side; all skulls are hidden
            // on stage 8.
            if (GV.playerR[0].wonRound > 1 && GV.stageNumber != 8)
                spriteBatch.Draw(smallSkullT, smallSkullR[1], Color.Red);
            // Player two's first win marker.
            if (GV.playerR[1].wonRound > 0 && GV.stageNumber != 8)
                spriteBatch.Draw(smallSkullT, smallSkullR[2], Color.Red);
            // Player two's second win marker.
            if (GV.playerR[1].wonRound > 1 && GV.stageNumber != 8)
                spriteBatch.Draw(smallSkullT, smallSkullR[3], Color.Red);

            //Draw players in two different colours if not the same character
            if (GV.playerOne.Character != GV.playerTwo.Character)
            {
                // Player two is drawn before player one so that player one is drawn over it where
                // they overlap; facingDir false draws the frame unflipped at the position, true
                // draws it mirrored with the same top-left corner.
                if (GV.playerTwo.facingDir == false)
                {
                    //Draw player
                    spriteBatch.Draw(GV.playerTwo.frame[GV.playerTwo.currentFrame], GV.playerTwo.position, Color.White);
                    //Draw projectiles
                    if (GV.playerTwo.projectileAlive)
                    {
                        // The projectile is rotated by ProjAng about the texture's centre, and
                        // with that origin the centre of the sprite is placed at projectilePos, so
                        // projectilePos marks where the projectile's middle is drawn.
                        spriteBatch.Draw(GV.playerTwo.frame[8], new Rectangle((int)GV.playerTwo.projectilePos.X, (int)GV.playerTwo.projectilePos.Y, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height), null, Color.White, GV.playerTwo.ProjAng,
                            new Vector2((float)GV.playerTwo.frame[8].Width / 2, (float)GV.playerTwo.frame[8].Height / 2), SpriteEffects.None, 0);
                    }
                    //My character draw custom projectile for his special
                    if (GV.playerTwo.currentFrame == 3 && GV.playerTwo.Character == 3)
                    {
                        // For character 3 in special frame 3 the idle frame is drawn again at the
                        // same spot, on top of the special frame.
                        spriteBatch.Draw(GV.playerTwo.frame[0], GV.playerTwo.position, Color.White);
                    }
                }
                else
                {
                    //Draw player
                    spriteBatch.Draw(GV.playerTwo.frame[GV.playerTwo.currentFrame], new Rectangle((int)GV.playerTwo.position.X, (int)GV.playerTwo.position.Y, GV.playerTwo.frame[GV.playerTwo.currentFrame].Width, GV.playerTwo.frame[GV.playerTwo.currentFrame].Height), null,
                        Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    //Draw projectiles
                    if (GV.playerTwo.projectileAlive)
                    {
                        // The mirrored projectile uses the same centre origin, so only its image
                        // flips and its position stays at projectilePos.
                        spriteBatch.Draw(GV.playerTwo.frame[8], new Rectangle((int)GV.playerTwo.projectilePos.X, (int)GV.playerTwo.projectilePos.Y, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height), null, Color.White, GV.playerTwo.ProjAng,
                            new Vector2((float)GV.playerTwo.frame[8].Width / 2, (float)GV.playerTwo.frame[8].Height / 2), SpriteEffects.FlipHorizontally, 0);
                    }
                    //My character draw custom projectile for his special
                    if (GV.playerTwo.currentFrame == 3 && GV.playerTwo.Character == 3)
                    {

                        // The extra idle frame is mirrored to match the fighter's facing.
                        spriteBatch.Draw(GV.playerTwo.frame[0], new Rectangle((int)GV.playerTwo.position.X, (int)GV.playerTwo.position.Y, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height), null,
                        Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    }
                }
            }

            //Draw player in purple if the same character
            if (GV.playerOne.Character == GV.playerTwo.Character)
            {
                // When both sides use the same character, player two's frames and projectile are
                // tinted purple so the two fighters can be told apart.
                if (GV.playerTwo.facingDir == false)
                {
                    //Draws player
                    spriteBatch.Draw(GV.playerTwo.frame[GV.playerTwo.currentFrame], GV.playerTwo.position, Color.Purple);
                    //Draw projectiles
                    if (GV.playerTwo.projectileAlive)
                    {
                        // Purple-tinted projectile for the mirror match, rotated about its centre
                        // as in the other branch.
                        spriteBatch.Draw(GV.playerTwo.frame[8], new Rectangle((int)GV.playerTwo.projectilePos.X, (int)GV.playerTwo.projectilePos.Y, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height), null, Color.Purple, GV.playerTwo.ProjAng,
                            new Vector2((float)GV.playerTwo.frame[8].Width / 2, (float)GV.playerTwo.frame[8].Height / 2), SpriteEffects.None, 0);
                    }
                    //My character draw custom projectile for his special
                    if (GV.playerTwo.currentFrame == 3 && GV.playerTwo.Character == 3)
                    {
                        // In this unflipped mirror-match case the extra idle frame for character 3
                        // is drawn in white.
                        spriteBatch.Draw(GV.playerTwo.frame[0], GV.playerTwo.position, Color.White);
                    }
                }
                else
                {
                    //Draw player
                    spriteBatch.Draw(GV.playerTwo.frame[GV.playerTwo.currentFrame], new Rectangle((int)GV.playerTwo.position.X, (int)GV.playerTwo.position.Y, GV.playerTwo.frame[GV.playerTwo.currentFrame].Width, GV.playerTwo.frame[GV.playerTwo.currentFrame].Height), null, Color.Purple,
                        0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    //Draw projectiles
                    if (GV.playerTwo.projectileAlive)
                    {
                        // Mirrored purple projectile.
                        spriteBatch.Draw(GV.playerTwo.frame[8], new Rectangle((int)GV.playerTwo.projectilePos.X, (int)GV.playerTwo.projectilePos.Y, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height), null, Color.Purple, GV.playerTwo.ProjAng,
                            new Vector2((float)GV.playerTwo.frame[8].Width / 2, (float)GV.playerTwo.frame[8].Height / 2), SpriteEffects.FlipHorizontally, 0);
                    }
                    //My character draw custom projectile for his special
                    if (GV.playerTwo.currentFrame == 3 && GV.playerTwo.Character == 3)
                    {

                        // In the mirrored mirror-match case the extra idle frame is drawn purple.
                        spriteBatch.Draw(GV.playerTwo.frame[0], new Rectangle((int)GV.playerTwo.position.X, (int)GV.playerTwo.position.Y, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height), null,
                        Color.Purple, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    }
                }
            }
            
            //Player one is always drawn in full colour
            if (GV.playerOne.facingDir == false)
            {
                //Draw player
                spriteBatch.Draw(GV.playerOne.frame[GV.playerOne.currentFrame], GV.playerOne.position, Color.White);
                //Draw projectiles
                if (GV.playerOne.projectileAlive)
                {
                    // Player one's projectile, rotated about its centre like player two's.
                    spriteBatch.Draw(GV.playerOne.frame[8], new Rectangle((int)GV.playerOne.projectilePos.X, (int)GV.playerOne.projectilePos.Y, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height), null, Color.White, GV.playerOne.ProjAng,
                        new Vector2((float)GV.playerOne.frame[8].Width / 2, (float)GV.playerOne.frame[8].Height / 2), SpriteEffects.None, 0);
                }
                //My character draw custom projectile for his special
                if (GV.playerOne.currentFrame == 3 && GV.playerOne.Character == 3)
                {
                    // Same extra idle frame for character 3 during its special, for player one.
                    spriteBatch.Draw(GV.playerOne.frame[0], GV.playerOne.position, Color.White);
                }
            }
            else
            {
                //Draw player
                spriteBatch.Draw(GV.playerOne.frame[GV.playerOne.currentFrame], new Rectangle((int)GV.playerOne.position.X, (int)GV.playerOne.position.Y, GV.playerOne.frame[GV.playerOne.currentFrame].Width, GV.playerOne.frame[GV.playerOne.currentFrame].Height), null, Color.White,
                    0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                //Draw projectiles
                if (GV.playerOne.projectileAlive)
                {
                    // Mirrored projectile for a left-facing player one.
                    spriteBatch.Draw(GV.playerOne.frame[8], new Rectangle((int)GV.playerOne.projectilePos.X, (int)GV.playerOne.projectilePos.Y, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height), null, Color.White, GV.playerOne.ProjAng,
                        new Vector2((float)GV.playerOne.frame[8].Width / 2, (float)GV.playerOne.frame[8].Height / 2), SpriteEffects.FlipHorizontally, 0);
                }
                //My character draw custom projectile for his special
                if (GV.playerOne.currentFrame == 3 && GV.playerOne.Character == 3)
                {

                    // Mirrored extra idle frame for player one's character 3 special.
                    spriteBatch.Draw(GV.playerOne.frame[0], new Rectangle((int)GV.playerOne.position.X, (int)GV.playerOne.position.Y, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height), null,
                    Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                }
            }

            //Draw blood particles
            for (int counterA = 0; counterA < maxblobs; counterA++)
            {
                // Particles are drawn after both fighters so blood, explosions and the hit ring
                // appear on top of them.
                blobBlood[counterA].drawParticle(spriteBatch);
            }
            //draw explosion partciles
            explosion[0].drawParticleX(spriteBatch);
            // Both explosion slots are drawn every frame; each one decides from its own state
            // whether anything is shown.
            explosion[1].drawParticleX(spriteBatch);

            //draw smash particles
            smash[0].drawParticleZ(spriteBatch);

            //Draw the pirate screen wipe
            if (GV.callWipeOn == true && GV.playerR[1].wonRound !=2)
            {
                // The wipe is only played while player two has fewer than two wins; after player
                // two's second win the continue prompt below is shown instead.
                pirateScreenWipeOn(graphics, spriteBatch,GV);

                //Adds end score bonus for health remainign only for player one
                if (GV.WipeFull && GV.playerOne.hitpoints > 0 && GV.playerR[0].wonRound > 0 && GV.stageNumber<8)
                {
                    // The bonus is added on the draw where WipeFull first becomes true, because
                    // the block below then clears callWipeOn in the same draw; e.g. winning with
                    // 35 hit points adds 3500. It needs player one alive, at least one round won
                    // and a stage below 8.
                    GV.playerOne.Score = GV.playerOne.Score + (GV.playerOne.hitpoints * 100);
                }
            }
                
            //PIRATE WIPE
            if (GV.WipeFull)
            {
                
                // Runs on every draw while WipeFull stays true, holding both fighters at their
                // start positions with full health until pirateScreenWipeOff clears the flag; it
                // is skipped when player one has two wins, on stage 8 or while the continue prompt
                // is up.
                if (GV.playerR[0].wonRound != 2  && GV.stageNumber < 8 && GV.Continue!=3)  //Draw for next level
                {
                    //Player One
                    GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                    // tHeight / 2 is the ground line that jumping, bouncing and knockback measure
                    // against.
                    GV.playerOne.position.Y = tHeight / 2;
                    GV.playerOne.currentFrame = 0;
                    // Velocity is a per-update step, not a speed in seconds: walking moves 2 px
                    // and jumping 4 px per update.
                    GV.playerOne.velocity.X = 2;
                    GV.playerOne.velocity.Y = 4;
                    // Full health is 100, the same starting value every reset in this class uses.
                    GV.playerOne.hitpoints = 100;
                    //Player two
                    GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                    GV.playerTwo.position.Y = tHeight / 2;
                    GV.playerTwo.currentFrame = 0;
                    GV.playerTwo.velocity.X = 2;
                    GV.playerTwo.velocity.Y = 4;
                    // facingDir true is the mirrored drawing and the left-facing direction used by
                    // movement, which is what UpdateDir gives the fighter on the right.
                    GV.playerTwo.facingDir = true;
                    GV.playerTwo.hitpoints = 100;
                }

                // After player one's second win on stage 7 only player two's health is restored
                // here, because the stage 7 branch below chooses the final opponent and reloads
                // the fighters.
                if (GV.playerR[0].wonRound == 2 && GV.stageNumber==7 && GV.Continue != 3)//skips to stage8
                {   //Player 2
                    GV.playerTwo.hitpoints = 100;
                }


                //Turn offf wipe functions after wipping
                GV.wipping = false;
                // With callWipeOn off, the wipe-on branch above stops and the stage-end block
                // below starts running on this same draw.
                GV.callWipeOn = false;
            }

            //Draw if this stage is ended
            if (GV.WipeFull && GV.callWipeOn == false)
            {
                //Player one has lost
                if (GV.playerR[0].wonRound == 2)
                {   //Stop player waking out of knock out
                    // Reached when player one has two round wins; if player one was also at 0 hit
                    // points, setting 1 and idle stops CheckKO from forcing the dead frame and
                    // setting callWipeOn again.
                    if (GV.playerOne.hitpoints <= 0)
                    {
                        // One hit point is enough to keep CheckKO's hit points > 0 branch active
                        // until the full reset below.
                        GV.playerOne.hitpoints = 1;
                        GV.playerOne.currentFrame = 0;
                    }

                    //If its not stge 7 Draw for next level
                    if (GV.stageNumber < 7)
                    {
                        // Twilight is cleared for every regular stage and is only set by the
                        // mirror-match branch at the end.
                        GV.Twilight = false;
                        //Reset wins
                        GV.playerR[0].wonRound = 0;
                        // Round wins are reset here so this stage-change block does not run again
                        // on the next draw, since it only runs while player one's wins equal 2.
                        GV.playerR[1].wonRound = 0;
                        //Player One
                        GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                        GV.playerOne.position.Y = tHeight / 2;
                        GV.playerOne.currentFrame = 0;
                        GV.playerOne.velocity.X = 2;
                        GV.playerOne.velocity.Y = 4;
                        // Player one's reset matches the round reset above, so a new stage starts
                        // with both fighters at full health.
                        GV.playerOne.hitpoints = 100;
                        //Player Two
                        GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                        GV.playerTwo.position.Y = tHeight / 2;
                        GV.playerTwo.currentFrame = 0;
                        GV.playerTwo.velocity.X = 2;
                        GV.playerTwo.velocity.Y = 4;
                        GV.playerTwo.facingDir = true;
                        // Player two's reset matches the round reset above.
                        GV.playerTwo.hitpoints = 100;
                        //Next stage
                        GV.stageNumber++;
                        // The stage is reinitialised after stageNumber has been incremented, so it
                        // is passed the new value in GV.
                        GV.stage.initialise(tWidth, tHeight, spriteBatch, Content, GV);

                        // Stages 1 to 7 each have a fixed opponent, with a fallback when player
                        // one already uses that character; on stage 1 the opponent is character 9,
                        // or 0 if player one is 9.
                        if (GV.stageNumber == 1)
                        {
                            if (GV.CharacterSelectedP1 != 9)
                                GV.CharacterSelectedP2 = 9;
                            else
                                GV.CharacterSelectedP2 = 0;
                        }
                        // Stage 2 opponent is character 8, or 0 if player one is 8.
                        if (GV.stageNumber == 2)
                        {
                            if (GV.CharacterSelectedP1 != 8)
                                GV.CharacterSelectedP2 = 8;
                            else
                                GV.CharacterSelectedP2 = 0;
                        }
                        // Stage 3 opponent is character 5, or 0 if player one is 5.
                        if (GV.stageNumber == 3)
                        {
                            if (GV.CharacterSelectedP1 != 5)
                                GV.CharacterSelectedP2 = 5;
                            else
                                GV.CharacterSelectedP2 = 0;
                        }
                        // Stage 4 opponent is character 3, or 2 if player one is 3.
                        if (GV.stageNumber == 4)
                        {
                            if (GV.CharacterSelectedP1 != 3)
                                GV.CharacterSelectedP2 = 3;
                            else
                                GV.CharacterSelectedP2 = 2;
                        }
                        // Stage 5 opponent is character 1, or 0 if player one is 1.
                        if (GV.stageNumber == 5)
                        {
                            if (GV.CharacterSelectedP1 != 1)
                                GV.CharacterSelectedP2 = 1;
                            else
                                GV.CharacterSelectedP2 = 0;
                        }
                        // Stage 6 opponent is character 6, or 2 if player one is 6.
                        if (GV.stageNumber == 6)
                        {
                            if (GV.CharacterSelectedP1 != 6)
                                GV.CharacterSelectedP2 = 6;
                            else
                                GV.CharacterSelectedP2 = 2;
                        }
                        // Stage 7 opponent is character 4, or 2 if player one is 4.
                        if (GV.stageNumber == 7)
                        {
                            if (GV.CharacterSelectedP1 != 4)
                                GV.CharacterSelectedP2 = 4;
                            else
                                GV.CharacterSelectedP2 = 2;
                        }

                        // Reloads both fighters' frames, resets wins again and sets WipeFull true
                        // with callWipeOn false, so the wipe keeps sliding off over the new fight.
                        LoadCharacterSelected(GV, Content);
                    }

                    //End--Will open up last level
                    else if (GV.stageNumber != 8)
                    {
                        // stageNumber stays 7 through the extra fights below. Trace for player one
                        // not 4: opponent 4 leads to opponent 2 (or 0), then a mirror match, then
                        // stage 8. For player one 4: opponent 2 leads to opponent 0, then a mirror
                        // match, then stage 8.
                        if (GV.playerTwo.Character == GV.playerOne.Character)
                        {
                            // A won mirror match ends the sequence; stage 8 hides the HUD and
                            // shows the ending text at the bottom of this method.
                            GV.stageNumber = 8;
                            // Only the stage is reinitialised; the fighters are not reloaded for
                            // the ending.
                            GV.stage.initialise(tWidth, tHeight, spriteBatch, Content, GV);
                        }
                        else if (GV.playerTwo.Character != 2 && GV.playerTwo.Character != 0) //My play third special doesn't get viola second special
                        {
                            //Reset wins
                            GV.playerR[0].wonRound = 0;
                            // Wins reset so this block does not run again on the next draw.
                            GV.playerR[1].wonRound = 0;
                            //Player one
                            GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                            GV.playerOne.position.Y = tHeight / 2;
                            GV.playerOne.currentFrame = 0;
                            GV.playerOne.velocity.X = 2;
                            GV.playerOne.velocity.Y = 4;
                            // Player one restored before the extra opponent is loaded.
                            GV.playerOne.hitpoints = 100;
                            //Player two
                            GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                            GV.playerTwo.position.Y = tHeight / 2;
                            GV.playerTwo.currentFrame = 0;
                            GV.playerTwo.velocity.X = 2;
                            GV.playerTwo.velocity.Y = 4;
                            GV.playerTwo.facingDir = true;
                            // Player two restored before its character is replaced below.
                            GV.playerTwo.hitpoints = 100;

                            // The extra opponent is character 2 unless player one is 2, 3 or 6, in
                            // which case it is 0; the third test runs after the first, so for
                            // player one 3 it overwrites the 2 with 0.
                            if (GV.CharacterSelectedP1 != 2) //If player one is not character 2 choose character 2 as player two
                            {
                                // Character 2 is the default extra opponent.
                                GV.CharacterSelectedP2 = 2;
                            }if (GV.CharacterSelectedP1 == 2) //If player one is character 2 choose character 0 as player two
                            {
                                // Avoids a mirror of character 2 here.
                                GV.CharacterSelectedP2 = 0;
                            }
                            if (GV.CharacterSelectedP1 == 3 ||GV.CharacterSelectedP1 == 6) //If player one is character 3 or 6, choose character 0 as player two
                            {
                                // Player one 3 or 6 also gets character 0.
                                GV.CharacterSelectedP2 = 0;
                            }

                            // Loading the new opponent also sets WipeFull, so the wipe slides off
                            // over this fight.
                            LoadCharacterSelected(GV, Content);
                        }
                        else if (GV.CharacterSelectedP1 == 4 && GV.CharacterSelectedP2 != 0) //If Player one is need to deal with my play as player two
                        {
                            //Reset wins
                            GV.playerR[0].wonRound = 0;
                            // Wins reset before the next extra fight, as above.
                            GV.playerR[1].wonRound = 0;
                            //Player one
                            GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                            GV.playerOne.position.Y = tHeight / 2;
                            GV.playerOne.currentFrame = 0;
                            GV.playerOne.velocity.X = 2;
                            GV.playerOne.velocity.Y = 4;
                            // Player one restored before the next opponent is loaded.
                            GV.playerOne.hitpoints = 100;
                            //Player two
                            GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                            GV.playerTwo.position.Y = tHeight / 2;
                            GV.playerTwo.currentFrame = 0;
                            GV.playerTwo.velocity.X = 2;
                            GV.playerTwo.velocity.Y = 4;
                            GV.playerTwo.facingDir = true;
                            // Player two restored before its character is replaced.
                            GV.playerTwo.hitpoints = 100;

                            // Player one 4 meets character 0 after beating character 2; the next
                            // win then falls through to the mirror match because player two's
                            // selection is 0.
                            GV.CharacterSelectedP2 = 0;//Choose character 0 as player two
                            // Reloads both fighters with the new opponent.
                            LoadCharacterSelected(GV, Content);
                        }
                        else //Draw in mirror match
                        {
                            //Reset wins
                            GV.playerR[0].wonRound = 0;
                            // Wins reset before the mirror match.
                            GV.playerR[1].wonRound = 0;
                            //Player one
                            GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                            GV.playerOne.position.Y = tHeight / 2;
                            GV.playerOne.currentFrame = 0;
                            GV.playerOne.velocity.X = 2;
                            GV.playerOne.velocity.Y = 4;
                            // Player one restored for the last fight.
                            GV.playerOne.hitpoints = 100;
                            //Player two
                            GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                            GV.playerTwo.position.Y = tHeight / 2;
                            GV.playerTwo.currentFrame = 0;
                            GV.playerTwo.velocity.X = 2;
                            GV.playerTwo.velocity.Y = 4;
                            GV.playerTwo.facingDir = true;
                            // Player two restored before it becomes a copy of player one.
                            GV.playerTwo.hitpoints = 100;
                            // Player two takes player one's own character, so the next win finds
                            // equal characters and moves to stage 8.
                            GV.CharacterSelectedP2 = GV.CharacterSelectedP1;//Mirror Match
                            // Twilight stays set until the next regular stage change clears it.
                            GV.Twilight = true;
                            // Loading equal characters also makes the draw code above tint player
                            // two purple.
                            LoadCharacterSelected(GV, Content);
                        }
                    }


                }

                //Player 2 has lost on last level
                if (GV.playerR[1].wonRound == 2 && GV.Continue!=1 && GV.Continue!=0)
                {
                    // Player two's second round win raises the prompt unless a choice is already 1
                    // or 0; after a retry (2) a later loss raises it again.
                    GV.Continue = 3;
                }

                // Prompt drawn over the frozen match on a translucent black layer.
                if (GV.Continue == 3)
                {
                    //Draw behind continue
                    spriteBatch.Draw(whiteT, new Rectangle(0, 0, tWidth, tHeight), new Color(0, 0, 0, 100));
                    //Draw text
                    spriteBatch.DrawString(font, "Continue?", new Vector2((int)(0.2 * tWidth), (int)(0.4f * tHeight)), Color.White);
                    // The prompt only shows the keys; this method reads the answer from
                    // GV.Continue as 1 for yes and 0 for no.
                    spriteBatch.DrawString(font, "Yes: Press A", new Vector2((int)(0.5 * tWidth), (int)(0.5f * tHeight)), Color.Green);
                    // Drawn in red under the yes option.
                    spriteBatch.DrawString(font, "No: Press B", new Vector2((int)(0.5 * tWidth), (int)(0.6f * tHeight)), Color.Red);
                }

                // A yes resets both fighters and the wins on the same stage and opponent, then
                // sets 2 so the reset happens once.
                if (GV.Continue==1)//Continue selected
                {
                    //Reset wins
                    GV.playerR[0].wonRound = 0;
                    // Clearing player two's wins stops the prompt from being raised again on the
                    // next draw.
                    GV.playerR[1].wonRound = 0;
                    //Player one
                    GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                    GV.playerOne.position.Y = tHeight / 2;
                    GV.playerOne.currentFrame = 0;
                    GV.playerOne.velocity.X = 2;
                    GV.playerOne.velocity.Y = 4;
                    // Player one comes back from the knockout with full health.
                    GV.playerOne.hitpoints = 100;
                    //Player two
                    GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                    GV.playerTwo.position.Y = tHeight / 2;
                    GV.playerTwo.currentFrame = 0;
                    GV.playerTwo.velocity.X = 2;
                    GV.playerTwo.velocity.Y = 4;
                    GV.playerTwo.facingDir = true;
                    // Player two is also restored for the retry.
                    GV.playerTwo.hitpoints = 100;
                    // Any value other than 0, 1 and 3 leaves the prompt and game over screens off.
                    GV.Continue = 2;

                }

                // A no leaves the game over layer on every draw while Continue stays 0.
                if (GV.Continue == 0)
                {   //No selected so draw game over screen
                    // The same translucent layer as the prompt sits behind the game over text.
                    spriteBatch.Draw(whiteT, new Rectangle(0, 0, tWidth, tHeight), new Color(0, 0, 0, 100));
                    // White game over text at 20% across, drawn only while the wipe is full.
                    spriteBatch.DrawString(font, "GAME OVER", new Vector2((int)(0.2 * tWidth), (int)(0.4f * tHeight)), Color.White);
                }
                //Draw pirate flag to start the wipe
                pirateScreenWipeOff(graphics, spriteBatch, GV);
            }

            //Player 2 has lost on last level
            if (GV.playerR[1].wonRound == 2 && GV.Continue != 1 && GV.Continue != 0)
            {
                // Since the wipe is not played after player two's second win, WipeFull is usually
                // false at that point, so these checks outside the wipe block are the ones that
                // raise and draw the prompt.
                GV.Continue = 3;
            }

            // Prompt layer and text, same as inside the wipe block.
            if (GV.Continue == 3)
            {
                //Draw behind continue
                spriteBatch.Draw(whiteT, new Rectangle(0, 0, tWidth, tHeight), new Color(0, 0, 0, 100));
                //Draw text
                spriteBatch.DrawString(font, "Continue?", new Vector2((int)(0.2 * tWidth), (int)(0.4f * tHeight)), Color.White);
                // Yes option, drawn in green.
                spriteBatch.DrawString(font, "Yes: Press A", new Vector2((int)(0.5 * tWidth), (int)(0.5f * tHeight)), Color.Green);
                // No option, drawn in red.
                spriteBatch.DrawString(font, "No: Press B", new Vector2((int)(0.5 * tWidth), (int)(0.6f * tHeight)), Color.Red);
            }

            // callWipeOn was left set by the knockout, so once this zeroes the wins the wipe-on
            // branch above runs on the next draw and carries the retry through a normal wipe;
            // wipping is still true, so no extra round win is counted.
            if (GV.Continue == 1)//Continue selected
            {
                //Reset wins
                GV.playerR[0].wonRound = 0;
                // Zeroing player two's wins ends the prompt condition.
                GV.playerR[1].wonRound = 0;
                //Player one
                GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                GV.playerOne.position.Y = tHeight / 2;
                GV.playerOne.currentFrame = 0;
                GV.playerOne.velocity.X = 2;
                GV.playerOne.velocity.Y = 4;
                // Player one restored for the retry.
                GV.playerOne.hitpoints = 100;
                //Player two
                GV.playerTwo.position.X = tWidth - 2 * GV.playerTwo.frame[0].Width;
                GV.playerTwo.position.Y = tHeight / 2;
                GV.playerTwo.currentFrame = 0;
                GV.playerTwo.velocity.X = 2;
                GV.playerTwo.velocity.Y = 4;
                GV.playerTwo.facingDir = true;
                // Player two restored for the retry.
                GV.playerTwo.hitpoints = 100;
                // Setting 2 makes this reset run once.
                GV.Continue = 2;

            }

            // Game over text outside the wipe, drawn in red at 40% across.
            if (GV.Continue == 0)
            {   //No selected so draw game over screen
                // Translucent layer behind the game over text.
                spriteBatch.Draw(whiteT, new Rectangle(0, 0, tWidth, tHeight), new Color(0, 0, 0, 100));
                spriteBatch.DrawString(font, "GAME OVER", new Vector2((int)(0.4 * tWidth), (int)(0.4f * tHeight)), Color.Red);
            }


            //Pirate showforth
            if (GV.stageNumber == 8 && GV.wipping == false)
            {
                // The ending text is picked by player one's Character and shown once no wipe is in
                // progress; it starts at 10% across and 40% down.
                spriteBatch.DrawString(fontS, SelectedCharEnding[GV.playerOne.Character], new Vector2((int)(0.1 * tWidth), (int)(0.4f * tHeight)), Color.White);
            }
        }

        #endregion

        #region Update Special Attacks
        /// <summary>
        /// P is the acting fighter and P2 its opponent; update calls this once for each order. It
        /// moves every kind of projectile, applies the per-character position changes of the
        /// special frame 3, and removes projectiles that leave the screen.
        /// </summary>
        public void UpdateSpecial(Player P, Player P2,gameVariables GV)
        {
            //Player 1 Pirate Special
            //Move projectile
            if (P.Character == 4 && P.projectileAlive)
            {
                // Character 4's projectile rises 4 px per update from where cpuAI places it, Y
                // 1000 under the opponent's centre; once grabbed it stops and the opponent is held
                // in hit frame 6. ProjAng stays 0 so it is drawn upright.
                if (P.grabbed == false)
                    P.projectilePos.Y = P.projectilePos.Y - 4f;
                else
                    P2.currentFrame = 6;
                P.ProjAng = 0;
            }
            //Player 2 - Viola Special
            if (P.Character == 5)
            {   //Draw stop
                // Facing left, character 5's special frame is moved left by 80% of its width once,
                // guarded by donePSA; UpdateFrame moves it back by the same amount when the
                // special ends, e.g. 160 px each way for a 200 px wide frame.
                if (P.facingDir == true && P.currentFrame == 3 && P.donePSA == false)
                {
                    P.position.X = P.position.X - (int)(0.8f*P.frame[P.currentFrame].Width);
                    // donePSA stops the shift from repeating on every update of the special.
                    P.donePSA = true;
                }

                //Opponent drawn in and moved towards the viola
                if (P.drawIn == true)
                {
                    // While drawing in, the opponent is held in hit frame 6 and pulled 3 px per
                    // update toward character 5, its Y snapped to character 5's Y.
                    P2.currentFrame = 6;
                    //if facing right move left opponent is standing on the right
                    if (P2.position.X > P.position.X && P.facingDir == false)
                    {
                        // Facing right, the pull stops once the opponent's X is no longer greater
                        // than character 5's X.
                        P2.position.X = P2.position.X - 3;
                        P2.position.Y = P.position.Y;
                    }
                    //if facing left move right opponent is standing on the left
                    if (P2.position.X < (P.position.X + P.frame[3].Width) && P.facingDir == true)
                    {
                        // Facing left, the pull stops once the opponent reaches character 5's X
                        // plus its special frame width.
                        P2.position.X = P2.position.X + 3;
                        P2.position.Y = P.position.Y;
                    }
                }
               
            }

            //Player 3 - Fang Xhe Special
            //Move projectile
            if (P.Character == 7 && P.projectileAlive)
            {
                // Character 7's projectile drifts 1 px per update in its firing direction while
                // spinning 0.01 rad per update the same way.
                if (P.projectileDir == false)
                {
                    P.ProjAng = P.ProjAng + 0.01f;
                    P.projectilePos.X = P.projectilePos.X + 1;
                }
                else
                {
                    P.ProjAng = P.ProjAng - 0.01f;
                    P.projectilePos.X = P.projectilePos.X - 1;
                }

                // It also sinks 1 px per update until its bottom meets the screen bottom (Y =
                // tHeight - projectile height).
                if (P.projectilePos.Y < tHeight - P.frame[8].Height)
                {
                    P.projectilePos.Y = P.projectilePos.Y + 1;
                }

                // Snaps it back onto that line, so after landing it only moves horizontally.
                if (P.projectilePos.Y > tHeight - P.frame[8].Height)
                {
                    P.projectilePos.Y = tHeight - P.frame[8].Height;
                }

                //Draw explosion
                if (P.pojectileCounter == 1)
                {
                    // A lifetime of 1 here means the next update counts it to 0 and removes it,
                    // because the countdown and removal run before UpdateSpecial; the explosion
                    // uses slot 0 if idle, otherwise restarts slot 1.
                    if (explosion[0].alive == false)
                    {
                        explosion[0].startParticleX((int)P.projectilePos.X, (int)P.projectilePos.Y);
                        // Only raises GV's explosion sound flag; nothing in this class plays the
                        // sound.
                        GV.soundExplo = true;
                    }
                    else
                    {
                        explosion[1].startParticleX((int)P.projectilePos.X, (int)P.projectilePos.Y);
                        GV.soundExplo = true;
                    }
                 }
            }

            //update special attack moves
            if(P.currentFrame ==3)//Jump Attack
            {
                //player 4
                if(P.Character ==6)
                {
                    //Left or right inual velcoity movemevts
                    if (P.facingDir == true)
                        P.position.X = P.position.X - (3*P.velocity.X);
                    // Character 6's jump special moves 3 * velocity.X (6 px at the reset velocity
                    // of 2) per update in the facing direction.
                    if (P.facingDir == false)
                        P.position.X = P.position.X + (3*P.velocity.X);

                    //first half of jump move up and across
                    if(P.frameCounter<(int)(0.6*P.frameDuration[3]))
                        P.position.Y = P.position.Y - (3*P.velocity.Y);
                    //down the other half
                    else
                        P.position.Y = P.position.Y + (2*P.velocity.Y);

                    //Can't jump off screen
                    if(P.position.X+P.frame[P.currentFrame].Width >= tWidth)
                        P.position.X =tWidth-P.frame[P.currentFrame].Width;
                    // The left clamp keeps X at 0 or more and the one above keeps the frame inside
                    // the right edge.
                    if(P.position.X <=0)
                        P.position.X =0;
                }

                //player 6
                if (P.Character == 9 && P.frameCounter >= (int)(0.5 * P.frameDuration[3]) && P.teleportComplete == false)
                {
                    //Telport across and keep original height
                    if (P.facingDir == true)
                        P.position.X = tWidth - P.position.X;
                    // Character 9's special, from half its duration onward, mirrors X across the
                    // screen once in either facing, keeping the height; at 1280 wide, X 300
                    // becomes 980.
                    if (P.facingDir == false)
                        P.position.X = tWidth - P.position.X;
                    // teleportComplete blocks a second mirror in the same special; UpdateFrame
                    // clears it when the special ends.
                    P.teleportComplete = true;
                }

                //player 1
                if (P.Character == 0)
                {
                    // Character 0's special lunges 5 * velocity.X (10 px at velocity 2) per update
                    // while attackFrame is set, i.e. until CollisionAttacks clears it on contact.
                    if (P.facingDir == false && P.attackFrame==true)
                    {
                        // Facing right moves toward larger X.
                        P.position.X = P.position.X + 5 * P.velocity.X;
                    }
                    else if (P.facingDir == true && P.attackFrame == true)
                    {
                        // Facing left moves toward smaller X.
                        P.position.X = P.position.X - 5 * P.velocity.X;
                    }

                    // Once attackFrame is clear, the special is cut to its last 30 updates; with
                    // the 100-update special loaded for character 0, the counter jumps to 70.
                    if (P.attackFrame == false && P.frameCounter < P.frameDuration[3] - 30)
                    {
                        // Only raises the counter, so a special already past that point keeps its
                        // own timing.
                        P.frameCounter = P.frameDuration[3] - 30;
                    }
                }

                //player 2
                if (P.Character == 1 && P.position.Y > tHeight - (int)(1.2f * P.frame[3].Height))
                {
                    // Character 1's special frame is kept with its top no lower than tHeight - 1.2
                    // * its height, e.g. 720 - 1.2 * 200 = 480.
                    P.position.Y = tHeight - (int)(1.2f * P.frame[3].Height);
                }

                // Character 1's one-time shift at the start of its special moves it left by 20% of
                // the special frame width; UpdateFrame moves it down 20% of the height and right
                // 20% of the width when the special ends.
                if (P.Character == 1 && P.donePSA == false)
                {
                    if (P.facingDir == false)
                        P.position.X = P.position.X - (int)(0.2f*P.frame[3].Width);
                    else
                        P.position.X = P.position.X - (int)(0.2f * P.frame[3].Width);

                    if (P.position.Y > tHeight - (int)(1.2f * P.frame[3].Height))
                    {
                        P.position.Y = tHeight - (int)(1.2f * P.frame[3].Height);
                    }
                    // donePSA keeps this shift to once per special; cpuAI clears it when starting
                    // a special.
                    P.donePSA = true;
                }
            }
            //player 3
            if(P.Character ==2 && P.projectileAlive) //projectile update
            {
                // Character 2's projectile flies 5 * velocity.X (10 px at velocity 2) per update
                // in the direction it was fired.
                if (P.projectileDir == false)
                {
                    // projectileDir is copied from facingDir when firing, so false means it
                    // travels toward larger X.
                    P.projectilePos.X = P.projectilePos.X + 5 * P.velocity.X;
                }
                else
                {
                    // projectileDir true travels toward smaller X.
                    P.projectilePos.X = P.projectilePos.X - 5 * P.velocity.X;
                }

                //Rotate his projectile to make him look better
                P.ProjAng = P.ProjAng + 0.1f;
            }
            //player 9
            if (P.Character == 8 && P.projectileAlive) //projectile update
            {
                // Character 8's projectile moves 2 * velocity.X (4 px) per update horizontally.
                if (P.projectileDir == false)
                {
                    // Rightward flight.
                    P.projectilePos.X = P.projectilePos.X + 2 * P.velocity.X;
                }
                else
                {
                    // Leftward flight.
                    P.projectilePos.X = P.projectilePos.X - 2 * P.velocity.X;
                }
                //If he has jumped. Caclulate Vertical Velocity
                if (P.ProjDiag)
                { P.projectilePos.Y = P.projectilePos.Y + P.velocity.Y; }
                //Rotate his projectile to make him look alive
                P.ProjAng = P.ProjAng + 0.1f;
            }

            //Nashville
            if (P.Character == 3 && P.projectileAlive) //projectile update
            {
                // Character 3's projectile moves 4 px per update sideways and rises 8 px per
                // update until its Y reaches 0, then falls 8 px per update; reachedPCB latches the
                // fall and is cleared when a new projectile is fired.
                if (P.projectileDir == false)
                {
                    // Rightward flight with the same rise-then-fall path.
                    P.projectilePos.X = P.projectilePos.X + 2 * P.velocity.X;
                    // e.g. fired at Y 400, it climbs for 50 updates to Y 0 and then turns
                    // downward.
                    if (P.projectilePos.Y > 0 && P.reachedPCB==false)
                    {
                        // Rising at twice velocity.Y.
                        P.projectilePos.Y = P.projectilePos.Y - 2*P.velocity.Y;
                    }
                    else
                    {
                        // Once the top has been reached it keeps falling even after Y is above 0
                        // again, because reachedPCB stays true.
                        P.projectilePos.Y = P.projectilePos.Y + 2 * P.velocity.Y;
                        // Latches the fall for the rest of this projectile's flight.
                        P.reachedPCB = true;
                    }
                }
                else
                {
                    // Leftward flight with the same vertical path.
                    P.projectilePos.X = P.projectilePos.X - 2 * P.velocity.X;
                    // Same upward phase as the rightward branch.
                    if (P.projectilePos.Y > 0 && P.reachedPCB == false)
                    {
                        // Rising at twice velocity.Y.
                        P.projectilePos.Y = P.projectilePos.Y - 2 * P.velocity.Y;
                    }
                    else
                    {
                        // Falling phase.
                        P.projectilePos.Y = P.projectilePos.Y + 2 * P.velocity.Y;
                        // Latches the fall.
                        P.reachedPCB = true;
                    }

                }

            }

            //Destory projectiles that are off the screen
            if (P.projectileAlive)
            {
                // A projectile is removed once its X passes the right edge.
                if (P.projectilePos.X > tWidth)
                {
                    // Only the flag changes; the position is left where it was.
                    P.projectileAlive = false;
                }
                // On the left it must be a full projectile width past the edge before removal.
                if (P.projectilePos.X <= -P.frame[8].Width)
                {
                    // Only the flag changes.
                    P.projectileAlive = false;
                }
                // Character 4 is exempt because its projectile starts at Y 1000, below the screen;
                // at 720 high and 4 px per update it needs 70 updates to come back up to the
                // bottom edge.
                if (P.projectilePos.Y >= tHeight && P.Character !=4)
                {
                    // Any other projectile reaching the bottom edge is removed.
                    P.projectileAlive = false;
                }
            }

            
        }
        #endregion

        #region Update Movement
        /// <summary>
        /// Movement flags are one-shot: each is applied once and cleared, so input or cpuAI must
        /// set them again every update to keep a fighter moving. Walking left wins if both walk
        /// flags are set, while both dash flags would cancel out.
        /// </summary>
        public void UpdateLR(Player P)
        {
            //update left and right movvement if player is not viola and drawn in
            if ((P.Character == 5 && P.currentFrame !=3) || P.Character != 5)
            {
                //Normal Movement movement
                if (P.movingL == true)
                    P.position.X = P.position.X - P.velocity.X;
                else if (P.movingR == true)
                    P.position.X = P.position.X + P.velocity.X;
                // Clearing happens inside the condition, so during character 5's special any flags
                // set stay pending and apply when the special ends.
                P.movingL = false;
                // The right walk flag is cleared together with the left one.
                P.movingR = false;
                //Dash Movement
                if (P.dashingL == true)
                    P.position.X = P.position.X - P.dashUnit;
                // Each dash flag moves by dashUnit in its direction.
                if (P.dashingR == true)
                    P.position.X = P.position.X + P.dashUnit;
                P.dashingL = false;
                // Dash flags are cleared like the walk flags.
                P.dashingR = false;
            }
        }

        /// <summary>
        /// A jump has two phases: rising by velocity.Y per update until Y reaches tHeight / 2 -
        /// maxJump, then falling until Y reaches tHeight / 2 + maxBounce. JumpDirRight 1 drifts
        /// right, 2 drifts left, any other value jumps straight up.
        /// </summary>
        public void UpdateJump(Player P)
        {
            // Only a fighter with jumping set moves here; knockback and cpuAI also set it.
            if (P.jumping == true)
            {
                // A jump started with jumpInputFinished already true skips the rise and only
                // falls.
                if (P.jumpInputFinished == false)
                {
                    // e.g. from the 720 ground line of 360 with velocity 4, a peak at 160 (maxJump
                    // 200) takes 50 updates.
                    P.position.Y = P.position.Y - P.velocity.Y;
                }

                // Sideways drift during the rise.
                if (P.JumpDirRight == 1)
                {
                    // JumpDirRight 1 drifts right.
                    P.position.X = P.position.X + P.velocity.X;
                }
                else if (P.JumpDirRight == 2)
                {
                    // JumpDirRight 2 drifts left.
                    P.position.X = P.position.X - P.velocity.X;
                }

                // On the update that reaches the peak, the fall block below also runs, so that
                // update has no net vertical change and twice the sideways drift.
                if (P.position.Y <= (tHeight / 2) - P.maxJump)
                {
                    // Switches to the falling phase.
                    P.jumpInputFinished = true;
                }
            }

            // Falling phase, entered once the peak is reached.
            if (P.jumpInputFinished == true && P.jumping == true)
            {
                // Falls by the same per-update step it rose by.
                P.position.Y = P.position.Y + P.velocity.Y;

                // Sideways drift continues while falling.
                if (P.JumpDirRight == 1)
                {
                    // Right drift while falling.
                    P.position.X = P.position.X + P.velocity.X;
                }
                else if (P.JumpDirRight == 2)
                {
                    // Left drift while falling.
                    P.position.X = P.position.X - P.velocity.X;
                }

                // Landing is tested against the bottom of the idle bob range, below the ground
                // line, after which NeutralBounce takes over.
                if (P.position.Y >= ((tHeight / 2) + P.maxBounce))
                {
                    // Ends the jump.
                    P.jumping = false;
                    // Resets the phase flag so the next jump starts by rising.
                    P.jumpInputFinished = false;
                }
            }
        }

        /// <summary>
        /// Turns each fighter to face the other, but only while in idle frame 0, so attacks,
        /// specials and hits keep their direction; equal X changes nothing. The fighter with the
        /// larger X gets facingDir true (left-facing).
        /// </summary>
        public void UpdateDir(Player P1, Player P2)
        {
            if (P1.position.X > P2.position.X)
            {
                //Make sure frame is in neutral before turning the frame
                if (P1.currentFrame != 7 && P1.currentFrame == 0)
                {
                    // Player one is on the right, so it faces left.
                    P1.facingDir = true;
                }
                if (P2.currentFrame != 7 && P2.currentFrame == 0)
                {
                    // Player two is on the left, so it faces right.
                    P2.facingDir = false;
                }
            }
            else if (P1.position.X < P2.position.X)
            {
                //Make sure frame is in neutral before turning the frame
                if (P1.currentFrame != 7 && P1.currentFrame == 0)
                {
                    // Player one is on the left, so it faces right.
                    P1.facingDir = false;
                }
                if (P2.currentFrame != 7 && P2.currentFrame == 0)
                {
                    // Player two is on the right, so it faces left.
                    P2.facingDir = true;
                }

            }
        }

        /// <summary>
        /// Returns finished animations to idle by comparing frameCounter with the duration loaded
        /// for the current frame, and undoes the one-time position shifts that some frames apply;
        /// only one frame is ended per call. Frames 0 and 7 are never ended here.
        /// </summary>
        public void UpdateFrame(Player P)
        {
            //Make sure frame doesn't slide
            if (P.facingDir == true && P.currentFrame == 2 && P.NCY2==true)
            {
                // A left-facing melee attack is shifted left by a third of the attack frame's
                // width once (NCY2 set by starting the attack); the end of the attack shifts it
                // back, e.g. 50 px each way for a 150 px wide frame.
                P.position.X = (int)(P.position.X - (P.frame[2].Width / 3f));
                // Clearing NCY2 keeps the shift to one per attack.
                P.NCY2 = false;
            }

            //If Player attacks return player to idle state (frame)
            if (P.currentFrame == 1 && P.frameDuration[1] <= P.frameCounter)
            {
                // The block ends after its duration of 5 updates.
                P.currentFrame = 0;
                // The counter is zeroed so the next animation is timed from the start.
                P.frameCounter = 0;
            }
            //If Player dashes return player to idle state (frame)
            else if (((P.currentFrame == 5 && P.frameDuration[5] <= P.frameCounter)
                || (P.currentFrame == 4 && P.frameDuration[4] <= P.frameCounter)))
            {
                // Both dashes last 12 updates as loaded.
                P.currentFrame = 0;
                P.frameCounter = 0;
            }
            //Collision after hitting fro C
            else if (P.currentFrame == 2 && P.frameDuration[2] <= P.frameCounter)
            {
                // The melee attack ends after 16 updates and its hit latch is cleared, so an
                // attack that never connected cannot hit later.
                P.currentFrame = 0;
                P.frameCounter = 0;
                P.attackFrame = false;
                // Restores the left shift applied at the start of a left-facing attack.
                if (P.facingDir == true)
                    P.position.X = (int)(P.position.X + (P.frame[2].Width / 3f));
            }
            else if (P.currentFrame == 3 && P.frameDuration[3] <= P.frameCounter)
            {
                // The special ends after its loaded duration (30, or 100 for characters 0 and 5,
                // 90 for 6) and its per-special flags are cleared.
                P.currentFrame = 0;
                P.frameCounter = 0;
                P.attackFrame = false;
                // Allows character 9's teleport to happen again in its next special.
                P.teleportComplete = false;
                //stop drawing in viola
                P.drawIn = false;
                //Don't forget to move viola back after using her special
                if (P.Character ==5 && P.facingDir == true && P.donePSA==true)
                {
                    // Moves character 5 back by the same 80% of its special frame width it was
                    // moved left at the start.
                    P.position.X = P.position.X + (int)(0.8f * P.frame[3].Width);
                    // Clearing donePSA pairs this move with the start shift so each runs once per
                    // special.
                    P.donePSA = false;
                }

                        //move player who has pressed special down
                if (P.Character == 1)
                {
                    // Character 1 moves down by 20% of its special frame's height and right by 20%
                    // of its width when the special ends.
                    P.position.Y = P.position.Y + (int)(0.2f * P.frame[3].Height);
                    if (P.facingDir == false)
                        P.position.X = P.position.X + (int)(0.2f * P.frame[3].Width);
                    else
                        P.position.X = P.position.X + (int)(0.2f * P.frame[3].Width);
                }
            }
                //If Player Block
            else if (P.currentFrame == 6 && P.frameDuration[6] <= P.frameCounter)
            {
                // The hit frame ends after 25 updates, or 30 for character 1.
                P.currentFrame = 0;
                P.frameCounter = 0;
            }
        }
        
        #endregion

        #region Check Collisions
        /// <summary>
        /// Pushes the fighters apart when P1's top edge lies within P2's height and their frames
        /// overlap by more than half of P1's width; update skips it while either is drawing in. A
        /// fighter higher than the other's top edge is not pushed.
        /// </summary>
        public void CollisionPlayers(Player P1, Player P2)
        {
            //Collision between players player one is on the right
            if (P1.facingDir == false && P1.position.Y >= P2.position.Y 
                && P1.position.Y <= (P2.position.Y + P2.frame[P2.currentFrame].Height) 
                && P1.position.X + (P1.frame[P1.currentFrame].Width)/2 > P2.position.X)
            {//P1 moves right and P2 moves left till not touching each other
                // P1 on the left moves left and P2 moves right by their own velocity.X; e.g. P1 at
                // 500 with a 100 px frame overlaps P2 at 540, so P1 goes to 498 and P2 to 542.
                P1.position.X = P1.position.X - (P1.velocity.X*1);
                // The push repeats every update until the overlap test fails.
                P2.position.X = P2.position.X + (P2.velocity.X*1);
            }
            //Collision between players player two is on the right
            if (P1.facingDir == true && P1.position.Y >= P2.position.Y 
                && P1.position.Y <= (P2.position.Y + P2.frame[P2.currentFrame].Height) 
                && P1.position.X < P2.position.X + ((P2.frame[P2.currentFrame].Width)/2))
            {//P1 moves right and P2 moves left till not touching each other
                // With P1 facing left, P2 moves left and P1 moves right.
                P2.position.X = P2.position.X - (P2.velocity.X*1);
                // P1's push, by its own velocity.X.
                P1.position.X = P1.position.X + (P1.velocity.X*1);
            }
        }

        /// <summary>
        /// Keeps fighters inside the screen after movement, except that character 5 may pass the
        /// left or right edge while in special frame 3.
        /// </summary>
        public void CollisionWall(Player P)
        {
            //Player will collide with the edge of the screen
            if (P.position.X < 0 && P.facingDir == false)
            {//different for viola while special
                // A right-facing fighter past the left edge is clamped to X 0 unless it is
                // character 5 in its special.
                if (P.Character != 5 || P.currentFrame != 3)
                    P.position.X = 0;
            }
            // A left-facing fighter whose whole frame is past the left edge is placed at X equal
            // to its frame width; e.g. width 120 and X -130 gives X 120.
            if (P.position.X + (P.frame[P.currentFrame].Width) < 0 && P.facingDir == true)
            {
                // The frame width used is the current frame's, so the result changes with the
                // animation.
                P.position.X = P.frame[P.currentFrame].Width;
            }
            // A left-facing fighter whose frame passes the right edge is clamped so its right side
            // touches the edge.
            if ((P.position.X + (P.frame[P.currentFrame].Width)) > tWidth && P.facingDir == true)
            {
                // e.g. at 1280 wide with a 120 px frame, X becomes 1160.
                P.position.X = tWidth - P.frame[P.currentFrame].Width;
            }
            // The right-facing case clamps the same way, except for character 5 in its special.
            if ((P.position.X + (P.frame[P.currentFrame].Width)) > tWidth && P.facingDir == false)
            {
                //cannot be viola and using special
                if (P.Character == 5 && P.currentFrame == 3)
                    return;
                // The clamp uses the current frame's width, like the others.
                P.position.X = tWidth - P.frame[P.currentFrame].Width;
            }
        }

        /// <summary>
        /// Handles P1's projectile against P2's projectile and then against P2's body; update calls
        /// it in both orders.
        /// </summary>
        public void CollisionProjectiles(Player P1, Player P2, gameVariables GV)
        {
            //projectile with projectile
            if (P1.projectileAlive == true && P2.projectileAlive == true)
            {
                // The clash test below compares the two attackBox[8] rectangles, which
                // LoadCharacterSelected sizes from the projectile frame only for characters 2, 3,
                // 4, 7 and 8.
                P1.updateProjectieAttackBox();
                // Same for the other fighter's attackBox[8].
                P2.updateProjectieAttackBox();
                // Rectangle.Intersects is true only for a positive-area overlap.
                if (P1.attackBox[8].Intersects(P2.attackBox[8]))
                {
                    // The hit ring starts at P1's projectile and the clash sound flag is raised.
                    smash[0].startParticleZ((int)P1.projectilePos.X, (int)P1.projectilePos.Y);
                    // Only raises the flag in GV; nothing here plays the sound.
                    GV.soundProjCol = true;
                    //My Character special projectile collision has explosion partciles

                    if (P1.Character == 7 && P2.Character == 7)
                    {
                        // Two character 7 projectiles fill both explosion slots at P1's projectile
                        // position.
                        explosion[0].startParticleX((int)P1.projectilePos.X, (int)P1.projectilePos.Y);
                        // The second slot starts at the same point.
                        explosion[1].startParticleX((int)P1.projectilePos.X, (int)P1.projectilePos.Y);
                        // Explosion sound flag.
                        GV.soundExplo = true;
                    }
                    else if (P1.Character == 7 || P2.Character == 7)
                    {
                        // With only one character 7 involved, one explosion is started in slot 0.
                        explosion[0].startParticleX((int)P1.projectilePos.X, (int)P1.projectilePos.Y);
                        // Explosion sound flag.
                        GV.soundExplo = true;
                    }

                    // Character 4's projectile outlives a clash, so a grab in progress keeps
                    // holding.
                    if (P1.Character != 4)//if character equal 4 do not destory projectile
                        P1.projectileAlive = false;
                    // Same rule for the other side.
                    if (P2.Character != 4)//if character equal 4 do not destory projectile
                        P2.projectileAlive = false;
                }

            }
            //player one projectile with player two
            if (P1.projectileAlive == true)
            {
                // The body test below reads P2's hitBox for its current frame.
                P1.updateProjectieAttackBox();
                // P2's hitBox is read next with currentFrame as the index.
                P2.updateHitBox();
                // The hit box is chosen by P2's current frame, so a fighter in a different
                // animation is tested with a different area.
                if (P1.attackBox[8].Intersects(P2.hitBox[P2.currentFrame]))
                {
                    //Shield Blocked the attack
                    if (P2.currentFrame == 1)
                    {
                        // A block (frame 1) still costs 2 hit points, and the attacker scores 5
                        // only when it is player number 1.
                        P2.hitpoints = P2.hitpoints - 2;
                        // Score is only ever added to player number 1, so the CPU never scores.
                        if (P1.playerNumber == 1)
                            P1.Score = P1.Score + 5;
                    }
                    //Successsful hit
                    else if (P2.currentFrame != 1)
                    {
                        //Player-1 Grabbed P2
                        if (P1.Character == 4 && P1.grabbed == false)
                        {
                            // Character 4's first contact deals 3 damage, holds the opponent in
                            // frame 6 and sets its own grabbed flag.
                            P2.hitpoints = P2.hitpoints - 3;
                            P2.currentFrame = 6;
                            P1.grabbed = true;
                            // Player one scores 10 for starting a grab.
                            if (P1.playerNumber == 1)
                                P1.Score = P1.Score + 10;
                        }
                        //Constantly grab p2
                        else if (P1.Character == 4 && P1.grabbed == true)
                        {
                            // Later contacts during the same grab keep the opponent held but deal
                            // no further damage.
                            P2.currentFrame = 6;
                            P1.grabbed = true;
                        }
                        else//Everyone
                        {
                            // A normal projectile hit costs 10 hit points, puts the target in hit
                            // frame 6 and starts knockback for hitbackAmmount updates.
                            P2.hitpoints = P2.hitpoints - 10;
                            P2.currentFrame = 6;
                            P2.hitBack = true;
                            P2.hitbackCounter = P2.hitbackAmmount;
                            // Player one scores 10 for a landed hit.
                            if (P1.playerNumber == 1)
                                P1.Score = P1.Score + 10;
                            // Blood starts at the target from the first idle pool slot; with all
                            // slots busy the hit shows no blood.
                            for (int counterA = 0; counterA < maxblobs; counterA++)
                            {
                                // The alive flag decides whether a slot is free.
                                if (blobBlood[counterA].alive == false)
                                {
                                    // The particle is started from the hit fighter.
                                    blobBlood[counterA].startParticle(P2);
                                    // Stops after one slot so each hit uses at most one particle.
                                    break;
                                }
                            }
                        }
                    }
                    // Character 7's projectile explodes on contact, whether it was blocked or hit.
                    if (P1.Character == 7)
                    {
                        explosion[0].startParticleX((int)P1.projectilePos.X, (int)P1.projectilePos.Y);
                        // Explosion sound flag.
                        GV.soundExplo = true;
                    }

                    // Any projectile except character 4's is used up on contact.
                    if(P1.Character !=4)
                        P1.projectileAlive = false;
                    // A blocking fighter takes no knockback, so any pending knockback is
                    // cancelled.
                    if (P2.currentFrame == 1)
                    {
                            // Cancelling the flag stops KnockBack from moving it.
                            P2.hitBack = false;
                            // The timer is zeroed along with the flag.
                            P2.hitbackCounter = 0;
                    }
                }

            }
        }

        /// <summary>
        /// attackFrame is a one-hit latch: a melee (frame 2) or special (frame 3) can only deal
        /// damage while it is set, and any contact clears it, so one swing damages at most once.
        /// </summary>
        public void CollisionAttacks(Player P1, Player P2,gameVariables GV)
        {
            //Collision NC attack
            if (P1.attackFrame == true && P1.currentFrame == 2)
            {
                //The attack hits after the grab
                if (P1.grabbed == true || P1.drawIn==true)
                    P2.currentFrame = 0;

                // If P1 is holding P2, the line above has set P2 to idle so the test uses P2's
                // idle hit box instead of the hit frame; after the test P2 is put back into frame
                // 6 while the hold lasts.
                P1.updateAttackBox();
                // P2's hitBox for its current frame is read by the test below.
                P2.updateHitBox();
                //Collison
                if (P1.attackBox[2].Intersects(P2.hitBox[P2.currentFrame]))
                {
                    //Shield Blocked the attack
                    if (P2.currentFrame == 1 && P1.attackFrame == true)
                    {
                        // A blocked melee costs 2 hit points.
                        P2.hitpoints = P2.hitpoints - 2;
                        // Player one scores 5 for a blocked hit.
                        if (P1.playerNumber == 1)
                            P1.Score = P1.Score + 5;
                    }

                    //Successsful hit
                    else if (P2.currentFrame != 1 && P1.attackFrame == true)
                    {
                        //in fact it will collide with another player who has collided already
                        if (P2.currentFrame == 2 || P2.currentFrame == 3)
                        {
                            // When P2 is attacking too, P1's latch is cleared and the roles are
                            // swapped so P2's attack is also resolved; the recursion stops because
                            // the inner call finds its attacker's latch already clear.
                            P1.attackFrame = false;
                            // After the swapped call returns, P1's 10 damage below is still
                            // applied.
                            CollisionAttacks(P2, P1,GV);
                        }
                        // A landed melee costs 10 hit points.
                        P2.hitpoints = P2.hitpoints - 10;
                        // Hit frame 6 lasts 25 updates (30 for character 1).
                        P2.currentFrame = 6;
                        // hitBack and the counter below start knockback on the next KnockBack
                        // call.
                        P2.hitBack = true;
                        // The counter is reloaded from the target's hitbackAmmount.
                        P2.hitbackCounter = P2.hitbackAmmount;
                        //END GRab
                        if (P1.grabbed == true || P1.drawIn==true)
                        {
                            // A landed melee ends the attacker's own grab.
                            P1.grabbed = false; //go back to normal
                            // It also ends a draw-in.
                            P1.drawIn = false;
                        }
                        // Player one scores 10 for a landed melee.
                        if (P1.playerNumber == 1)
                            P1.Score = P1.Score + 10;
                        // Blood uses the first idle pool slot, as for projectile hits.
                        for (int counterA = 0; counterA < maxblobs; counterA++)
                        {
                            // The alive flag decides whether a slot is free.
                            if (blobBlood[counterA].alive == false)
                            {
                                // The particle is started from the hit fighter.
                                blobBlood[counterA].startParticle(P2);
                                // One particle per hit.
                                break;
                            }
                        }
                    }

                    // Cleared on any contact, blocked or not.
                    P1.attackFrame = false;
                }

                //Grab/Drawn in move drag player when grabbed
                if (P1.grabbed == true || P1.drawIn==true)
                    P2.currentFrame = 6;
                
            }

            //Collision for JA and P
            if (P1.currentFrame == 3)
            {
                // Checked on every update spent in the special frame.
                P1.updateAttackBox();
                // P2's hit box for its current frame is used below.
                P2.updateHitBox();

                //Collison
                if (P1.attackBox[3].Intersects(P2.hitBox[P2.currentFrame]))
                {
                    //Player 3 and 4 need projectile alive to hit
                    if (((P1.Character == 2 || P1.Character == 3) && P1.projectileAlive) || P1.Character !=3 && P1.Character != 2)
                    {

                        // Past the gate above (characters 2 and 3 only count while their
                        // projectile is alive), character 5's first unblocked contact costs 2 hit
                        // points; the draw-in started just below then clears the latch so no
                        // further damage follows.
                        if (P1.Character == 5 && P2.currentFrame != 1 && P1.attackFrame==true && P1.drawIn==false)
                        {
                            // Only dealt while drawIn is still false, i.e. on the contact that
                            // starts the draw-in.
                            P2.hitpoints = P2.hitpoints - 2;
                        }

                        //Begin draw in
                        if(P1.Character == 5 && P2.currentFrame != 1 && P1.attackFrame == true)
                        {
                            // Starts the pull handled in UpdateSpecial.
                            P1.drawIn = true;
                            // The opponent is held in hit frame 6.
                            P2.currentFrame = 6;
                            // Clearing the latch prevents the block and hit branches below from
                            // also applying.
                            P1.attackFrame = false;
                        }

                        //Shield Blocked the attack
                        else if (P2.currentFrame == 1 && P1.attackFrame == true)
                        {
                            // A blocked special costs 2 hit points.
                            P2.hitpoints = P2.hitpoints - 2;
                            // Player one scores 5 for a blocked special.
                            if (P1.playerNumber == 1)
                                P1.Score = P1.Score + 5;
                        }
                        //Successsful hit
                        else if (P2.currentFrame != 1 && P1.attackFrame == true)
                        {

                            //in fact it will collide with another player who has collided already
                            if (P2.currentFrame == 2 || P2.currentFrame == 3)
                            {
                                // When both fighters are attacking at once, the opponent's attack
                                // is resolved first by swapping the roles, with P1.attackFrame
                                // cleared as above. The 10 damage below is then applied on top of it.
                                P1.attackFrame = false;
                                // The opponent's attack is resolved first by the swapped call.
                                CollisionAttacks(P2, P1,GV);
                            }
                            // A landed special costs 10 hit points.
                            P2.hitpoints = P2.hitpoints - 10;
                            // Hit frame.
                            P2.currentFrame = 6;
                            // Knockback starts.
                            P2.hitBack = true;
                            // Counter reloaded from the target.
                            P2.hitbackCounter = P2.hitbackAmmount;
                            // Player one scores 10.
                            if (P1.playerNumber == 1)
                                P1.Score = P1.Score + 10;
                            // Blood from the first idle pool slot.
                            for (int counterA = 0; counterA < maxblobs; counterA++)
                            {
                                // Free slot test.
                                if (blobBlood[counterA].alive == false)
                                {
                                    // Started from the hit fighter.
                                    blobBlood[counterA].startParticle(P2);
                                    // One particle per hit.
                                    break;
                                }
                            }
                        }
                    }
                    // Any contact with the special's box, even one that dealt no damage, clears
                    // the latch.
                    P1.attackFrame = false;
                    // Any projectile the attacker has is removed on special contact, including
                    // character 4's.
                    P1.projectileAlive = false;
                }
            }
        }
        #endregion

        #region Other Updates
        /// <summary>
        /// Pulls a fighter who is above the bob range back down by velocity.Y per update, and makes
        /// an idle fighter on the ground bob 1 px per update between tHeight / 2 - maxBounce and
        /// tHeight / 2 + maxBounce (Y grows downward); e.g. 355 to 365 at 720 high with maxBounce
        /// 5.
        /// </summary>
        public void NeutralBounce(Player P)
        {
            //Y direction player laning steadying
            if (!P.jumping && P.position.Y < tHeight / 2 - (P.maxBounce + 1))
            {
                    // A fighter knocked or left high by a cancelled jump sinks 4 px per update at
                    // the reset velocity.
                    P.position.Y = P.position.Y + P.velocity.Y;
            }
            //Gentle Bounce Same speed as velocity
            if (P.currentFrame == 0 && P.jumping == false && P.currentFrame != 7)
            {
                // curBounceDown false moves up until the top of the range.
                if (P.position.Y > (tHeight / 2 - P.maxBounce) && P.curBounceDown == false)  //going up not bouncing
                {
                        // 1 px upward step.
                        P.position.Y = P.position.Y - 1;
                }
                else if (P.position.Y <= (tHeight / 2 - P.maxBounce) && P.curBounceDown == false)  //reached bottom of bounce now go down
                {
                    // At the top the direction flips to moving down.
                    P.curBounceDown = true;
                        // 1 px downward step.
                        P.position.Y = P.position.Y + 1;
                }
                else if (P.position.Y < (tHeight / 2 + P.maxBounce) && P.curBounceDown == true)  //going down
                {
                        // curBounceDown true moves down until the bottom of the range.
                        P.position.Y = P.position.Y + 1;
                }
                else if (P.position.Y >= (tHeight / 2 + P.maxBounce) && P.curBounceDown == true) //reached top of bounce now go up
                {
                    // At the bottom the direction flips to moving up.
                    P.curBounceDown = false;
                        // 1 px upward step.
                        P.position.Y = P.position.Y - 1;
                }
            }
        }

        /// <summary>
        /// Draws each fighter's portrait (frame 9) tinted by hit points in 10-point bands: 90 or
        /// more blue, 80 to 89 blue violet, down to 1 to 29 red; at 0 or below it draws the dead
        /// frame 7 untinted. e.g. 45 hit points gives orange.
        /// </summary>
        public void HPbars(Player P1, Player P2, SpriteBatch spriteBatch)
        {
            //Player 1 player is alive
            if (P1.hitpoints >= 90)
            {
                // Player one's portrait is drawn unflipped into smallcharacterP1.
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Blue, 0f, new Vector2(0, 0), SpriteEffects.None, 0);

            }
            // 80 to 89.
            if (P1.hitpoints >= 80 && P1.hitpoints < 90)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.BlueViolet, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // 70 to 79.
            if (P1.hitpoints >= 70 && P1.hitpoints < 80)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Green, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // 60 to 69 uses GreenYellow for player one.
            if (P1.hitpoints >= 60 && P1.hitpoints < 70)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.GreenYellow, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // 50 to 59.
            if (P1.hitpoints >= 50 && P1.hitpoints < 60)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Yellow, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // 40 to 49.
            if (P1.hitpoints >= 40 && P1.hitpoints < 50)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Orange, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // 30 to 39.
            if (P1.hitpoints >= 30 && P1.hitpoints < 40)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.OrangeRed, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // The last band starts above 0, so 0 itself goes to the dead portrait.
            if (P1.hitpoints > 0 && P1.hitpoints < 30)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Red, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            //Player 1 is unconscious
            if (P1.hitpoints <= 0)
            {
                // The dead frame is drawn into the portrait rectangle instead of the portrait.
                spriteBatch.Draw(P1.frame[7], smallcharacterP1, null, Color.White, 0f, new Vector2(0, 0), SpriteEffects.None, 0);
            }

            //Player 2 player is alive
            if (P2.hitpoints >= 90)
            {
                // Player two's portrait is mirrored so it faces player one's.
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Blue, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 80 && P2.hitpoints < 90)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.BlueViolet, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 70 && P2.hitpoints < 80)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Green, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 60 && P2.hitpoints < 70)
            {
                // For 60 to 69 player two uses YellowGreen rather than player one's GreenYellow.
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.YellowGreen, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 50 && P2.hitpoints < 60)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Yellow, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 40 && P2.hitpoints < 50)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Orange, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 30 && P2.hitpoints < 40)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.OrangeRed, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints > 0 && P2.hitpoints < 30)
            {
                // Lowest band for player two.
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Red, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
            //Player 2 is unconscious
            if (P2.hitpoints <= 0)
            {
                // Player two's dead frame, mirrored.
                spriteBatch.Draw(P2.frame[7], smallcharacterP2, null, Color.White, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
            }
        }

        /// <summary>
        /// Raises a fighter's crying voice flags once per knockout and sinks the knocked-out
        /// fighter to the bottom of the screen, then asks for the wipe; the AP flags latch so the
        /// voice flag is raised only once until the fighter has hit points again.
        /// </summary>
        public void CheckKO(Player P1, gameVariables GV)
        {
            //Tick Sad Function
            if(P1.hitpoints>0)
            {
                // Having hit points clears both flags, so the next knockout can raise the voice
                // flag again.
                if (P1.playerNumber==1)
                {
                    GV.noCryVoiceP1 = false;
                    GV.noCryVoiceAPP1 = false;
                }
                if (P1.playerNumber == 2)
                {
                    // Same for player number 2.
                    GV.noCryVoiceP2 = false;
                    GV.noCryVoiceAPP2 = false;
                }
            }

            //Player has lost and makes noise
            if(P1.hitpoints<=0)
            {
                // The dead frame is forced every update while hit points are 0 or below;
                // UpdateFrame never ends frame 7.
                P1.currentFrame = 7;

                // The voice flag is raised only on the first knocked-out update.
                if (P1.playerNumber == 1 && GV.noCryVoiceAPP1 == false)
                {
                    GV.noCryVoiceP1 = true;
                    // The latch keeps it from being raised again.
                    GV.noCryVoiceAPP1 = true;
                }
                // Same for player number 2.
                if (P1.playerNumber == 2 && GV.noCryVoiceAPP2 == false)
                {
                    GV.noCryVoiceP2 = true;
                    // Latch for player two.
                    GV.noCryVoiceAPP2 = true;
                }

                //Player goes downstairs to below screen to trigger wipe
                if (P1.position.Y < tHeight - P1.frame[7].Height)
                    P1.position.Y = P1.position.Y + 1;
                else
                {
                    // The fighter sinks 1 px per update until its dead frame's bottom reaches the
                    // screen bottom, then the wipe is requested; e.g. from 360 with a 150 px dead
                    // frame on a 720 screen that takes 210 updates.
                    if (GV.callWipeOn == false)
                    {
                        // update then counts the round win and drawScreen starts the wipe.
                        GV.callWipeOn = true;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a hit fighter 10 px per update away from the way it faces and lifts it, for
        /// hitbackAmmount updates; a knocked-out fighter (frame 7) is not moved. Pushed past an
        /// edge, it is sent into a jump back toward the screen.
        /// </summary>
        public void KnockBack(Player P1)
        {
            // Knockback is suspended while the dead frame is showing.
            if (P1.currentFrame != 7)
            {
                //Knockback if the player has to take a hit
                if (P1.hitBack == true && P1.hitbackCounter > 0)
                {
                    // One update of knockback used.
                    P1.hitbackCounter--; //update timer until knockbck is stopped

                    //Move horizontally
                    if (P1.facingDir == true)
                        P1.position.X = P1.position.X + 10;
                    else if (P1.facingDir == false)
                        P1.position.X = P1.position.X - 10;

                    //Knock off screen
                    //Can't jump off screen
                    if (P1.position.X + P1.frame[P1.currentFrame].Width > tWidth)
                    {
                        // Past the right edge, a jump drifting left is started.
                        P1.JumpDirRight = 2;
                        // UpdateJump carries out the jump on following updates.
                        P1.jumping = true;
                    }
                    // Past the left edge, a jump drifting right is started.
                    if (P1.position.X < 0)
                    {
                        P1.JumpDirRight = 1;
                        // Starts that jump.
                        P1.jumping = true;
                    }
                    //Move up
                    if (P1.position.Y > (tHeight / 2) - P1.maxJump && P1.jumpInputFinished == false)
                    {
                        // While below the jump peak and still rising, each knockback update lifts
                        // it 30 px and moves it 40 px in the current jump direction.
                        P1.position.Y = P1.position.Y - 30;
                        //move horizontally conisderably depending on direction
                        if (P1.JumpDirRight == 1)
                            P1.position.X = P1.position.X + 40;
                        else if (P1.JumpDirRight == 2)
                            P1.position.X = P1.position.X - 40;
                    }
                    //stop jump up
                    if (P1.position.Y <= (tHeight / 2) - P1.maxJump)
                    {
                        //stoop
                        P1.jumpInputFinished = true;
                    }
                }

                //Timer Ressets
                else if (P1.hitBack == true && P1.hitbackCounter <= 0)
                {
                    // When the counter runs out, knockback ends and the counter is reloaded for
                    // the next hit.
                    P1.hitBack = false;
                    // Reloaded from hitbackAmmount.
                    P1.hitbackCounter = P1.hitbackAmmount;
                    // The idle bob resumes in its downward direction.
                    P1.curBounceDown = true;
                }
            }
        }

        #endregion

        #region Wipes

        /// <summary>
        /// Slides the wipe texture in from the left 20 px per draw; at 1280 wide it starts at X
        /// -1580 and sets WipeFull when X passes -200, which happens at -180 after 70 steps, with
        /// the texture then spanning -180 to 1400 and covering the screen.
        /// </summary>
        public void pirateScreenWipeOn(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            //start off screen
            if (GV.WipeStarted == false)
            {
                // Starts with the texture's right edge at X 0, just off screen.
                WipeRect.X = -(tWidth + 300);
                // WipeStarted keeps the start position from being applied again on later draws.
                GV.WipeStarted = true;
                // Only raises the sound flag in GV.
                GV.soundWipe = true;
            }
            else
                WipeRect.X = WipeRect.X + 20; //move to right

            // Ends the slide-in.
            if(WipeRect.X>-200) //End of the means that if finsihed animation and back where it started
            {
                // Cleared so pirateScreenWipeOff's first call arms itself without moving.
                GV.WipeStarted = false;
                // drawScreen's reset and stage-change blocks run while this is true.
                GV.WipeFull = true;
            }

            // Drawn every call, including the one that finishes.
            spriteBatch.Draw(WipeTexture, WipeRect, Color.White);
        }

        /// <summary>
        /// Slides the wipe back out to the left 20 px per draw from where the slide-in stopped; the
        /// first call only arms it, and from -180 at 1280 wide it finishes when X drops below
        /// -1580, at -1600 after 71 steps.
        /// </summary>
        public void pirateScreenWipeOff(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            //start where it left off
            if (GV.WipeStarted == false)
            {
                // The first call only arms the slide.
                GV.WipeStarted = true;
                // Sound flag for the slide-out.
                GV.soundWipe = true;
            }                    
            else
                WipeRect.X = WipeRect.X - 20; //move to left
        
            // Ends once the texture is entirely off the left edge.
            if(WipeRect.X<-(tWidth+300)) //end of the means that has finsihed animation
            {
                GV.WipeStarted = false;
                // With WipeFull false drawScreen stops resetting fighters and cpuAI is allowed to
                // run again.
                GV.WipeFull = false;
                // Clears the request flag so cpuAI is not blocked by it.
                GV.callWipeOff = false;
            }

            // Drawn every call.
            spriteBatch.Draw(WipeTexture, WipeRect, Color.White);
        }

        #endregion

        #region CPU AI
        
        /// <summary>
        /// Decides player two's actions once per update, only while no wipe is covering the screen,
        /// by setting the same movement, dash, jump and attack state that the rest of update
        /// consumes; chance is uniform in [0, 10), so chance &lt;= 1 happens on about 10% of calls.
        /// </summary>
        public void cpuAI(gameVariables GV)
        {
            // The CPU is frozen while the wipe is full or a wipe-off is requested.
            if (GV.callWipeOff == false && GV.WipeFull == false)
            {
                //Update counters
                if (GV.playerTwo.AIcounter > 0)
                    GV.playerTwo.AIcounter--;
                // AImovingCounter, set to 20 after a dash and 300 after a CPU jump, gates the next
                // dash or jump.
                if (GV.playerTwo.AImovingCounter > 0)
                    GV.playerTwo.AImovingCounter--;

                //When timer runs out, Destory  cpu jump message
                if (GV.playerTwo.AImovingCounter <= 0)
                {
                    // When AImovingCounter is out, any jump is cancelled even in mid-air,
                    // NeutralBounce then lowers the fighter; a jump set without a running counter
                    // is cancelled by this block on the next call.
                    GV.playerTwo.jumpInputFinished = true;
                    // Stops UpdateJump for player two.
                    GV.playerTwo.jumping = false;
                    // Stops update from re-raising jumping from AIjump.
                    GV.playerTwo.AIjump = false;
                }

                //Ai conditions to react to and unrand number
                if (GV.playerOne.drawIn == false && GV.playerOne.grabbed == false &&
                    GV.playerOne.currentFrame != 7 && GV.playerTwo.currentFrame != 7)
                {
                    //Generate a number from 0 to 10 every frame
                    float chance = MathHelper.Lerp(0f, 10f, (float)random.NextDouble());


                    //Determines Quantity of AI reacting per time player attacks or shoots
                    if (chance <= 1)
                    {
                        //Block if player one is attacking
                        if (GV.playerOne.currentFrame == 2 || GV.playerOne.currentFrame == 3)
                        {
                            // Block when player one is attacking (frame 2 or 3), player two is
                            // idle or blocking and faces player one, and player two is near the
                            // ground: it arms AIblocking for 60 updates, which update turns into
                            // block frame 1.
                            if ((GV.playerTwo.currentFrame == 0 || GV.playerTwo.currentFrame == 1) && (GV.playerTwo.facingDir == false && GV.playerTwo.position.X <= GV.playerOne.position.X
                                || GV.playerTwo.facingDir && GV.playerTwo.position.X >= GV.playerOne.position.X))
                            {
                                // Y at or below tHeight / 2 - 50 counts as near the ground.
                                if (GV.playerTwo.position.Y >= tHeight / 2 - 50)
                                {
                                    // update forces block frame 1 while this and AIcounter are
                                    // set.
                                    GV.playerTwo.AIblocking = true;
                                    // 60 updates of blocking, counted down at the top of this
                                    // method.
                                    GV.playerTwo.AIcounter = 60;
                                }
                            }
                        }

                        // Reacts to player one's projectile only while player two is idle.
                        if (GV.playerOne.projectileAlive && GV.playerTwo.currentFrame == 0)
                        {
                            //Shooting characters shoot back, otherwise dodge
                            if ((GV.playerTwo.Character == 2 ||GV.playerTwo.Character == 3 || GV.playerTwo.Character == 8 || GV.playerTwo.Character == 7)
                                && GV.playerTwo.projectileAlive == false)
                            {
                                // Shooting characters 2, 3, 7 and 8 fire back immediately if their
                                // own projectile is gone.
                                GV.playerTwo.AIblocking = false;
                                GV.playerTwo.AIcounter = 0;
                                GV.playerTwo.AIshooting = true;
                                // Special frame 3 is shown while firing.
                                GV.playerTwo.currentFrame = 3;
                                // Clears explosion sound flags before raising player two's special
                                // sound flag.
                                GV.soundExplo = false;
                                GV.soundExploAP = false;
                                GV.soundSpecialP2 = true;
                                GV.playerTwo.projectileAlive = true;
                                // The shot lives 250 updates unless it leaves the screen or hits.
                                GV.playerTwo.pojectileCounter = 250;
                                // Direction is fixed at firing time, so turning later does not
                                // steer it.
                                GV.playerTwo.projectileDir = GV.playerTwo.facingDir;
                                if (GV.playerTwo.facingDir == false)
                                {
                                    // The shot starts 50 px plus its own height below player two's
                                    // top, at the front edge: the special frame's right side when
                                    // facing right.
                                    GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                    GV.playerTwo.projectilePos.X = GV.playerTwo.position.X + GV.playerTwo.frame[3].Width;
                                }
                                else
                                {
                                    GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                    // Facing left, it starts at player two's X.
                                    GV.playerTwo.projectilePos.X = GV.playerTwo.position.X;
                                }
                                //check if the paroduct has bounced of a wall
                                GV.playerTwo.reachedPCB = false;
                                // ProjDiag records whether the shot was fired mid-jump;
                                // UpdateSpecial uses it for character 8 to make the shot descend.
                                if (GV.playerTwo.jumping)
                                { 
                                    GV.playerTwo.ProjDiag = true; //for character 8
                                }
                                else
                                {
                                    GV.playerTwo.ProjDiag = false; //for character 8
                                }

                            }
                            else //Dodge projectile
                            { 
                                //Only marginal level of human performance
                               if (GV.playerOne.projectilePos.Y >= tHeight / 2 - 50) //If hitting above is not dangerous
                               {
                                    // Other characters dodge only a low projectile (Y at or below
                                    // tHeight / 2 - 50), walking and jumping toward player one.
                                    GV.playerTwo.AIblocking = false;
                                    GV.playerTwo.AIcounter = 0;
                                    if (GV.playerTwo.facingDir)
                                    {
                                        // Facing left means toward smaller X.
                                        GV.playerTwo.JumpDirRight = 2;
                                        GV.playerTwo.movingL = true;
                                    }
                                    else
                                    {
                                        // Facing right means toward larger X.
                                        GV.playerTwo.JumpDirRight = 1;
                                        GV.playerTwo.movingR = true;
                                    }
                                    // Far from the projectile (more than a sixth of the width, 213
                                    // px at 1280) it only walks; closer it jumps.
                                    if (Math.Abs(GV.playerOne.projectilePos.X - GV.playerTwo.position.X) > tWidth / 6)
                                    {
                                        //move around projectiles immitating a person who could read collision
                                        GV.playerTwo.jumping = false;
                                    }
                                    else
                                    {//jump them
                                        // No AImovingCounter is set, so this jump is cancelled on
                                        // a later call unless one is still running from before.
                                        GV.playerTwo.jumping = true;
                                    }

                               }
                            }
                        }
                        
                    }

                    //Determines quantity of retailation to players behaviour
                    if (GV.playerTwo.cooldownCounter <= 0)
                    {
                        //Dash AI dependning on score of player one either move towards or away
                        if (chance <= 2 && GV.playerTwo.AImovingCounter <= 0)
                        {
                            // Reached only when the cooldown is out; about 20% of calls dash if no
                            // move is running and player two is on the ground. Farther than a
                            // quarter of the width (320 px at 1280) it dashes toward player one in
                            // forward dash frame 4, closer it dashes away in backward dash frame
                            // 5.
                            if (GV.playerTwo.position.Y >= tHeight / 2 - 50)
                            {
                                // Distance is measured between the two fighters' X positions.
                                if(Math.Abs(GV.playerOne.position.X - GV.playerTwo.position.X) > (tWidth / 4))
                                { 
                                    if (GV.playerTwo.facingDir)
                                    {
                                        // Facing left, the forward dash goes left.
                                        GV.playerTwo.dashingL = true;
                                        GV.playerTwo.currentFrame = 4;
                                    }
                                    else
                                    {
                                        // Facing right, the forward dash goes right.
                                        GV.playerTwo.dashingR = true;
                                        GV.playerTwo.currentFrame = 4;
                                    }
                                }//far away dash in that direction
                                else
                                {
                                    if (GV.playerTwo.facingDir)
                                    {//close dash away to dodge 
                                        // The backward dash moves right when facing left.
                                        GV.playerTwo.dashingR = true;
                                        GV.playerTwo.currentFrame = 5;
                                    }
                                    else
                                    {
                                        // The backward dash moves left when facing right.
                                        GV.playerTwo.dashingL = true;
                                        GV.playerTwo.currentFrame = 5;
                                    }
                                }

                                // Blocks another dash or jump for 20 updates.
                                GV.playerTwo.AImovingCounter = 20;

                            }
                        }
                        //Random moving 
                        else if (chance <= 4 && GV.playerTwo.AIjump == false)
                        {
                            // chance up to 4 walks one step toward player one; when a dash was
                            // blocked by AImovingCounter, chance up to 2 also lands here.
                            if (GV.playerTwo.position.X > GV.playerOne.position.X)
                            {
                                // Walks left toward player one.
                                GV.playerTwo.movingL = true;
                            }
                            else
                            {
                                GV.playerTwo.movingR = true;
                            }
                        }
                        else if (chance <= 6 && GV.playerTwo.AIjump == false)
                        {
                            // chance up to 6 walks one step away from player one.
                            if (GV.playerTwo.position.X > GV.playerOne.position.X)
                            {
                                // Walks right away from player one.
                                GV.playerTwo.movingR = true;
                            }
                            else
                            {
                                GV.playerTwo.movingL = true;
                            }
                        }
                        //Jump if player behaving differently ot expected
                        else if (chance <= 8 && GV.playerTwo.AIjump == false && GV.playerTwo.AImovingCounter <= 0)
                        {
                            // chance up to 8 starts a 300-update CPU jump toward player one;
                            // update re-raises jumping from AIjump every update, so it keeps
                            // hopping until AImovingCounter runs out.
                            GV.playerTwo.AIjump = true;
                            GV.playerTwo.AIblocking = false;
                            GV.playerTwo.AIcounter = 0;
                            // Rising first.
                            GV.playerTwo.jumpInputFinished = false;
                            if (GV.playerTwo.facingDir)
                            {
                                // Facing left, it jumps and walks left.
                                GV.playerTwo.JumpDirRight = 2;
                                GV.playerTwo.movingL = true;
                            }
                            else
                            {
                                // Facing right, it jumps and walks right.
                                GV.playerTwo.JumpDirRight = 1;
                                GV.playerTwo.movingR = true;
                            }
                            // The hop window lasts 300 updates.
                            GV.playerTwo.AImovingCounter = 300;

                        }//Random jump behaviour
                        else if (GV.playerTwo.AIjump == false && GV.playerTwo.AImovingCounter <= 0)
                        {
                            // Any other value starts a 300-update CPU jump away from player one.
                            GV.playerTwo.AIjump = true;
                            GV.playerTwo.AIblocking = false;
                            GV.playerTwo.AIcounter = 0;
                            if (GV.playerTwo.facingDir)
                            {
                                // Facing left, it drifts right.
                                GV.playerTwo.JumpDirRight = 1;
                                GV.playerTwo.movingR = true;
                            }
                            else
                            {
                                // Facing right, it drifts left.
                                GV.playerTwo.JumpDirRight = 2;
                                GV.playerTwo.movingL = true;
                            }
                            // Same 300-update window.
                            GV.playerTwo.AImovingCounter = 300;

                        }
                        else if (GV.playerTwo.currentFrame == 0)
                        {
                            // Every chance of 2 or less is taken by the branches above whenever
                            // AIjump is false, so these attacks only happen during a CPU jump
                            // window (AIjump true with AImovingCounter above 0) while player two
                            // is in idle frame 0; chance up to 1 uses a special.
                            if (chance <= 1)//Special move
                            {
                                //Special attack Pirate Character
                                if (GV.playerTwo.Character == 4 && GV.playerTwo.projectileAlive == false)//Special
                                {
                                    // Character 4's special: its projectile is placed under player
                                    // one and rises into it.
                                    GV.playerTwo.currentFrame = 3;
                                    GV.soundSpecialP2 = true;
                                    GV.playerTwo.donePSA = false;
                                    GV.playerTwo.projectileAlive = true;
                                    GV.playerTwo.projectileDir = GV.playerTwo.facingDir;
                                    GV.playerTwo.grabbed = false;
                                    // The grab projectile lives 150 updates.
                                    GV.playerTwo.pojectileCounter = 150;
                                    // Starts at Y 1000, below the screen; UpdateSpecial raises it
                                    // 4 px per update and exempts it from bottom-edge removal.
                                    GV.playerTwo.projectilePos.Y = 1000;
                                    // Centred horizontally on player one's idle frame.
                                    GV.playerTwo.projectilePos.X = GV.playerOne.position.X + GV.playerOne.frame[0].Width / 2;
                                }
                                //Shoot a projectile
                                else if (GV.playerTwo.Character == 2 || GV.playerTwo.Character == 3 || GV.playerTwo.Character == 8|| GV.playerTwo.Character == 7)
                                {
                                    if (GV.playerTwo.projectileAlive == false)
                                    {
                                        // Shooting characters fire the same way as when firing
                                        // back at a projectile.
                                        GV.playerTwo.AIblocking = false;
                                        GV.playerTwo.AIcounter = 0;
                                        GV.playerTwo.AIshooting = true;
                                        GV.playerTwo.currentFrame = 3;
                                        GV.soundExplo = false;
                                        GV.soundExploAP = false;
                                        GV.soundSpecialP2 = true;
                                        GV.playerTwo.projectileAlive = true;
                                        // 250 update lifetime.
                                        GV.playerTwo.pojectileCounter = 250;
                                        GV.playerTwo.projectileDir = GV.playerTwo.facingDir;
                                        if (GV.playerTwo.facingDir == false)
                                        {
                                            // Spawn point 50 px plus projectile height below
                                            // player two's top, at its front edge.
                                            GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                            GV.playerTwo.projectilePos.X = GV.playerTwo.position.X + GV.playerTwo.frame[3].Width;
                                        }
                                        else
                                        {
                                            GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                            // Facing left, spawned at player two's X.
                                            GV.playerTwo.projectilePos.X = GV.playerTwo.position.X;
                                        }
                                        //check if the paroduct has bounced of a wall
                                        GV.playerTwo.reachedPCB = false;
                                        // Mid-jump shots set ProjDiag for character 8.
                                        if (GV.playerTwo.jumping)
                                        {
                                            GV.playerTwo.ProjDiag = true; //for character 8
                                        }
                                        else
                                        {
                                            GV.playerTwo.ProjDiag = false; //for character 8
                                        }

                                    }
                                }
                                else
                                {
                                    //Regular Special
                                    if (GV.playerTwo.Character != 2 && GV.playerTwo.Character != 3&& GV.playerTwo.Character!=8 && GV.playerTwo.Character != 7)
                                    {
                                        // Other characters just enter special frame 3; their
                                        // special behaviour is in UpdateSpecial and
                                        // CollisionAttacks.
                                        GV.playerTwo.currentFrame = 3;
                                        GV.soundSpecialP2 = true;
                                        // Clears the one-time shift guard for characters 1 and 5.
                                        GV.playerTwo.donePSA = false;
                                    }
                                }

                                // Arms the hit latch for CollisionAttacks.
                                GV.playerTwo.attackFrame = true;
                                GV.playerTwo.AIblocking = false;
                                GV.playerTwo.AIcounter = 0;
                            }
                            else if(chance <=2)//NC
                            {
                                // chance above 1 and up to 2 starts a melee attack in frame 2.
                                GV.playerTwo.currentFrame = 2;
                                GV.playerTwo.attackFrame = true;
                                // NCY2 lets UpdateFrame apply the left-facing attack shift once.
                                GV.playerTwo.NCY2 = true;
                                GV.playerTwo.AIblocking = false;
                                GV.playerTwo.AIcounter = 0;
                                // Attack sound flag for player two.
                                GV.soundAttackP2 = true;
                            }
                        }
                        // difficulty is the number of updates until the next decision block, since
                        // update counts cooldownCounter down once per update.
                        GV.playerTwo.cooldownCounter = GV.playerTwo.difficulty;
                    }
                    //Different Cpu AI block behaviour
                    if (GV.playerTwo.AIblocking == true && GV.playerOne.attackFrame == false)
                    {
                        // Counter attack without cooldown: while player two is armed to block and
                        // player one's attack latch is clear, player two answers at once, with a
                        // special for chance up to 1 and a melee otherwise; each path clears
                        // AIblocking so it answers only once.
                        if (chance <= 1)//Special move
                        {
                            //Special attack Pirate Character
                            if (GV.playerTwo.Character == 4 && GV.playerTwo.projectileAlive == false)//Special
                            {
                                // Character 4 grabs as in the special branch above.
                                GV.playerTwo.currentFrame = 3;
                                GV.soundSpecialP2 = true;
                                GV.playerTwo.donePSA = false;
                                GV.playerTwo.projectileAlive = true;
                                GV.playerTwo.projectileDir = GV.playerTwo.facingDir;
                                GV.playerTwo.grabbed = false;
                                // 150 update lifetime.
                                GV.playerTwo.pojectileCounter = 150;
                                // Starts below the screen.
                                GV.playerTwo.projectilePos.Y = 1000;
                                // Centred on player one.
                                GV.playerTwo.projectilePos.X = GV.playerOne.position.X + GV.playerOne.frame[0].Width / 2;
                            }
                            //counter attack collision
                            else if (GV.playerTwo.Character == 2 || GV.playerTwo.Character == 3|| GV.playerTwo.Character == 8 || GV.playerTwo.Character == 7)
                            {
                                if (GV.playerTwo.projectileAlive == false)
                                {
                                    // Shooting characters fire as above.
                                    GV.playerTwo.AIblocking = false;
                                    GV.playerTwo.AIcounter = 0;
                                    GV.playerTwo.AIshooting = true;
                                    GV.playerTwo.currentFrame = 3;
                                    GV.soundExplo = false;
                                    GV.soundExploAP = false;
                                    GV.soundSpecialP2 = true;
                                    GV.playerTwo.projectileAlive = true;
                                    // 250 update lifetime.
                                    GV.playerTwo.pojectileCounter = 250;
                                    GV.playerTwo.projectileDir = GV.playerTwo.facingDir;
                                    if (GV.playerTwo.facingDir == false)
                                    {
                                        // Front-edge spawn when facing right.
                                        GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                        GV.playerTwo.projectilePos.X = GV.playerTwo.position.X + GV.playerTwo.frame[3].Width;
                                    }
                                    else
                                    {
                                        GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                        // Spawn at player two's X when facing left.
                                        GV.playerTwo.projectilePos.X = GV.playerTwo.position.X;
                                    }
                                    //check if the paroduct has bounced of a wall
                                    GV.playerTwo.reachedPCB = false;
                                    // Mid-jump shots descend for character 8.
                                    if (GV.playerTwo.jumping)
                                    {
                                        GV.playerTwo.ProjDiag = true; //for character 8
                                    }
                                    else
                                    {
                                        GV.playerTwo.ProjDiag = false; //for character 8
                                    }

                                }
                            }
                            else
                            {
                                //Regular Special
                                if (GV.playerTwo.Character != 2 && GV.playerTwo.Character != 3 && GV.playerTwo.Character != 8 && GV.playerTwo.Character != 7)
                                {
                                    // Other characters enter special frame 3.
                                    GV.playerTwo.currentFrame = 3;
                                    GV.soundSpecialP2 = true;
                                    GV.playerTwo.donePSA = false;
                                }
                            }

                            // Arms the hit latch.
                            GV.playerTwo.attackFrame = true;
                            GV.playerTwo.AIblocking = false;
                            GV.playerTwo.AIcounter = 0;
                        }
                        else
                        {
                            // Otherwise a melee in frame 2.
                            GV.playerTwo.currentFrame = 2;
                            GV.playerTwo.attackFrame = true;
                            // One-time attack shift flag.
                            GV.playerTwo.NCY2 = true;
                            GV.playerTwo.AIblocking = false;
                            GV.playerTwo.AIcounter = 0;
                            // Attack sound flag.
                            GV.soundAttackP2 = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region Load Characters
        //
        //Contains all the sub functions to initilaising the game
        //
        public void LoadCharacterSelected(gameVariables GV, ContentManager Content)
        {
            #region Setting up wipes

            //Calling wipe
            GV.confirmedP1 = false;
            // LoadCharacterSelected rebuilds both fighters from CharacterSelectedP1 and
            // CharacterSelectedP2, loading their frames and sizing their boxes, then resets their
            // positions and movement; it starts by clearing selection confirmations and round
            // wins.
            GV.confirmedP2 = false;
            GV.confirmP1 = false;
            GV.confirmP2 = false;
            GV.StageSelected = false;
            GV.playerR[0].wonRound = 0;
            // Round wins are zeroed for both sides whenever fighters are loaded.
            GV.playerR[1].wonRound = 0;
            // Marks the screen as covered, so drawScreen slides the wipe off next and cpuAI stays
            // idle until it has gone.
            GV.WipeFull = true;
            // Stops the wipe-on branch in drawScreen.
            GV.callWipeOn = false;
            #endregion
            #region Force Captain Cornellius due to trial
            // In trial mode player one is forced to character 0.
            if (Guide.IsTrialMode)
            {
                GV.CharacterSelected = 0;
                // Both selection fields are set to 0.
                GV.CharacterSelectedP1 = 0;
            }
            #endregion

            #region Player One Character Assigning

            if (GV.CharacterSelectedP1 == 0)
            {
                // Each fighter has 10 frame slots; loadFrame takes the texture, the slot and its
                // duration in updates. Slot 8 (projectile) is only loaded for characters 2, 3, 4,
                // 7 and 8.
                GV.playerOne.initializeFrames(10);
                // Idle frame with duration 1; UpdateFrame never ends it.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_A"), 2, 16, noAttack, noAttack);//Attack C
                // Character 0's special lasts 100 updates, cut short to its last 30 after contact
                // by UpdateSpecial.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_SA"), 3, 100, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Boxes start at the origin with the frame's size.
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                // Hit boxes are set for frames 0, 1, 2, 4 and 5 here; character 0 gets no
                // hitBox[3].
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                // Character is the id tested by all per-character behaviour in this class.
                GV.playerOne.Character = 0;
            }

            if (GV.CharacterSelectedP1 == 1)
            {
                // Character 1 uses the same frame layout.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_A"), 2, 16, noAttack, noAttack);//Attack C
                // 30 update special.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                // Character 1's hit frame lasts 30 updates instead of 25.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_H"), 6, 30, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                // Sets player one's id to 1.
                GV.playerOne.Character = 1;
            }

            if (GV.CharacterSelectedP1 == 2)
            {
                // Character 2 also loads a projectile frame in slot 8.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_D"), 7, 1, noAttack, noAttack);//Dead
                // Projectile frame, also the size of attackBox[8].
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                // The special's hit area is the projectile's size, and CollisionAttacks only lets
                // character 2's special hit while its projectile is alive.
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // Character 2 gets a hit box for its special frame.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                // Projectile box used by CollisionProjectiles.
                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                // Sets player one's id to 2.
                GV.playerOne.Character = 2;
            }

            if (GV.CharacterSelectedP1 == 3)
            {
                // Character 3 layout, with a projectile.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // During its special, character 3 is hit with its idle frame's size.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                // Projectile box.
                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                // Sets player one's id to 3.
                GV.playerOne.Character = 3;
            }

            if (GV.CharacterSelectedP1 == 4)
            {
                // Character 4 layout; its projectile is the grab.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // Projectile box used for the grab contact.
                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                // Sets player one's id to 4.
                GV.playerOne.Character = 4;
            }

            if (GV.CharacterSelectedP1 == 5)
            {
                // Character 5 layout, no projectile.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_A"), 2, 16, noAttack, noAttack);//Attack C
                // The 100 update special covers the draw-in.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_SA"), 3, 100, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                // During its melee, character 5's hit box is half the attack frame's width.
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width/2, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // Sets player one's id to 5.
                GV.playerOne.Character = 5;
            }

            if (GV.CharacterSelectedP1 == 6)
            {
                // Character 6 layout, no projectile.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_A"), 2, 16, noAttack, noAttack);//Attack C
                // The 90 update special is the jump attack timed in UpdateSpecial.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_SA"), 3, 90, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                // During its special, character 6's hit box is half the frame height.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height / 2);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // Sets player one's id to 6.
                GV.playerOne.Character = 6;

            }

            if (GV.CharacterSelectedP1 == 7)
            {
                // Character 7 layout, with a projectile.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // During its special it is hit with the idle frame's size.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                // Sets player one's id to 7.
                GV.playerOne.Character = 7;
            }

            if (GV.CharacterSelectedP1 == 8)
            {
                // Character 8 layout, with a projectile.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // During its special it is hit with the idle frame's size.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                // Sets player one's id to 8.
                GV.playerOne.Character = 8;
            }

            if (GV.CharacterSelectedP1 == 9)
            {
                // Character 9 layout, no projectile; its special is the teleport.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_N"), 0, 1, noAttack, noAttack);//START
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // Sets player one's id to 9.
                GV.playerOne.Character = 9;
            }

            #endregion

            #region Player Two Character Assigning

            // Player two is built from the same per-character table, using CharacterSelectedP2.
            if (GV.CharacterSelectedP2 == 0)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_A"), 2, 16, noAttack, noAttack);//Attack C
                // Character 0's 100 update special, as for player one.
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_SA"), 3, 100, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                // Sets player two's id to 0.
                GV.playerTwo.Character = 0;

            }

            if (GV.CharacterSelectedP2 == 1)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                // Character 1's hit frame lasts 30 updates here too.
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_H"), 6, 30, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                // Sets player two's id to 1.
                GV.playerTwo.Character = 1;
            }

            if (GV.CharacterSelectedP2 == 2)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                // Special hit area is the projectile's size.
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                // Character 2's special hit box.
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                // Sets player two's id to 2.
                GV.playerTwo.Character = 2;
            }

            if (GV.CharacterSelectedP2 == 3)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);

                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                // Idle-sized hit box during the special.
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                // Sets player two's id to 3.
                GV.playerTwo.Character = 3;
            }

            if (GV.CharacterSelectedP2 == 4)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Grab projectile size.
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                // Sets player two's id to 4.
                GV.playerTwo.Character = 4;
            }

            if (GV.CharacterSelectedP2 == 5)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_SA"), 3, 100, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                // Half-width hit box during character 5's melee.
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width / 2, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                // Sets player two's id to 5.
                GV.playerTwo.Character = 5;
            }

            if (GV.CharacterSelectedP2 == 6)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_SA"), 3, 90, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                // Half-height hit box during character 6's special.
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height/2);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                // Sets player two's id to 6.
                GV.playerTwo.Character = 6;
            }

            if (GV.CharacterSelectedP2 == 7)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                // Sets player two's id to 7.
                GV.playerTwo.Character = 7;
            }

            if (GV.CharacterSelectedP2 == 8)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_P"), 8, 1, noAttack, noAttack);//Projectile
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                // Special hit area is the projectile's size.
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);

                // Sets player two's id to 8.
                GV.playerTwo.Character = 8;
            }

            if (GV.CharacterSelectedP2 == 9)
            {
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_N"), 0, 1, noAttack, noAttack);//START
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_B"), 1, 5, noAttack, noAttack);//Block
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_A"), 2, 16, noAttack, noAttack);//Attack C
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_SA"), 3, 30, noAttack, noAttack);//Special Attack
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_FD"), 4, 12, noAttack, noAttack);//Forward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_BD"), 5, 12, noAttack, noAttack);//Backward Dash
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_H"), 6, 25, noAttack, noAttack);//Hit
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_D"), 7, 1, noAttack, noAttack);//Dead
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_NC"), 9, 1, noAttack, noAttack);//Neutral Character
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);
                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                // Sets player two's id to 9.
                GV.playerTwo.Character = 9;
            }

            #endregion

            #region Set up Players

            // Player one starts one idle-frame width from the left edge on the ground line.
            GV.playerOne.position.X = GV.playerOne.frame[0].Width;
            GV.playerOne.position.Y = tHeight / 2;
            // Starts idle.
            GV.playerOne.currentFrame = 0;
            // Reset velocities: 2 px per update sideways, 4 px vertically.
            GV.playerOne.velocity.X = 2;
            GV.playerOne.velocity.Y = 4;
            // A shot, grab or draw-in from the last fight ends with it.
            GV.playerOne.projectileAlive = false;
            // Clearing grabbed lets the other fighter move again.
            GV.playerOne.grabbed = false;
            // Clearing drawIn lets CollisionPlayers run again.
            GV.playerOne.drawIn = false;

            // Player two starts two idle-frame widths from the right edge, e.g. 1040 at 1280 wide
            // with a 120 px frame.
            GV.playerTwo.position.X = tWidth - (2 * GV.playerTwo.frame[0].Width);
            GV.playerTwo.position.Y = tHeight / 2;
            GV.playerTwo.currentFrame = 0;
            GV.playerTwo.velocity.X = 2;
            GV.playerTwo.velocity.Y = 4;
            // Same flags cleared for player two.
            GV.playerTwo.projectileAlive = false;
            GV.playerTwo.grabbed = false;
            GV.playerTwo.drawIn = false;
            // Player two starts facing left toward player one.
            GV.playerTwo.facingDir = true;

            // Raised after both fighters are loaded.
            GV.loadComplete = true;

            // The small health portraits are drawn at half the size of each player's idle frame.
            smallcharacterP1 = new Rectangle((int)(0.1f * tWidth), (int)(0.1f * tHeight), GV.playerOne.frame[0].Width / 2, GV.playerOne.frame[0].Height / 2);
            // Player two's portrait, at 80% of the width and half its idle frame's size.
            smallcharacterP2 = new Rectangle((int)(0.8f * tWidth), (int)(0.1f * tHeight), GV.playerTwo.frame[0].Width / 2, GV.playerTwo.frame[0].Height / 2);
           
            // playerNumber 1 is the only value that earns score and the one CheckKO maps to player
            // one's voice flags.
            GV.playerOne.playerNumber = 1;
            // Player two's number selects its own voice flags in CheckKO.
            GV.playerTwo.playerNumber = 2;

            #endregion
        }
        #endregion
    }
}
