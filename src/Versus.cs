/*
 * Runs a two-fighter versus match: the per-frame fight simulation, the arena and HUD drawing, and
 * round and match bookkeeping. initialise sets screen size, layout rectangles and effect pools,
 * and LoadCharacterSelected loads both fighters' frames and boxes and sets loadComplete; update
 * and drawScreen depend on both. Fight state lives in the shared gameVariables object, mainly
 * playerOne, playerTwo and the playerR tallies. update moves, collides and damages fighters in a
 * fixed order and raises callWipeOn when a knocked-out fighter lands; drawScreen renders, runs the
 * wipe, resets fighters under it and, once a side reaches VSNoRoundsToWin, records stats and sets
 * gameMode to "vsS".
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace PirateCubes
{
    /// <summary>
    /// Holds only layout, textures and effect pools; the fighters, scores and transition flags are
    /// read and written through the gameVariables argument each method receives, so one Versus
    /// instance works on whatever players that object currently holds.
    /// </summary>
    class Versus
    {
        /// <summary>
        /// Screen size captured by initialise. Every layout rectangle and every floor, wall and
        /// bounce limit in the physics is derived from these two values, so anything that runs
        /// before initialise computes against 0.
        /// </summary>
        int tHeight=0;
        int tWidth=0;

        

        /// <summary>
        /// Passed as the last two arguments of every loadFrame call in LoadCharacterSelected.
        /// Nothing in this class assigns it, so it keeps its default Rectangle value.
        /// </summary>
        Rectangle noAttack;

        /// <summary>
        /// HUD portrait rectangles drawn by HPbars. They are built in LoadCharacterSelected at half
        /// the idle frame's size, so they change with the characters chosen.
        /// </summary>
        Rectangle smallcharacterP1;
        Rectangle smallcharacterP2;

        /// <summary>
        /// Where the white hitpoint counters are drawn. The "a" pair below sits 0.001 of the screen
        /// further right and down and holds the black copy drawn underneath; at 1280x720 that is
        /// about 1.3 px right and 0.7 px down, enough to read as a drop shadow.
        /// </summary>
        Vector2 HPpos1;
        Vector2 HPpos2;

        Vector2 HPpos1a;
        Vector2 HPpos2a;

        Vector2 ScorePos1;
        Vector2 ScorePos2;

        /// <summary>
        /// Pool of hit-splash particles. A hit starts the first entry that is not alive; when all
        /// maxblobs (4) are alive the hit spawns no splash rather than restarting one.
        /// </summary>
        particle[] blobBlood;
        int maxblobs = 4;
        
        /// <summary>
        /// Two explosion slots so two blasts can overlap; smash has a single slot that is restarted
        /// on each projectile clash.
        /// </summary>
        particle[] explosion;
        particle[] smash;
        

        Texture2D VSflagT;
        Rectangle VSflagR;

        /// <summary>
        /// Six round-win skull slots. Player one uses indices 0, 1, 4 and player two uses 2, 3, 5,
        /// so each side's skulls fill outward from the centre banner as rounds are won.
        /// </summary>
        Rectangle[] smallSkullR;
        Texture2D smallSkullT;

        /// <summary>
        /// Full-screen wipe sprite, 300 px wider than the screen. Its X alone carries the wipe's
        /// progress between frames, in step with the WipeStarted and WipeFull flags in
        /// gameVariables.
        /// </summary>
        Rectangle WipeRect;
        Texture2D WipeTexture;

        /// <summary>
        /// Must run before update, drawScreen and LoadCharacterSelected: it stores the screen size
        /// and creates the particle pools that those methods index without checks.
        /// </summary>
        public void initialise(int Width, int Height, SpriteBatch spriteBatch
            , ContentManager Content, gameVariables GV)
        {
            tHeight = Height;
            tWidth = Width;

            // HUD anchors scale with the screen. At 1280x720 player one's counter sits at (204.8,
            // 108) and player two's at (960, 108).
            HPpos1 = new Vector2(0.16f * tWidth,0.15f*tHeight);
            HPpos2 = new Vector2(0.75f * tWidth, 0.15f * tHeight);

            HPpos1a = new Vector2(0.161f * tWidth, 0.151f * tHeight);
            HPpos2a = new Vector2(0.751f * tWidth, 0.151f * tHeight);

            ScorePos1 = new Vector2(0.16f * tWidth, 0.08f * tHeight);
            ScorePos2 = new Vector2(0.76f * tWidth, 0.08f * tHeight);

            // Each pool entry gets its own particle object, though all blood entries are built
            // with the same texture.
            blobBlood = new particle[maxblobs];

            for (int i=0; i< maxblobs; i++)
                blobBlood[i] = new particle(Content.Load<Texture2D>("Menu\\blobY"));

            explosion = new particle[2];

            for (int i = 0; i < 2; i++)
                explosion[i] = new particle(Content.Load<Texture2D>("Menu\\explosion"));

            smash = new particle[1];

            smash[0] = new particle(Content.Load<Texture2D>("Menu\\smash"));

            VSflagT = Content.Load<Texture2D>("Title\\VS_banner");

            // Centres the banner horizontally: x = 0.5*width - 0.5*textureWidth. For a 1280-wide
            // screen and a 400 px texture, x = 640 - 200 = 440, placed 10% down the screen.
            VSflagR = new Rectangle((int)(0.5f * tWidth - 0.5f * VSflagT.Width), (int)(0.1f * tHeight),
                VSflagT.Width, VSflagT.Height);

            smallSkullR = new Rectangle[6];

            // Each skull is 64x64 and shifted 68 px left of its anchor. At width 1280 the anchors
            // 0.3, 0.35, 0.4 give x = 316, 380, 444, so adjacent skulls sit exactly 64 px apart
            // and touch; on narrower screens they overlap.
            smallSkullR[0] = new Rectangle((int)(0.4f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            smallSkullR[1] = new Rectangle((int)(0.35f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            smallSkullR[2] = new Rectangle((int)(0.65f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            smallSkullR[3] = new Rectangle((int)(0.7f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            smallSkullR[4] = new Rectangle((int)(0.3f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);
            smallSkullR[5] = new Rectangle((int)(0.75f * tWidth) - 68, (int)(0.1f * tHeight), 64, 64);

            smallSkullT = Content.Load<Texture2D>("Menu\\skull");

            WipeTexture = Content.Load<Texture2D>("Wipe\\Wipe");
            // Starts at X = 0 only as a placeholder: pirateScreenWipeOn moves it fully off the
            // left edge the first time it runs, before it is ever drawn.
            WipeRect = new Rectangle(0, 0, tWidth + 300, tHeight);
        }

        /// <summary>
        /// One simulation step. The call order matters: counters tick first, then specials and
        /// movement, then wall clamps, frame expiry, collisions, facing, knockouts and knockback,
        /// so each stage sees positions and frames already settled by the earlier ones.
        /// </summary>
        public void update( gameVariables GV)
        {
            // The stage updates before the fighters, so anything it changes is in place before
            // this frame's fighter logic reads it.
            GV.stage.update(GV);

            // Clamps damage overshoot: a 10-point hit on 4 hitpoints leaves -6, shown and tested
            // as 0. drawScreen repeats the clamp because hits land between the two calls.
            if (GV.playerOne.hitpoints < 0)
                GV.playerOne.hitpoints = 0;
            if (GV.playerTwo.hitpoints < 0)
                GV.playerTwo.hitpoints = 0;

            // Animation timers only run while a fighter is out of idle frame 0. UpdateFrame
            // compares frameCounter against frameDuration to drop back to idle, and it is also the
            // only place that resets the counter to 0.
            if (GV.playerOne.currentFrame != 0)
            {
                GV.playerOne.frameCounter++;
                GV.playerOne.cooldownCounter--;
            }
            if (GV.playerTwo.currentFrame != 0)
            {
                GV.playerTwo.frameCounter++;
                GV.playerTwo.cooldownCounter--;
            }

            // The shot's lifetime counter stops at zero instead of going negative.
            if (GV.playerOne.pojectileCounter > 0)
                GV.playerOne.pojectileCounter--;
            if (GV.playerTwo.pojectileCounter > 0)
                GV.playerTwo.pojectileCounter--;

            // A shot lives only while its counter is positive, and this runs every frame, so a
            // launched shot needs a counter above zero or it is cleared here at once. For
            // character 4 the same moment also ends the grab that its shot holds.
            if (GV.playerOne.pojectileCounter <= 0)
            {
                GV.playerOne.projectileAlive = false;
                if (GV.playerOne.Character == 4)
                    GV.playerOne.grabbed = false;
            }
            if (GV.playerTwo.pojectileCounter <= 0)
            {
                GV.playerTwo.projectileAlive = false;
                if (GV.playerTwo.Character == 4)
                    GV.playerTwo.grabbed = false;
            }

            // Called once per side with roles swapped. Player one's special runs first, so
            // anything it does to playerTwo (for example forcing hit frame 6) is already set when
            // playerTwo's own special logic runs.
            UpdateSpecial(GV.playerOne, GV.playerTwo, GV);
            UpdateSpecial(GV.playerTwo, GV.playerOne,GV);


            // Idle bounce and the fall back to the rest line run before jumps and steps; all three
            // adjust position only and leave frames alone.
            NeutralBounce(GV.playerOne);
            NeutralBounce(GV.playerTwo);

            UpdateJump(GV.playerOne);
            UpdateJump(GV.playerTwo);

            UpdateLR(GV.playerOne);
            UpdateLR(GV.playerTwo);

            //WALL COLLISION
            CollisionWall(GV.playerOne);
            // The wall clamps run after the special, bounce, jump and step moves of this frame, so
            // those moves cannot leave a fighter off-screen; knockback, later in the frame, is not
            // clamped until the next frame.
            CollisionWall(GV.playerTwo);

            //FRAME CHECK           
            UpdateFrame(GV.playerOne);
            // Frames that have run their length return to idle before any hit test, so an attack
            // whose time just ran out can no longer land this frame.
            UpdateFrame(GV.playerTwo);

            //FRAME COLLISION
            if (!GV.playerOne.drawIn && !GV.playerTwo.drawIn)
                CollisionPlayers(GV.playerOne, GV.playerTwo);

            // On a shot-against-shot clash the first call normally clears both shots, so the
            // swapped call finds no pair left to clash; only character 4 shots survive a clash and
            // can be tested again.
            CollisionProjectiles(GV.playerOne, GV.playerTwo,GV);
            CollisionProjectiles(GV.playerTwo, GV.playerOne,GV);

            // Both directions are checked, so both fighters can land hits in the same frame;
            // CollisionAttacks may also call itself with the roles swapped when the defender is
            // mid-attack.
            CollisionAttacks(GV.playerOne, GV.playerTwo,GV);
            CollisionAttacks(GV.playerTwo, GV.playerOne,GV);

            // A single call settles both fighters' facing, since UpdateDir sets each from their
            // relative X.
            UpdateDir(GV.playerOne, GV.playerTwo);

            //checkhitpoints
            CheckKO(GV.playerOne,GV);
            // CheckKO sets callWipeOn only once a knocked-out fighter has sunk to the floor, so
            // the round is counted below on the frame it lands.
            CheckKO(GV.playerTwo,GV);

            // wipping latches so the round is scored once per wipe even though callWipeOn stays
            // true for many frames. If both fighters are at 0 hitpoints, both sides are credited a
            // round.
            if (GV.callWipeOn==true&&GV.wipping==false)
            {
                GV.wipping = true;
                if (GV.playerOne.hitpoints <= 0)
                    GV.playerR[1].wonRound++;
                if (GV.playerTwo.hitpoints <= 0)
                    GV.playerR[0].wonRound++;
            }

            // Knockback comes after the knockout check; KnockBack skips fighters in the knockout
            // frame 7, so a fighter finished by a hit is not also thrown back.
            KnockBack(GV.playerOne);
            KnockBack(GV.playerTwo);

            // Every pool entry is stepped each frame, alive or not, so the particle objects must
            // ignore updates while inactive.
            for (int i = 0; i < maxblobs; i++)
            {
                blobBlood[i].updateParticle();
            }

            explosion[0].updateParticleX();
            explosion[1].updateParticleX();

            smash[0].updateParticleZ();

            
        }

        /// <summary>
        /// Draws the fight and also advances the round transition: the wipe only moves when this
        /// runs, and the round reset and match result happen here, not in update.
        /// </summary>
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            //check hitpoints
            if (GV.playerOne.hitpoints < 0)
                GV.playerOne.hitpoints = 0;
            if (GV.playerTwo.hitpoints < 0)
                GV.playerTwo.hitpoints = 0;

            // Stage art goes first so the HUD and fighters are drawn over it.
            GV.stage.drawScreen(graphics, spriteBatch, GV);
            //name render

            try
            {
                // player2index picks which profile's picture and tag label the right side; any
                // other value shows "Guest Player". If reading or drawing the chosen profile
                // throws, the catch draws the guest label instead, and anything already drawn for
                // that side remains.
                if (GV.player2index == 1)
                {
                    spriteBatch.Draw(GV.playerProfile1.GamerPicture,
                    new Rectangle((int)(0.7f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile1.GamerPicture.Width
                    , GV.playerProfile1.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag1, new Vector2((int)(0.75f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player2index == 2)
                {
                    spriteBatch.Draw(GV.playerProfile2.GamerPicture,
                    new Rectangle((int)(0.7f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile2.GamerPicture.Width
                    , GV.playerProfile2.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag2, new Vector2((int)(0.75f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player2index == 3)
                {
                    spriteBatch.Draw(GV.playerProfile3.GamerPicture,
                    new Rectangle((int)(0.7f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile3.GamerPicture.Width
                    , GV.playerProfile3.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag3, new Vector2((int)(0.75f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player2index == 4)
                {
                    spriteBatch.Draw(GV.playerProfile4.GamerPicture,
                    new Rectangle((int)(0.7f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile4.GamerPicture.Width
                    , GV.playerProfile4.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag4, new Vector2((int)(0.75f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else
                {
                    // The guest label starts at 0.7 width, where the picture would be, since there
                    // is no picture to leave room for.
                    spriteBatch.DrawString(GV.fontS, "Guest Player",
                new Vector2((int)(0.7f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
            }
            catch (Exception E)
            {
                spriteBatch.DrawString(GV.fontS, "Guest Player",
                new Vector2((int)(0.7f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
            }
            try
            {
                // Same choice for the left side: picture at 0.1 and tag at 0.15 of the width, with
                // the guest label further left at 0.0578125 of the width.
                if (GV.player1index == 1)
                {
                    spriteBatch.Draw(GV.playerProfile1.GamerPicture,
                    new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile1.GamerPicture.Width
                    , GV.playerProfile1.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag1, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 2)
                {
                    spriteBatch.Draw(GV.playerProfile2.GamerPicture,
                    new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile2.GamerPicture.Width
                    , GV.playerProfile2.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag2, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 3)
                {
                    spriteBatch.Draw(GV.playerProfile3.GamerPicture,
                    new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile3.GamerPicture.Width
                    , GV.playerProfile3.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag3, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else if (GV.player1index == 4)
                {
                    spriteBatch.Draw(GV.playerProfile4.GamerPicture,
                    new Rectangle((int)(0.1f * tWidth), (int)(0.01389f * tHeight), GV.playerProfile4.GamerPicture.Width
                    , GV.playerProfile4.GamerPicture.Height), Color.White);
                    spriteBatch.DrawString(GV.fontS, GV.tag4, new Vector2((int)(0.15f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
                else
                {
                    spriteBatch.DrawString(GV.fontS, "Guest Player",
                new Vector2((int)(0.0578125f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
                }
            }
            catch (Exception E)
            {
                spriteBatch.DrawString(GV.fontS, "Guest Player",
                new Vector2((int)(0.0578125f * tWidth), (int)(0.044f * tHeight)), Color.LightSeaGreen);
            }
            //hitpoints and small character
            HPbars(GV.playerOne, GV.playerTwo, spriteBatch);

            //hitpoints text render
            spriteBatch.DrawString(GV.font, "x" + GV.playerOne.hitpoints.ToString(), HPpos1a, Color.Black);
            spriteBatch.DrawString(GV.font, GV.playerTwo.hitpoints.ToString() + "x", HPpos2a, Color.Black);

            // The white counters are drawn after the black ones at the offset HPpos1a/HPpos2a, so
            // the black copy shows as a shadow. Player two's text puts the "x" after the number so
            // it reads toward the screen centre.
            spriteBatch.DrawString(GV.font, "x" + GV.playerOne.hitpoints.ToString(), HPpos1, Color.White);
            spriteBatch.DrawString(GV.font, GV.playerTwo.hitpoints.ToString() + "x", HPpos2, Color.White);

            //mark VS flag
            if (GV.stageNumber != 4)
                spriteBatch.Draw(VSflagT, VSflagR, Color.White);

            //rounds render
            if (GV.playerR[0].wonRound > 0)
            {
                // Skulls follow wonRound, checked per threshold: 1 round lights one skull, 3 or
                // more light all three on that side.
                spriteBatch.Draw(smallSkullT, smallSkullR[0], Color.Red);
            }
            if (GV.playerR[0].wonRound > 1)
            {
                spriteBatch.Draw(smallSkullT, smallSkullR[1], Color.Red);
            }
            if (GV.playerR[0].wonRound > 2)
            {
                spriteBatch.Draw(smallSkullT, smallSkullR[4], Color.Red);
            }
            if (GV.playerR[1].wonRound > 0)
            {
                spriteBatch.Draw(smallSkullT, smallSkullR[2], Color.Red);
            }
            if (GV.playerR[1].wonRound > 1)
            {
                spriteBatch.Draw(smallSkullT, smallSkullR[3], Color.Red);
            }
            if (GV.playerR[1].wonRound > 2)
            {
                spriteBatch.Draw(smallSkullT, smallSkullR[5], Color.Red);
            }


            //DRAW CHARACTERS
            if (!GV.playerTwo.facingDir)
            {
                // Player two is drawn before player one, so player one appears on top where they
                // overlap. facingDir false draws the frame as stored; true draws it mirrored.
                spriteBatch.Draw(GV.playerTwo.frame[GV.playerTwo.currentFrame], GV.playerTwo.position, Color.White);

                if (GV.playerTwo.projectileAlive == true)
                {
                    // The shot is drawn rotated by ProjAng with its origin at half the texture
                    // size, so projectilePos is the sprite's centre and its pivot rather than its
                    // top-left corner.
                    spriteBatch.Draw(GV.playerTwo.frame[8], new Rectangle((int)GV.playerTwo.projectilePos.X,
                        (int)GV.playerTwo.projectilePos.Y, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height),
                        null, Color.White, GV.playerTwo.ProjAng, new Vector2(GV.playerTwo.frame[8].Width / 2f,
                        GV.playerTwo.frame[8].Height / 2f), SpriteEffects.None, 0);
                }

                // For character 3 in special frame 3, the idle frame 0 is drawn over the special
                // frame at the same position.
                if (GV.playerTwo.currentFrame == 3 && GV.playerTwo.Character == 3)
                {
                    spriteBatch.Draw(GV.playerTwo.frame[0], GV.playerTwo.position, Color.White);
                }

            }
            else
            {
                // The mirrored draw uses a zero origin and the frame's own size, so flipping keeps
                // the same top-left corner instead of shifting the sprite by its width.
                spriteBatch.Draw(GV.playerTwo.frame[GV.playerTwo.currentFrame],
                    new Rectangle((int)GV.playerTwo.position.X, (int)GV.playerTwo.position.Y,
                        GV.playerTwo.frame[GV.playerTwo.currentFrame].Width, GV.playerTwo.frame[GV.playerTwo.currentFrame].Height),
                        null, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);


                if (GV.playerTwo.projectileAlive == true)
                {
                    spriteBatch.Draw(GV.playerTwo.frame[8], new Rectangle((int)GV.playerTwo.projectilePos.X,
                        (int)GV.playerTwo.projectilePos.Y,GV.playerTwo.frame[8].Width,GV.playerTwo.frame[8].Height),
                        null, Color.White, GV.playerTwo.ProjAng, new Vector2(GV.playerTwo.frame[8].Width/2f,
                        GV.playerTwo.frame[8].Height/2f), SpriteEffects.FlipHorizontally, 0);
                }
                if (GV.playerTwo.currentFrame == 3 && GV.playerTwo.Character == 3)
                {
                    spriteBatch.Draw(GV.playerTwo.frame[0], new Rectangle((int)GV.playerTwo.position.X, (int)GV.playerTwo.position.Y,
                        GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height), null, Color.White, 0, new Vector2(0, 0),
                        SpriteEffects.FlipHorizontally, 0);
                }
            }

            // Player one uses the same rules as player two above, only later in the draw order.
            if (!GV.playerOne.facingDir)
            {
                spriteBatch.Draw(GV.playerOne.frame[GV.playerOne.currentFrame], GV.playerOne.position, Color.White);

                if (GV.playerOne.projectileAlive == true)
                {
                    spriteBatch.Draw(GV.playerOne.frame[8], new Rectangle((int)GV.playerOne.projectilePos.X,
                        (int)GV.playerOne.projectilePos.Y, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height),
                        null, Color.White, GV.playerOne.ProjAng, new Vector2(GV.playerOne.frame[8].Width / 2f,
                        GV.playerOne.frame[8].Height / 2f), SpriteEffects.None, 0);
                }

                if (GV.playerOne.currentFrame == 3 && GV.playerOne.Character == 3)
                {
                    spriteBatch.Draw(GV.playerOne.frame[0], GV.playerOne.position, Color.White);
                }
            }
            else
            {
                spriteBatch.Draw(GV.playerOne.frame[GV.playerOne.currentFrame],
                    new Rectangle((int)GV.playerOne.position.X, (int)GV.playerOne.position.Y,
                        GV.playerOne.frame[GV.playerOne.currentFrame].Width, GV.playerOne.frame[GV.playerOne.currentFrame].Height)
                        , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);

                if (GV.playerOne.projectileAlive == true)
                {
                    spriteBatch.Draw(GV.playerOne.frame[8], new Rectangle((int)GV.playerOne.projectilePos.X,
                        (int)GV.playerOne.projectilePos.Y, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height),
                        null, Color.White, GV.playerOne.ProjAng, new Vector2(GV.playerOne.frame[8].Width / 2f,
                        GV.playerOne.frame[8].Height / 2f), SpriteEffects.FlipHorizontally, 0);
                }
            
                if (GV.playerOne.currentFrame == 3 && GV.playerOne.Character == 3)
                {
                    spriteBatch.Draw(GV.playerOne.frame[0],
                        new Rectangle((int)GV.playerOne.position.X, (int)GV.playerOne.position.Y,
                        GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height), null, Color.White, 0, new Vector2(0, 0)
                        , SpriteEffects.FlipHorizontally, 0);

                }
            }
            
            // Effects are drawn after both fighters so splashes, explosions and clashes appear on
            // top of them.
            for (int i = 0; i < maxblobs; i++)
            {
                blobBlood[i].drawParticle(spriteBatch);
            }

            explosion[0].drawParticleX(spriteBatch);
            explosion[1].drawParticleX(spriteBatch);

            smash[0].drawParticleZ(spriteBatch);

            // The wipe is drawn after everything else in the arena so it covers the whole fight as
            // it slides in.
            if (GV.callWipeOn == true)
                pirateScreenWipeOn(graphics, spriteBatch, GV);

            //******************LOAD FOR THE NEXT ROUND
            if (GV.WipeFull==true)
            {
                // Runs on every frame WipeFull is true, both while the wipe fully covers the
                // screen and while it slides back out, so the fighters are held at their start
                // spots with 100 hitpoints until it clears. At width 1280 with a 128 px idle
                // frame, player one starts at X 128 and player two at 1280 - 256 = 1024.
                GV.playerOne.position.X = GV.playerOne.frame[0].Width;
                GV.playerOne.position.Y = tHeight / 2;
                GV.playerOne.currentFrame = 0;
                GV.playerOne.velocity.X = 2;
                GV.playerOne.velocity.Y = 4;
                GV.playerOne.hitpoints = 100;

                GV.playerTwo.position.X = tWidth -2*GV.playerTwo.frame[0].Width;
                GV.playerTwo.position.Y = tHeight / 2;
                GV.playerTwo.currentFrame = 0;
                GV.playerTwo.velocity.X = 2;
                GV.playerTwo.velocity.Y = 4;
                GV.playerTwo.facingDir = true;
                GV.playerTwo.hitpoints = 100;

                // Clearing callWipeOn here makes the next check true in this same frame, so the
                // wipe starts sliding off at once; clearing wipping lets the next knockout be
                // scored again.
                GV.wipping = false;
                GV.callWipeOn = false;
            }
            if (GV.WipeFull == true &&
                GV.callWipeOn == false)
            {
                // Only an exact match with VSNoRoundsToWin ends the match. If both sides reach it
                // on the same wipe, neither branch runs, so no win or loss is recorded, yet the
                // rounds still reset and the mode still changes.
                if(GV.playerR[0].wonRound==GV.VSNoRoundsToWin||
                   GV.playerR[1].wonRound==GV.VSNoRoundsToWin)
                {
                    if (GV.playerR[0].wonRound == GV.VSNoRoundsToWin
                        &&GV.playerR[1].wonRound != GV.VSNoRoundsToWin)
                    {
                        // wins and losses are indexed by Character (0 to 9), so each side's record
                        // is kept per character used, with totals tracked separately.
                        GV.playerR[0].wins[GV.playerOne.Character]++;
                        GV.playerR[0].TotalVsWins++;
                        GV.playerR[1].TotalVSLosses++;
                        GV.playerR[1].losses[GV.playerTwo.Character]++;
                    }
                    else if (GV.playerR[0].wonRound != GV.VSNoRoundsToWin &&
                        GV.playerR[1].wonRound == GV.VSNoRoundsToWin)
                    {
                        GV.playerR[1].wins[GV.playerTwo.Character]++;
                        GV.playerR[1].TotalVsWins++;
                        GV.playerR[0].TotalVSLosses++;
                        GV.playerR[0].losses[GV.playerOne.Character]++;
                    }
                    
                    // winPer is wins / (wins + losses) * 100, so it runs from 0 to 100. For
                    // example, 3 wins and 1 loss gives 3/4*100 = 75.
                    GV.playerR[0].winPer[GV.playerOne.Character]=(float)GV.playerR[0].wins[GV.playerOne.Character]/
                        (GV.playerR[0].wins[GV.playerOne.Character] + GV.playerR[0].losses[GV.playerOne.Character])*100;

                    // Player two's rate is worked out the same way from its own per-character
                    // counts.
                    GV.playerR[1].winPer[GV.playerTwo.Character] = (float)
                        GV.playerR[1].wins[GV.playerTwo.Character] /
                        (GV.playerR[1].wins[GV.playerTwo.Character] + GV.playerR[1].losses[GV.playerTwo.Character]) * 100;

                    // Resetting both tallies stops this block repeating on later frames while
                    // WipeFull stays true, so the result is recorded once per match.
                    GV.playerR[0].wonRound = 0;
                    GV.playerR[1].wonRound = 0;

                    // Sends play back to the "vsS" mode with every confirm flag cleared.
                    // loadComplete goes false here and becomes true again only at the end of
                    // LoadCharacterSelected.
                    GV.gameMode = "vsS";
                    GV.loadComplete = false;
                    GV.confirm1 = false;
                    GV.confirm2 = false;
                    GV.confirmedP1 = false;
                    GV.confirmedP2 = false;
                   
                }
                // Called on every frame WipeFull is true. The wipe-on finish left WipeStarted
                // false, so the first call only sets WipeStarted and the sound flag; later calls
                // slide the wipe left.
                pirateScreenWipeOff(graphics, spriteBatch, GV);
            }
        }
        
        //update the X,Y,Z direction according to character used..
        //and the animation.
        public void UpdateSpecial(Player P, Player P2, gameVariables GV)
        {
            //if character is orange and projectile is alive
            if (P.Character == 4)
            {
                // Character 4's shot rises 4 px per frame until it grabs; after that it stops
                // moving and keeps the opponent in hit frame 6 every frame. Its angle is forced to
                // 0, so it never spins.
                if (P.projectileAlive == true)
                {
                    if(P.grabbed==false)
                    P.projectilePos.Y -= 4;
                    else
                        P2.currentFrame = 6;

                    P.ProjAng = 0;
                }

            }
            //if character is fred
            if (P.Character == 5)
            {
                // When character 5 starts special frame 3 facing true, it steps left by 0.8 of the
                // special frame's width once per special, guarded by donePSA; UpdateFrame adds the
                // same amount back when the frame ends. For a 200 px frame that is a 160 px shift.
                if
                    (P.facingDir == true &&
                    P.currentFrame == 3 && P.donePSA == false)
                {
                    P.position.X -= (int)(0.8f * P.frame[P.currentFrame].Width);
                    P.donePSA = true;
                }
                // While character 5 is drawing in, the opponent is held in hit frame 6, pulled 3
                // px per frame toward it and snapped to its height.
                if (P.drawIn == true)
                {
                    P2.currentFrame = 6;
                    // Facing false pulls while the opponent's X is right of character 5's X;
                    // facing true pulls while it is left of character 5's X plus the special
                    // frame's width. Once past that line the pull stops, but the hold continues.
                    if (P2.position.X > P.position.X && P.facingDir == false)
                    {
                        P2.position.X -= 3;
                        P2.position.Y = P.position.Y;
                    }
                    if (P2.position.X < P.position.X + P.frame[3].Width && P.facingDir == true)
                    {
                        P2.position.X += 3;
                        P2.position.Y = P.position.Y;
                    }



                }
            }
            //if cahracter is purple
            if (P.Character == 7 && P.projectileAlive == true)
            {
                // Character 7's shot drifts 1 px per frame along projectileDir and turns 0.01
                // radians per frame, so it rolls slowly in the direction it travels.
                if (P.projectileDir == false)
                {
                    P.ProjAng += 0.01f;
                    P.projectilePos.X += 1;
                }
                else
                {
                    P.ProjAng -= 0.01f;
                    P.projectilePos.X -= 1;
                }

                // The shot sinks 1 px per frame until its bottom edge reaches the screen bottom (Y
                // = tHeight - frame 8 height), then it is held there.
                if (P.projectilePos.Y < tHeight - P.frame[8].Height)
                {
                    P.projectilePos.Y += 1;
                }
                if (P.projectilePos.Y > tHeight - P.frame[8].Height)
                {
                    P.projectilePos.Y = tHeight - P.frame[8].Height;
                }

                // update decrements pojectileCounter before this runs, so the shot sees 1 on its
                // last living frame and explodes there, then dies on the next frame when the
                // counter reaches 0. Slot 0 is used if idle; otherwise slot 1 is started even if
                // it is already running.
                if (P.pojectileCounter == 1)
                {
                    if (explosion[0].alive == false)
                    {

                        explosion[0].startParticleX((int)P.projectilePos.X,
                        (int)P.projectilePos.Y);
                        GV.soundExplo = true;
                    }
                    else
                    {
                        explosion[1].startParticleX((int)P.projectilePos.X,
                            (int)P.projectilePos.Y);
                        GV.soundExplo = true;
                    }
                }
            }
            //special dash, rabit, tomate, nightmare
            if (P.currentFrame == 3)
            {
                // Character 6's special leaps toward where facingDir points at 3× horizontal
                // speed. It rises 3× vertical speed while frameCounter is below 60% of the
                // special's duration, then falls at 2×. With the duration of 90 loaded for it and
                // velocity.Y 4, it rises 12 px per frame up to counter 54, then drops 8 px per
                // frame.
                if (P.Character == 6)
                {
                    if (P.facingDir == true)
                    {
                        P.position.X -= 3 * P.velocity.X;
                    }
                    if (P.facingDir == false)
                    {
                        P.position.X += 3 * P.velocity.X;
                    }
                    if (P.frameCounter < (int)(0.6 * P.frameDuration[3]))
                    {
                        P.position.Y -= 3 * P.velocity.Y;
                    }
                    else
                    {
                        P.position.Y += 2 * P.velocity.Y;
                    }

                    // The dash is kept inside the screen here rather than left to CollisionWall,
                    // so the leap can never carry the sprite past either edge.
                    if (P.position.X + P.frame[P.currentFrame].Width >= tWidth)
                    {
                        P.position.X = tWidth - P.frame[P.currentFrame].Width;
                    }
                    if (P.position.X <= 0)
                    {
                        P.position.X = 0;
                    }
                }

                // Character 9 mirrors its X across the screen at half the special's duration, once
                // per special; teleportComplete is cleared when frame 3 ends. At width 1280 an X
                // of 300 becomes 980; the left edge is mirrored, so the sprite lands one width off
                // a true mirror image.
                if (P.Character == 9 && P.frameCounter >= (int)(0.5 * P.frameDuration[3]) &&
                    P.teleportComplete == false)
                {
                    if (P.facingDir == true)
                    {
                        P.position.X = tWidth - P.position.X;
                    }
                    if (P.facingDir == false)
                    {
                        P.position.X = tWidth - P.position.X;
                    }
                    P.teleportComplete = true;

                }

                //special attack gibus, spade, cobra
                if (P.Character == 0)
                {
                    // Character 0 lunges 5× horizontal speed per frame (10 px at the reset speed
                    // of 2) while attackFrame is set. Once attackFrame clears, which
                    // CollisionAttacks does on contact, the counter jumps to 30 frames before the
                    // end: with its duration of 100 it goes to 70, so the special ends soon after
                    // the hit.
                    if (P.facingDir == false && P.attackFrame == true)
                    {
                        P.position.X += 5 * P.velocity.X;
                    }
                    else if (P.facingDir == true && P.attackFrame == true)
                    {
                        P.position.X -= 5 * P.velocity.X;
                    }

                    if (P.attackFrame != true && P.frameCounter< P.frameDuration[3] - 30)
                    {
                        P.frameCounter = P.frameDuration[3] - 30;
                    }
                }
                // During its special, character 1 is kept no lower than tHeight - 1.2× the special
                // frame's height; at 720 high with a 200 px frame that is Y 480.
                if (P.Character == 1)
                {
                    if(P.position.Y > tHeight - (int)(1.2f * P.frame[P.currentFrame].Height))
                    P.position.Y = tHeight - (int)(1.2f * P.frame[P.currentFrame].Height);
                }

                // Once per special, guarded by donePSA, character 1 shifts left by 0.2 of the
                // special frame's width whichever way it faces. UpdateFrame moves it back right by
                // the same amount and down by 0.2 of the height when the frame ends.
                if (P.Character == 1 && P.donePSA == false)
                {
                    if (P.facingDir == false)
                    {
                        P.position.X -= (int)(0.2f * P.frame[P.currentFrame].Width);
                    }
                    else
                    {
                        P.position.X -= (int)(0.2f * P.frame[P.currentFrame].Width);
                    }
                    if (P.position.Y > tHeight - (int)(1.2f * P.frame[P.currentFrame].Height))
                        P.position.Y = tHeight - (int)(1.2f * P.frame[P.currentFrame].Height);

                    P.donePSA = true;
                }


            }

            //special ranged attack fri, ginbus
            if (P.Character == 2 && P.projectileAlive == true)
            {
                // Character 2's shot flies at 5× horizontal speed (10 px per frame at the reset
                // speed) along projectileDir and spins 0.1 radians per frame.
                if (P.projectileDir == false)
                {
                    P.projectilePos.X += 5 * P.velocity.X;
                }
                else
                {
                    P.projectilePos.X -= 5 * P.velocity.X;
                }

                P.ProjAng += 0.1f;
            }

            // Character 8's shot moves at 2× horizontal speed; with ProjDiag set it also descends
            // by velocity.Y each frame, giving a 2:1 slope when the speeds are 2 and 4... here 4
            // px across and 4 px down per frame.
            if (P.Character == 8 && P.projectileAlive == true)
            {
                if (P.projectileDir == false)
                {
                    P.projectilePos.X += 2 * P.velocity.X;
                }
                else
                {
                    P.projectilePos.X -= 2 * P.velocity.X;
                }

                if (P.ProjDiag == true)
                {
                    P.projectilePos.Y += P.velocity.Y;
                }
                P.ProjAng += 0.1f;
            }
            //boomer, teasan
            if (P.Character == 3 && P.projectileAlive == true)
            {
                // Character 3's shot climbs 2× vertical speed per frame until its Y is no longer
                // above 0, then reachedPCB latches and it drops at the same rate for the rest of
                // its flight. Nothing here clears reachedPCB.
                if (P.projectileDir == false)
                {
                    P.projectilePos.X += 2 * P.velocity.X;
                    if (P.projectilePos.Y > 0
                        && P.reachedPCB == false)
                    {
                        P.projectilePos.Y -= 2 * P.velocity.Y;
                    }
                    else
                    {
                        P.projectilePos.Y += 2 * P.velocity.Y;
                        P.reachedPCB = true;
                    }



                }
                else
                {
                    P.projectilePos.X -= 2 * P.velocity.X;

                    if (P.projectilePos.Y > 0
                        && P.reachedPCB == false)
                    {
                        P.projectilePos.Y -= 2 * P.velocity.Y;
                    }
                    else
                    {
                        P.projectilePos.Y += 2 * P.velocity.Y;
                        P.reachedPCB = true;
                    }

                }

            }

            // A shot ends once it passes the right edge, once it is fully past the left edge (X at
            // or below minus its width), or once it reaches the bottom; the bottom test does not
            // apply to character 4.
            if (P.projectileAlive==true)
            {
                if (P.projectilePos.X > tWidth)
                {
                    P.projectileAlive = false;
                }
                if (P.projectilePos.X <= -P.frame[8].Width)
                {
                    P.projectileAlive = false;
                }
                if(P.projectilePos.Y>=tHeight && P.Character!=4)
                {
                    P.projectileAlive = false;
                }
            }
            
        }

        /// <summary>
        /// Moves one step per frame from the input flags and then clears them, so input must set
        /// them again each frame for movement to continue. Left wins over right when both are set;
        /// both dashes apply and cancel out. For character 5 in frame 3 nothing runs, so the flags
        /// stay set and act when the special ends.
        /// </summary>
        public void UpdateLR(Player P)
        {
            //if character is not special
            if ((P.Character == 5 && P.currentFrame != 3) || P.Character != 5)
            {
                if (P.movingL == true)
                {
                    P.position.X -= P.velocity.X;

                }
                else if (P.movingR == true)
                {
                    P.position.X += P.velocity.X;
                }
                P.movingL = false;
                P.movingR = false;

                //dashing
                if (P.dashingL == true)
                {
                    P.position.X -= P.dashUnit;
                }
                if (P.dashingR == true)
                {
                    P.position.X += P.dashUnit;
                }
                P.dashingL = false;
                P.dashingR = false;
            }
        }

        /// <summary>
        /// A jump rises by velocity.Y per frame until Y reaches tHeight/2 - maxJump, then falls
        /// until tHeight/2 + maxBounce. While falling, both blocks add the sideways drift, so the
        /// drift is twice as fast on the way down. With height 720, maxJump 100 and speed 4, it
        /// climbs from about 360 to 260 in 25 frames.
        /// </summary>
        public void UpdateJump(Player P)
        {
            if (P.jumping == true)
            {
                if (P.jumpInputFinished == false)
                {
                    P.position.Y -= P.velocity.Y;
                }
                // JumpDirRight 1 drifts right, 2 drifts left; any other value jumps straight up.
                if (P.JumpDirRight == 1)
                {
                    P.position.X += P.velocity.X;
                }
                else if (P.JumpDirRight == 2)
                {
                    P.position.X -= P.velocity.X;
                }
                // On the frame the top is reached, the falling block below also runs, so that
                // frame's net vertical move is zero.
                if (P.position.Y <= tHeight / 2 - P.maxJump)
                {
                    P.jumpInputFinished = true;
                }
            }


            //go back the other way
            if (P.jumpInputFinished == true && P.jumping == true)
            {
                P.position.Y += P.velocity.Y;

                if (P.JumpDirRight == 1)
                {
                    P.position.X += P.velocity.X;
                }
                else if (P.JumpDirRight == 2)
                {
                    P.position.X -= P.velocity.X;
                }
                // The jump ends at maxBounce below the rest line, which is the bottom of the idle
                // bounce range, so NeutralBounce takes over from there.
                if (P.position.Y >= tHeight / 2 + P.maxBounce)
                {
                    P.jumping = false;
                    P.jumpInputFinished = false;

                }
            }
        }

        /// <summary>
        /// facingDir becomes true for the fighter with the larger X (its opponent is to its left)
        /// and false for the other. Only idle fighters (frame 0) turn, so a move keeps its facing
        /// to the end; with equal X nothing changes.
        /// </summary>
        public void UpdateDir(Player P1, Player P2)
        {
            if (P1.position.X > P2.position.X)
            {
                if (P1.currentFrame != 7 && P1.currentFrame == 0)
                    P1.facingDir = true;
                if (P2.currentFrame != 7 && P2.currentFrame == 0)
                    P2.facingDir = false;
            }
            else if (P1.position.X < P2.position.X)
            {
                if (P1.currentFrame != 7 && P1.currentFrame == 0)
                    P1.facingDir = false;
                if (P2.currentFrame != 7 && P2.currentFrame == 0)
                    P2.facingDir = true;

            }
        }

        public void UpdateFrame(Player P)
        {
            //*******************CHECK THE FRAMES, IF IDLE SET THE FLAGS BACK TO FALSE

            if (P.facingDir && P.currentFrame == 2 && P.NCY2 == true)
            {
                // When attack frame 2 begins facing true with NCY2 set, the fighter shifts left by
                // a third of the frame 2 width; at 150 px that is 50 px. The shift is undone when
                // frame 2 ends, and since facing only changes when idle the two shifts cancel.
                P.position.X = (int)(P.position.X - P.frame[2].Width / 3f);
                P.NCY2 = false;
            }

            //check all frames duration to change back to idle()
            if (P.currentFrame == 1 && P.frameDuration[1] <= P.frameCounter)
            {
                // Frames 1, 2, 3, 4, 5 and 6 each return to idle once frameCounter reaches that
                // frame's duration. Frame 0 has no expiry, and knockout frame 7 is never cleared
                // here.
                P.currentFrame = 0;
                P.frameCounter = 0;
            }
            else if (P.currentFrame == 4 && P.frameDuration[4] <= P.frameCounter)
            {
                P.currentFrame = 0;
                P.frameCounter = 0;
            }
            else if (P.currentFrame == 5 && P.frameDuration[5] <= P.frameCounter)
            {
                P.currentFrame = 0;
                P.frameCounter = 0;
            }
            else if (P.currentFrame == 2 && P.frameDuration[2] <= P.frameCounter)
            {
                P.currentFrame = 0;
                P.frameCounter = 0;
                // Ending an attack also clears attackFrame, so a hit that never landed cannot
                // carry over into the next attack.
                P.attackFrame = false;
                if (P.facingDir)
                {
                    P.position.X = (int)(P.position.X + P.frame[2].Width / 3f);
                }

            }
            else if (P.currentFrame == 3 && P.frameDuration[3] <= P.frameCounter)
            {
                // Ending a special clears every special-only flag: attackFrame, the teleport latch
                // and any draw-in hold. The character 5 and character 1 blocks undo the shifts
                // made in UpdateSpecial when frame 3 began.
                P.currentFrame = 0;
                P.frameCounter = 0;
                P.attackFrame = false;
                P.teleportComplete = false;
                P.drawIn = false;
                if (P.Character == 5 && P.facingDir == true && P.donePSA == true)
                {
                    P.position.X += (int)(0.8f * P.frame[3].Width);
                    P.donePSA = false;
                }
                if (P.Character == 1)
                {
                    P.position.Y += (int)(0.2f * P.frame[3].Height);
                    if (P.facingDir == false)
                    {
                        P.position.X += (int)(0.2f * P.frame[3].Width);
                    }
                    else
                    {
                        P.position.X += (int)(0.2f * P.frame[3].Width);
                    }
                }
            }
            else if (P.currentFrame == 6 && P.frameDuration[6] <= P.frameCounter)
            {
                P.currentFrame = 0;
                P.frameCounter = 0;
            }
        }

        /// <summary>
        /// Pushes overlapping bodies apart, each by its own horizontal speed. Only player one's
        /// top-left point is tested against player two's vertical span, with player one's
        /// horizontal midpoint compared against player two's left edge (facing false) or player
        /// two's midpoint against player one's left edge (facing true). update skips this while
        /// either fighter is drawing in.
        /// </summary>
        public void CollisionPlayers(Player P1, Player P2)
        {
            //if character is facing left
            if (!P1.facingDir && P1.position.Y >= P2.position.Y && 
                P1.position.Y <= P2.position.Y + P2.frame[P2.currentFrame].Height
                    && P1.position.X + P1.frame[P1.currentFrame].Width / 2 > P2.position.X)
            {
                P1.position.X -= P1.velocity.X * 1;
                P2.position.X += P2.velocity.X * 1;
            }
            if (P1.facingDir && P1.position.Y >= P2.position.Y &&
                P1.position.Y <= P2.position.Y + P2.frame[P2.currentFrame].Height
                    && P1.position.X < P2.position.X + P2.frame[P2.currentFrame].Width / 2)
            {
                P2.position.X -= P2.velocity.X * 1;
                P1.position.X += P1.velocity.X * 1;
            }
        }

        public void CollisionWall(Player P)
        {
            // A fighter with facingDir false is stopped at the left edge, except character 5
            // during its special.
            if (P.position.X < 0 && P.facingDir == false)
            {
                //if not during special dash(fred)
                if (P.Character != 5 || P.currentFrame != 3)
                    P.position.X = 0;

            }
            // With facingDir true the fighter is moved back only once the whole sprite is past the
            // left edge, and it is placed one sprite width in from that edge.
            if (P.position.X + P.frame[P.currentFrame].Width < 0 && P.facingDir == true)
            {
                P.position.X = P.frame[P.currentFrame].Width;
            }
            if (P.position.X + P.frame[P.currentFrame].Width > tWidth && P.facingDir == true)
            {
                P.position.X = tWidth - P.frame[P.currentFrame].Width;
            }
            // For facingDir false, character 5's special leaves early and may run past the right
            // edge; every other case is clamped so the sprite's right side sits at tWidth.
            if (P.position.X + P.frame[P.currentFrame].Width > tWidth && P.facingDir == false)
            {
                if (P.Character == 5 && P.currentFrame == 3)
                    return;
                P.position.X = tWidth - P.frame[P.currentFrame].Width;
            }
        }

        /// <summary>
        /// Handles shots in two stages: shot against shot, then P1's shot against P2's body. The
        /// box refresh calls run before each Intersects test so the rectangles match this frame's
        /// positions.
        /// </summary>
        public void CollisionProjectiles(Player P1, Player P2, gameVariables GV)
        {
            if (P1.projectileAlive && P2.projectileAlive)
            {
                P1.updateProjectieAttackBox();
                P2.updateProjectieAttackBox();

                // A clash always plays the smash at P1's shot position. Two character 7 shots
                // start both explosions; one character 7 shot starts only slot 0.
                if (P1.attackBox[8].Intersects(P2.attackBox[8]))
                {
                    smash[0].startParticleZ((int)P1.projectilePos.X,
                        (int)P1.projectilePos.Y);
                    GV.soundProjCol = true;

                    if (P1.Character == 7 && P2.Character == 7)
                    {
                        explosion[0].startParticleX((int)P1.projectilePos.X,
                        (int)P1.projectilePos.Y);
                        explosion[1].startParticleX((int)P1.projectilePos.X,
                            (int)P1.projectilePos.Y);
                        GV.soundExplo = true;
                    }
                    else if (P1.Character == 7 || P2.Character == 7)
                    {
                        explosion[0].startParticleX((int)P1.projectilePos.X,
                            (int)P1.projectilePos.Y);
                        GV.soundExplo = true;

                    }

                    // Character 4 shots survive a clash; every other shot ends. The second stage
                    // below still tests a surviving shot in the same frame.
                    if (P1.Character != 4)
                    {
                        P1.projectileAlive = false;

                    }
                    if (P2.Character != 4)
                    {
                        P2.projectileAlive = false;

                    }

                }
            }

            if (P1.projectileAlive)
            {
                P1.updateProjectieAttackBox();
                P2.updateHitBox();

                if (P1.attackBox[8].Intersects(P2.hitBox[P2.currentFrame]))
                {
                    // A blocking defender (frame 1) takes 2 damage. Otherwise character 4's first
                    // touch does 3 damage and grabs, later touches only hold; any other shot does
                    // 10 damage, starts knockback at full hitbackAmmount and spawns a blood
                    // splash.
                    if (P2.currentFrame == 1)
                    {
                        P2.hitpoints -= 2;
                    }
                    else if (P2.currentFrame != 1)
                    {
                        if (P1.Character == 4 && P1.grabbed == false)
                        {
                            P2.hitpoints -= 3;
                            P2.currentFrame = 6;
                            P1.grabbed = true;
                        }
                        else if (P1.Character == 4 && P1.grabbed == true)
                        {
                            P2.currentFrame = 6;
                            P1.grabbed = true;
                        }
                        else
                        {
                            P2.hitpoints -= 10;
                            P2.currentFrame = 6;
                            P2.hitBack = true;
                            P2.hitbackCounter = P2.hitbackAmmount;
                            for (int i = 0; i < maxblobs; i++)
                            {
                                if (blobBlood[i].alive == false)
                                {
                                    blobBlood[i].startParticle(P2);
                                    break;
                                }
                            }
                        }
                    }

                    // Character 7's shot also explodes on a body hit, always in slot 0.
                    if (P1.Character == 7)
                    {
                        explosion[0].startParticleX((int)P1.projectilePos.X,
                          (int)P1.projectilePos.Y);
                        GV.soundExplo = true;
                    }
                    if (P1.Character != 4)
                    {
                        P1.projectileAlive = false;

                    }

                    // Only a blocking defender is still in frame 1 at this point, since every
                    // other outcome set frame 6, so knockback is cancelled for blocked shots.
                    if (P2.currentFrame == 1)
                    {
                        P2.hitBack = false;
                        P2.hitbackCounter = 0;
                    }

                }
            }
        }

        /// <summary>
        /// Resolves melee: attack frame 2 while attackFrame is set, and special frame 3. A hit does
        /// 10 damage, forces hit frame 6, starts knockback and spawns a splash; a blocking defender
        /// (frame 1) takes 2 instead. attackFrame is cleared after contact, so each swing hits at
        /// most once.
        /// </summary>
        public void CollisionAttacks(Player P1, Player P2, gameVariables GV)
        {

            //special attack
            if (P1.attackFrame && P1.currentFrame == 2)
            {

                // While P1 holds P2 (grab or draw-in), P2 is put back to idle for the test so that
                // P2's idle hitbox is used and the hit lands for full damage; if nothing hits, P2
                // goes back to frame 6 below.
                if (P1.grabbed == true || P1.drawIn == true)
                {
                    P2.currentFrame = 0;
                }

                P1.updateAttackBox();
                P2.updateHitBox();

                if (P1.attackBox[2].Intersects(P2.hitBox[P2.currentFrame]))
                {
                    if (P2.currentFrame == 1 && P1.attackFrame == true)
                    {
                        P2.hitpoints -= 2;
                    }
                    else if (P2.currentFrame != 1 && P1.attackFrame == true)
                    {
                        if (P2.currentFrame == 2 || P2.currentFrame == 3) //when both punching or special attacking..
                        {
                            P1.attackFrame = false;
                            // P1's attackFrame is cleared before the swapped call, so the
                            // defender's own attack resolves first, and the nested call cannot
                            // recurse back into this frame-2 branch. Execution then carries on, so
                            // P1's hit still lands afterward.
                            CollisionAttacks(P2, P1, GV);
                        }

                        P2.hitpoints -= 10;
                        P2.currentFrame = 6;
                        P2.hitBack = true;
                        P2.hitbackCounter = P2.hitbackAmmount;

                        // A landed strike ends P1's grab or draw-in, releasing the held fighter.
                        if (P1.grabbed == true || P1.drawIn == true)
                        {
                            P1.grabbed = false;
                            P1.drawIn = false;
                        }

                        for (int i = 0; i < maxblobs; i++)
                        {
                            if (blobBlood[i].alive == false)
                            {
                                blobBlood[i].startParticle(P2);
                                break;
                            }
                        }
                    }

                    P1.attackFrame = false;
                }
                if (P1.grabbed == true || P1.drawIn == true)
                {
                    P2.currentFrame = 6;
                }
            }


            if (P1.currentFrame == 3)
            {

                P1.updateAttackBox();
                P2.updateHitBox();

                if (P1.attackBox[3].Intersects(P2.hitBox[P2.currentFrame]))
                {

                    // Characters 2 and 3 size their special box to their shot (see
                    // LoadCharacterSelected), so their special only counts while the shot is
                    // alive; every other character counts with no such condition.
                    if (((P1.Character == 2 || P1.Character == 3) && P1.projectileAlive == true)
                        || (P1.Character != 3 && P1.Character != 2))
                    {
                        // Character 5's first contact does 2 damage, starts the draw-in and holds
                        // the opponent in frame 6; with attackFrame then cleared, it does not
                        // strike again during this special.
                        if (P1.Character == 5 && P2.currentFrame != 1 && P1.attackFrame == true && P1.drawIn == false)
                        {
                            P2.hitpoints -= 2; //hitpoint reduction for fred
                        }

                        if (P1.Character == 5 && P2.currentFrame != 1 && P1.attackFrame == true)
                        {
                            P1.drawIn = true;
                            P2.currentFrame = 6;
                            P1.attackFrame = false;
                        }
                        else if (P2.currentFrame == 1 && P1.attackFrame == true)
                        {
                            P2.hitpoints -= 2;
                        }
                        else if (P2.currentFrame != 1 && P1.attackFrame == true)
                        {
                            if (P2.currentFrame == 2 || P2.currentFrame == 3) //when both punching or special attacking..
                            {
                                P1.attackFrame = false;
                                CollisionAttacks(P2, P1, GV);
                            }

                            P2.hitpoints -= 10;
                            P2.currentFrame = 6;
                            P2.hitBack = true;
                            P2.hitbackCounter = P2.hitbackAmmount;
                            for (int i = 0; i < maxblobs; i++)
                            {
                                if (blobBlood[i].alive == false)
                                {
                                    blobBlood[i].startParticle(P2);
                                    break;
                                }
                            }
                        }
                    }

                    // After any contact, attackFrame is cleared and any shot is ended, even when
                    // none of the damage branches applied.
                    P1.attackFrame = false;
                    P1.projectileAlive = false;

                }
            }
        }

        //this update is for the neutral animation
        public void NeutralBounce(Player P)
        {
            //if character is above the bounce range, fall back
            if (!P.jumping && P.position.Y < tHeight / 2 - (P.maxBounce + 1))
            {
                // A fighter that is not jumping and sits above the bounce range falls back down by
                // velocity.Y per frame, which returns it after knockback lifts and dashes.
                P.position.Y += P.velocity.Y;
            }

            //if the character currently bounce
            if (P.currentFrame == 0 && !P.jumping && P.currentFrame != 7)
            {
                // The idle bob moves 1 px per frame between tHeight/2 - maxBounce and tHeight/2 +
                // maxBounce, turning at each end with curBounceDown. With height 720 and maxBounce
                // 10 it cycles between 350 and 370, about 40 frames per cycle.
                if (P.position.Y > tHeight / 2 - P.maxBounce && P.curBounceDown == false)
                {
                    P.position.Y -= 1;
                }
                else if (P.position.Y <= tHeight / 2 - P.maxBounce && P.curBounceDown == false)
                {
                    P.curBounceDown = true;
                    P.position.Y += 1;
                }
                else if (P.position.Y < tHeight / 2 + P.maxBounce && P.curBounceDown == true)
                {
                    P.position.Y += 1;
                }
                else if (P.position.Y >= tHeight / 2 + P.maxBounce && P.curBounceDown == true)
                {
                    P.curBounceDown = false;
                    P.position.Y -= 1;
                }
            }
        }

        /// <summary>
        /// Tints each side's small portrait by hitpoints in 10-point bands, from blue at 90 or more
        /// down to red below 30; at 0 or less it shows knockout frame 7 untinted. Player two's
        /// portrait is mirrored.
        /// </summary>
        public void HPbars(Player P1, Player P2, SpriteBatch spriteBatch)
        {

            //player 1
            if (P1.hitpoints >= 90)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Blue, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            // The bands are checked one by one rather than with else; they do not overlap, so
            // exactly one portrait is drawn per side.
            if (P1.hitpoints >= 80 && P1.hitpoints < 90)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.BlueViolet, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints >= 70 && P1.hitpoints < 80)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Green, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints >= 60 && P1.hitpoints < 70)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.GreenYellow, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints >= 50 && P1.hitpoints < 60)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Yellow, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints >= 40 && P1.hitpoints < 50)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Orange, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints >= 30 && P1.hitpoints < 40)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.OrangeRed, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints > 0 && P1.hitpoints < 30)
            {
                spriteBatch.Draw(P1.frame[9], smallcharacterP1, null, Color.Red, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }
            if (P1.hitpoints <= 0)
            {
                spriteBatch.Draw(P1.frame[7], smallcharacterP1, null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);
            }

            //player 2
            if (P2.hitpoints >= 90)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Blue, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 80 && P2.hitpoints < 90)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.BlueViolet, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 70 && P2.hitpoints < 80)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Green, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 60 && P2.hitpoints < 70)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.YellowGreen, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 50 && P2.hitpoints < 60)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Yellow, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 40 && P2.hitpoints < 50)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Orange, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints >= 30 && P2.hitpoints < 40)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.OrangeRed, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints > 0 && P2.hitpoints < 30)
            {
                spriteBatch.Draw(P2.frame[9], smallcharacterP2, null, Color.Red, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
            if (P2.hitpoints <= 0)
            {
                spriteBatch.Draw(P2.frame[7], smallcharacterP2, null, Color.White, 0, new Vector2(0, 0),
                    SpriteEffects.FlipHorizontally, 0);
            }
        }

        //check if knock out
        public void CheckKO(Player P1, gameVariables GV)
        {
            //resurrection
            if (P1.hitpoints > 0)
            {
                // While this fighter has hitpoints, both cry flags for its player number are
                // cleared so the next knockout can raise them again. playerNumber is set in
                // LoadCharacterSelected.
                if (P1.playerNumber == 1)
                {
                    GV.noCryVoiceP1 = false;
                    GV.noCryVoiceAPP1 = false;
                }
                if (P1.playerNumber == 2)
                {
                    GV.noCryVoiceP2 = false;
                    GV.noCryVoiceAPP2 = false;
                }
            }

            if (P1.hitpoints <= 0)
            {
                // Knockout forces frame 7, which UpdateFrame never clears, so the fighter stays
                // down until the round reset.
                P1.currentFrame = 7;

                // The noCryVoiceAPP flags latch so each knockout raises noCryVoiceP once, not
                // every frame the fighter stays down.
                if (P1.playerNumber == 1 && GV.noCryVoiceAPP1 == false)
                {
                    GV.noCryVoiceP1 = true;
                    GV.noCryVoiceAPP1 = true;
                }
                if (P1.playerNumber == 2 && GV.noCryVoiceAPP2 == false)
                {
                    GV.noCryVoiceP2 = true;
                    GV.noCryVoiceAPP2 = true;
                }

                // The downed fighter sinks 1 px per frame until its knockout sprite reaches the
                // screen bottom; only then is the wipe requested.
                if (P1.position.Y < (tHeight - P1.frame[7].Height))
                {
                    P1.position.Y += 1;
                }
                else if (GV.callWipeOn == false)
                {
                    GV.callWipeOn = true;
                }
            }

        }

        
       

        //*********SPECIAL EFFECTS 

        //knockback
        public void KnockBack(Player P1)
        {
            // Knockback runs for hitbackCounter frames at 10 px per frame, moving right when
            // facingDir is true and left when false, which is away from the opponent.
            if (P1.currentFrame != 7) //is no knockback when character is dead
            {
                if (P1.hitBack == true &&
                    P1.hitbackCounter > 0)
                {
                    P1.hitbackCounter--;//go back the other way
                    if (P1.facingDir == true)
                    {
                        P1.position.X += 10;
                    }
                    else if (P1.facingDir == false)
                    {
                        P1.position.X -= 10;
                    }

                    // Hitting a screen edge starts a jump drifting back toward the middle (2 =
                    // left, 1 = right), and UpdateJump brings the fighter down.
                    if (P1.position.X + P1.frame[P1.currentFrame].Width > tWidth)
                    {
                        P1.JumpDirRight = 2;
                        P1.jumping = true;
                    }
                    if (P1.position.X < 0)
                    {
                        P1.JumpDirRight = 1;
                        P1.jumping = true;
                    }
                    // Until the jump's top is reached, knockback lifts 30 px per frame and adds 40
                    // px sideways in the jump direction, so a wall bounce throws the fighter back
                    // quickly.
                    if (P1.position.Y > tHeight / 2 - P1.maxJump && P1.jumpInputFinished == false)
                    {

                        P1.position.Y -= 30;

                        if (P1.JumpDirRight == 1)
                        {
                            P1.position.X += 40;
                        }
                        else if (P1.JumpDirRight == 2)
                        {
                            P1.position.X -= 40;
                        }

                    }
                    if (P1.position.Y <= tHeight / 2 - P1.maxJump)
                    {
                        P1.jumpInputFinished = true;

                    }
                }
                else if (P1.hitBack == true &&
                    P1.hitbackCounter <= 0)
                {
                    // When the counter runs out, knockback ends and the counter is refilled to
                    // hitbackAmmount. curBounceDown is set so the idle bob starts moving down.
                    P1.hitBack = false;
                    P1.hitbackCounter = P1.hitbackAmmount;
                    P1.curBounceDown = true;
                }
            }
        }

        //screenwipe effect
        public void pirateScreenWipeOn(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            // The first call parks the wipe fully off the left edge at -(tWidth + 300) and raises
            // the sound flag; later calls slide it 20 px per frame. At width 1280 it starts at
            // -1580 and needs 70 steps to pass -200.
            if (GV.WipeStarted == false)
            {
                WipeRect.X = -(tWidth + 300);
                GV.WipeStarted = true;
                GV.soundWipe = true;
            }
            else
            {
                WipeRect.X += 20;
            }

            // Once X passes -200, the wipe's right end is 100 px past the screen's right edge, so
            // the screen is covered. WipeFull turns on, and WipeStarted is cleared so the wipe-off
            // starts fresh.
            if (WipeRect.X > -200)
            {
                GV.WipeStarted = false;
                GV.WipeFull = true;
            }
            spriteBatch.Draw(WipeTexture, WipeRect, Color.White);

        }

        /// <summary>
        /// The reverse slide: the first call only marks the start and the sound, then the wipe
        /// moves left 20 px per frame until it is fully off-screen again.
        /// </summary>
        public void pirateScreenWipeOff(GraphicsDeviceManager graphics, SpriteBatch spriteBatch, gameVariables GV)
        {
            if (GV.WipeStarted == false)
            {
                GV.WipeStarted = true;
                GV.soundWipe = true;
            }
            else
            {
                WipeRect.X -= 20;
            }

            // Leaving past -(tWidth + 300) ends the transition. Clearing WipeFull stops
            // drawScreen's reset block, and all cry flags are cleared for the next round.
            if (WipeRect.X < -(tWidth + 300))
            {
                GV.WipeStarted = false;
                GV.WipeFull = false;
                GV.callWipeOff = false;

                GV.noCryVoiceAPP1 = false;
                GV.noCryVoiceAPP2 = false;
                GV.noCryVoiceP1 = false;
                GV.noCryVoiceP2 = false;
            }
            spriteBatch.Draw(WipeTexture, WipeRect, Color.White);
        }


        
        /// <summary>
        /// Builds both fighters from CharacterSelectedP1/P2 (0 to 9, loading folders Char1 to
        /// Char10), then resets positions, HUD portraits and player numbers. A value outside 0 to 9
        /// matches no branch and leaves that fighter's frames and Character unchanged.
        /// </summary>
        public void LoadCharacterSelected(gameVariables GV, ContentManager Content)
        {
                GV.confirmedP1 = false;
                GV.confirmedP2 = false;
                GV.confirmP1 = false;
                GV.confirmP2 = false;
                GV.StageSelected = false;

            //for PLAYER ONE:
            if (GV.CharacterSelectedP1 == 0)
            {
                
                // Frame slots used throughout this class: 0 idle, 1 block, 2 attack, 3 special, 4
                // and 5 dashes, 6 hit, 7 knockout, 8 shot (only characters 2, 3, 4, 7 and 8 load
                // one), 9 the portrait tint used by HPbars. The third argument for the special is
                // 100 here and for character 5, 90 for character 6 and 30 for the rest.
                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_SA"), 3, 100, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_NC"), 9, 1, noAttack, noAttack);

                // Boxes start at the frame's full size at (0,0). Index 2 is the attack box and the
                // hitBox array is indexed by the fighter's current frame.
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                GV.playerOne.Character = 0;
            }
            else if (GV.CharacterSelectedP1 == 1)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_H"), 6, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                GV.playerOne.Character = 1;
            }
            else if (GV.CharacterSelectedP1 == 2)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_P"), 8, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                // Character 2's special box is sized to its shot, frame 8, not to the special
                // frame, matching CollisionAttacks' rule that its special only counts while the
                // shot flies.
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                // attackBox[8] is the shot's box, tested in CollisionProjectiles.
                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                GV.playerOne.Character = 2;
            }
            else if (GV.CharacterSelectedP1 == 3)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_P"), 8, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                // While in special frame 3, character 3 is hit with the idle frame's box, like
                // characters 7 and 8 below.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);

                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                GV.playerOne.Character = 3;
            }
            else if (GV.CharacterSelectedP1 == 4)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_P"), 8, 1, noAttack, noAttack);
                // Character 4 loads a shot frame whose box CollisionProjectiles uses for the grab.
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                GV.playerOne.Character = 4;
            }
            else if (GV.CharacterSelectedP1 == 5)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_SA"), 3, 100, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                // Character 5's attack-frame hitbox is half the frame's width, so only its left
                // half can be struck.
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width / 2, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                GV.playerOne.Character = 5;
            }
            else if (GV.CharacterSelectedP1 == 6)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_SA"), 3, 90, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                // Character 6's special-frame hitbox is half the frame's height, keeping only the
                // upper half vulnerable during its leap.
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height / 2);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                GV.playerOne.Character = 6;
            }
            else if (GV.CharacterSelectedP1 == 7)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_P"), 8, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);

                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                GV.playerOne.Character = 7;
            }
            else if (GV.CharacterSelectedP1 == 8)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_P"), 8, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);
                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);
                GV.playerOne.hitBox[3] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);

                GV.playerOne.attackBox[8] = new Rectangle(0, 0, GV.playerOne.frame[8].Width, GV.playerOne.frame[8].Height);

                GV.playerOne.Character = 8;
            }
            else if (GV.CharacterSelectedP1 == 9)
            {

                GV.playerOne.initializeFrames(10);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_N"), 0, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_B"), 1, 5, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_A"), 2, 16, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_SA"), 3, 30, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_FD"), 4, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_BD"), 5, 12, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_H"), 6, 25, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_D"), 7, 1, noAttack, noAttack);
                GV.playerOne.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_NC"), 9, 1, noAttack, noAttack);

                GV.playerOne.attackBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.attackBox[3] = new Rectangle(0, 0, GV.playerOne.frame[3].Width, GV.playerOne.frame[3].Height);

                GV.playerOne.hitBox[0] = new Rectangle(0, 0, GV.playerOne.frame[0].Width, GV.playerOne.frame[0].Height);
                GV.playerOne.hitBox[1] = new Rectangle(0, 0, GV.playerOne.frame[1].Width, GV.playerOne.frame[1].Height);
                GV.playerOne.hitBox[2] = new Rectangle(0, 0, GV.playerOne.frame[2].Width, GV.playerOne.frame[2].Height);
                GV.playerOne.hitBox[4] = new Rectangle(0, 0, GV.playerOne.frame[4].Width, GV.playerOne.frame[4].Height);
                GV.playerOne.hitBox[5] = new Rectangle(0, 0, GV.playerOne.frame[5].Width, GV.playerOne.frame[5].Height);

                GV.playerOne.Character = 9;
            }

            //for PLAYER TWO:
            if (GV.CharacterSelectedP2 == 0)
            {
                // Player two is built with the same tables as player one, so the same character
                // behaves the same on either side.
                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_SA"), 3, 100, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                GV.playerTwo.Character = 0;
            }
            else if (GV.CharacterSelectedP2 == 1)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_H"), 6, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char2\\Char2_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                GV.playerTwo.Character = 1;
            }
            else if (GV.CharacterSelectedP2 == 2)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_P"), 8, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char3\\Char3_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);

                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                GV.playerTwo.Character = 2;
            }
            else if (GV.CharacterSelectedP2 == 3)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_P"), 8, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char4\\Char4_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);

                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.Character = 3;
            }
            else if (GV.CharacterSelectedP2 == 4)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_P"), 8, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char5\\Char5_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);

                GV.playerTwo.Character = 4;
            }
            else if (GV.CharacterSelectedP2 == 5)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_SA"), 3, 100, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width / 2, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                GV.playerTwo.Character = 5;
            }
            else if (GV.CharacterSelectedP2 == 6)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_SA"), 3, 90, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char7\\Char7_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height / 2);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                GV.playerTwo.Character = 6;
            }
            else if (GV.CharacterSelectedP2 == 7)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_P"), 8, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char8\\Char8_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);

                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);

                GV.playerTwo.Character = 7;
            }
            else if (GV.CharacterSelectedP2 == 8)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_P"), 8, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);
                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);
                GV.playerTwo.hitBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);

                GV.playerTwo.attackBox[8] = new Rectangle(0, 0, GV.playerTwo.frame[8].Width, GV.playerTwo.frame[8].Height);

                GV.playerTwo.Character = 8;
            }
            else if (GV.CharacterSelectedP2 == 9)
            {

                GV.playerTwo.initializeFrames(10);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_N"), 0, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_B"), 1, 5, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_A"), 2, 16, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_SA"), 3, 30, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_FD"), 4, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_BD"), 5, 12, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_H"), 6, 25, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_D"), 7, 1, noAttack, noAttack);
                GV.playerTwo.loadFrame(Content.Load<Texture2D>("CharacterFrames\\Char10\\Char10_NC"), 9, 1, noAttack, noAttack);

                GV.playerTwo.attackBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.attackBox[3] = new Rectangle(0, 0, GV.playerTwo.frame[3].Width, GV.playerTwo.frame[3].Height);

                GV.playerTwo.hitBox[0] = new Rectangle(0, 0, GV.playerTwo.frame[0].Width, GV.playerTwo.frame[0].Height);
                GV.playerTwo.hitBox[1] = new Rectangle(0, 0, GV.playerTwo.frame[1].Width, GV.playerTwo.frame[1].Height);
                GV.playerTwo.hitBox[2] = new Rectangle(0, 0, GV.playerTwo.frame[2].Width, GV.playerTwo.frame[2].Height);
                GV.playerTwo.hitBox[4] = new Rectangle(0, 0, GV.playerTwo.frame[4].Width, GV.playerTwo.frame[4].Height);
                GV.playerTwo.hitBox[5] = new Rectangle(0, 0, GV.playerTwo.frame[5].Width, GV.playerTwo.frame[5].Height);

                GV.playerTwo.Character = 9;
            }
            

            //resetpositions
            GV.playerOne.position.X = GV.playerOne.frame[0].Width;
            GV.playerOne.position.Y = tHeight / 2;
            GV.playerOne.currentFrame = 0;
            GV.playerOne.velocity.X = 2;
            GV.playerOne.velocity.Y = 4;
            // A shot, grab or draw-in from the last fight ends with it.
            GV.playerOne.projectileAlive = false;
            GV.playerOne.grabbed = false;
            GV.playerOne.drawIn = false;

            GV.playerTwo.position.X = tWidth -2*GV.playerTwo.frame[0].Width;
            GV.playerTwo.position.Y = tHeight / 2;
            GV.playerTwo.currentFrame = 0;
            GV.playerTwo.velocity.X = 2;
            GV.playerTwo.velocity.Y = 4;
            GV.playerTwo.projectileAlive = false;
            GV.playerTwo.grabbed = false;
            GV.playerTwo.drawIn = false;
            GV.playerTwo.facingDir = true;

            // Setting loadComplete here, after both fighters and their boxes exist, marks the
            // fight ready; drawScreen clears it again when a match ends.
            GV.loadComplete = true;

            // Portraits are half the idle frame's size, placed at 10% and 80% of the width, 10%
            // down the screen.
            smallcharacterP1 = new Rectangle((int)(0.1f * tWidth), (int)(0.1f * tHeight), GV.playerOne.frame[0].Width / 2, GV.playerOne.frame[0].Height / 2);
            smallcharacterP2 = new Rectangle((int)(0.8f * tWidth), (int)(0.1f * tHeight), GV.playerTwo.frame[0].Width / 2, GV.playerTwo.frame[0].Height / 2);

            // The numbers let CheckKO route each fighter's cry flags to the P1 or P2 set.
            GV.playerOne.playerNumber = 1;
            GV.playerTwo.playerNumber = 2;
        }
    }
}
