/*
 * Builds, animates and draws the backdrop for whichever stage `GV.stageNumber` selects.
 * `initialise` loads that stage's background and extra sprites into shared arrays, and `update`
 * moves them a fixed step per call. `drawScreen` then draws them from the same arrays. Because
 * array sizes and meanings differ per stage, `initialise` must run for the current stage number
 * before `update` or `drawScreen` do. `drawScreen` also writes `GV.Twilight` on stage 0, and stage
 * 7 reads that flag in both `update` and `drawScreen`.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace PirateCubes
{
    class Stages
    {
        /// <summary>
        /// Entry count for stages 0 and 1. Their `update` and draw loops run up to this value, so a
        /// larger value needs matching texture loads in those branches.
        /// </summary>
        private int maxPattrons=5;
        private int tHeight;
        private int tWidth;
        private Texture2D stageT;
        private Rectangle Rect;
        private Rectangle BTableR;
        private Texture2D BTableT;
        /// <summary>
        /// Created only for stage 7.
        /// </summary>
        private GameObjects[] skulls;
        /// <summary>
        /// Reused per stage with different meanings: characters on stages 0, 1 and 3, flag frames
        /// on stage 4, wave copies on stage 5 and dock layers on stage 2. The length depends on the
        /// stage.
        /// </summary>
        private Rectangle[] pattronsR;
        private Texture2D[] pattronsT;
        /// <summary>
        /// Direction per bobbing item: true steps the coordinate up by one each update, false steps
        /// it down.
        /// </summary>
        private bool[] down;
        /// <summary>
        /// Stage 1 only: true walks sprite 1 to the right and also decides which way it faces when
        /// drawn.
        /// </summary>
        private bool Right=false;
        /// <summary>
        /// Counts updates; on reaching 21 it resets and flips `Highlighted`. Stages 1, 3 and 4
        /// share it.
        /// </summary>
        private int FrameCounter=0;
        private bool Highlighted = false;
        /// <summary>
        /// Float position for stage 2's dock. Steps of 0.1 would be lost if added straight to the
        /// integer `Rectangle.Y`.
        /// </summary>
        private float move;

        /// <summary>
        /// Each stage branch sets only the fields it uses. `FrameCounter`, `Highlighted` and
        /// `Right` are never reset here, so they keep whatever values they already had.
        /// </summary>
        public void initialise(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content, gameVariables GV)
        {
            tHeight = Height;
            tWidth = Width;
            // Every background is stretched over this full-size rectangle.
            Rect = new Rectangle(0, 0, Width, Height);
           
            move = 0;
            
            if (GV.stageNumber == 6)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage6\\treeTop_background");
               
            }

            if (GV.stageNumber == 3)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage3\\dock_background2");
                // Four rectangles share two textures. `drawScreen` uses rectangles 0 and 1 as the
                // front pair at y 360 and 2 and 3 as the back pair at y 300. Sizes are scaled by
                // 0.8: a 200x300 texture becomes 160x240.
                pattronsR = new Rectangle[4];
                pattronsT = new Texture2D[2];
                pattronsT[0] = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1a_N");
                pattronsT[1] = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1a_A");
                pattronsR[0] = new Rectangle(50, 360, (int)((0.8f) * pattronsT[0].Width), (int)((0.8f) * pattronsT[0].Height));
                pattronsR[1] = new Rectangle(1000, 360, (int)((0.8f) * pattronsT[1].Width), (int)((0.8f) * pattronsT[1].Height));
                pattronsR[2] = new Rectangle(100, 300, (int)((0.8f) * pattronsT[0].Width), (int)((0.8f) * pattronsT[0].Height));
                pattronsR[3] = new Rectangle(980, 300, (int)((0.8f) * pattronsT[1].Width), (int)((0.8f) * pattronsT[1].Height));
                
            }
            
            if (GV.stageNumber == 4)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage4\\mast_background");
                // Both rectangles are the same and sized from `flagIn`, so `flagOut` is drawn
                // stretched to `flagIn`'s size.
                pattronsR = new Rectangle[2];
                pattronsT = new Texture2D[2];
                pattronsT[0] = Content.Load<Texture2D>("Stages\\stage4\\flagIn");
                pattronsT[1] = Content.Load<Texture2D>("Stages\\stage4\\flagOut");
                pattronsR[0] = new Rectangle(550, 70, pattronsT[0].Width, pattronsT[0].Height);
                pattronsR[1] = new Rectangle(550, 70, pattronsT[0].Width, pattronsT[0].Height);
                
            }

            if (GV.stageNumber == 8)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage8\\TheEnd");
                
            }

            if (GV.stageNumber == 5)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage5\\beach_background");
                // Only slot 0 of `pattronsT` is loaded; the three waves are copies of that one
                // texture.
                pattronsR = new Rectangle[3];
                pattronsT = new Texture2D[3];
                down = new bool[3];
                down[0] = true;
                down[1] = true;
                down[2] = true;
                pattronsT[0] = Content.Load<Texture2D>("Stages\\stage5\\waves");
                // `update` keeps waves between y 500 and 600 and x -49 and -1, with one `down`
                // flag driving both axes. Wave 1 (x -5, y 560) steps to x -1, y 564, then the x
                // check flips `down` and it reverses on both axes.
                pattronsR[0] = new Rectangle(-50, 600, pattronsT[0].Width, pattronsT[0].Height);
                pattronsR[1] = new Rectangle(-5, 560, pattronsT[0].Width, pattronsT[0].Height);
                pattronsR[2] = new Rectangle(-15, 550, pattronsT[0].Width, pattronsT[0].Height);
                
            }

            if (GV.stageNumber == 7)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage7\\X_background");
                Random generator = new Random();

                // Twenty skulls start inside the left 80% of the width and top 75% of the height,
                // and rise 1–2 pixels per update. For example, a random 0.5 gives Lerp 0.4, times
                // 1280 = 512.
                skulls = new GameObjects[20];
                for (int i = 0; i < skulls.Length; i++)
                {
                    skulls[i] = new GameObjects(Content.Load<Texture2D>("Menu\\skull"));
                    skulls[i].position.X = MathHelper.Lerp(0, 0.8f, (float)generator.NextDouble()) * Width;
                    skulls[i].position.Y = MathHelper.Lerp(0, 0.75f, (float)generator.NextDouble()) * Height;
                    skulls[i].velocity.X = 0f;
                    skulls[i].velocity.Y = MathHelper.Lerp(1, 2, (float)generator.NextDouble());
                }

            }




            if (GV.stageNumber == 0)
            {
                stageT = Content.Load<Texture2D>("Stages\\stage0\\barRoom_background2");
                BTableT = Content.Load<Texture2D>("Stages\\stage0\\bartable");
                // First bar table only; `drawScreen` places two more copies from its width.
                BTableR = new Rectangle(100, 370, BTableT.Width, BTableT.Height);
                // Five patrons; slots 2 and 4 load the same texture.
                pattronsR = new Rectangle[maxPattrons];
                pattronsT = new Texture2D[maxPattrons];

                down = new bool[maxPattrons];
                for (int i = 0; i < maxPattrons; i++)
                {
                    down[i] = true;
                }

                pattronsT[0] = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N2");
                pattronsT[1] = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N3");
                pattronsT[2] = Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N2");
                pattronsT[3] = Content.Load<Texture2D>("CharacterFrames\\Char9\\Char9_N2");
                pattronsT[4] = Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N2");

                // Start heights of 360–370 fall inside the 355–375 range that `update` bobs them
                // through.
                pattronsR[0] = new Rectangle(100, 360, (int)((0.8f) * pattronsT[0].Width), (int)((0.8f) * pattronsT[0].Height));
                pattronsR[1] = new Rectangle(500, 365, (int)((0.8f) * pattronsT[1].Width), (int)((0.8f) * pattronsT[1].Height));
                pattronsR[2] = new Rectangle(300, 362, (int)((0.8f) * pattronsT[2].Width), (int)((0.8f) * pattronsT[2].Height));
                pattronsR[3] = new Rectangle(700, 370, (int)((0.8f) * pattronsT[3].Width), (int)((0.8f) * pattronsT[3].Height));
                pattronsR[4] = new Rectangle(900, 360, (int)((0.8f) * pattronsT[4].Width), (int)((0.8f) * pattronsT[4].Height));
                
            }

            if (GV.stageNumber == 1)
            {
                // Sized for all five slots, but `update` only steps `down[1]` to `down[4]`.
                down = new bool[maxPattrons];
                for (int i=0;i<maxPattrons;i++)
                {
                    down[i] = true;
                }

                stageT = Content.Load<Texture2D>("Stages\\stage1\\hang_background");
                pattronsR = new Rectangle[maxPattrons];
                pattronsT = new Texture2D[maxPattrons];
                pattronsT[0] = Content.Load<Texture2D>("Stages\\stage1\\capS_Hg");
                // Sprites in this stage are scaled by 0.9 rather than 0.8.
                pattronsR[0] = new Rectangle(500, 210, (int)(0.9f * pattronsT[0].Width), (int)(0.9f * pattronsT[0].Height));
                pattronsT[1] = Content.Load<Texture2D>("Stages\\stage1\\doomMan");
                // Starts at x 100 with `Right` false, so the first update flips `Right` and the
                // sprite begins walking right.
                pattronsR[1] = new Rectangle(100, 360, (int)(0.9f * pattronsT[1].Width), (int)(0.9f * pattronsT[1].Height));
                pattronsT[2] = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N2");
                pattronsT[3] = Content.Load<Texture2D>("CharacterFrames\\Char1\\Char1_N3");
                pattronsT[4] = Content.Load<Texture2D>("CharacterFrames\\Char6\\Char6_N2");
                pattronsR[2] = new Rectangle(700, 362, (int)(0.9f * pattronsT[2].Width), (int)(0.9f * pattronsT[2].Height));
                pattronsR[3] = new Rectangle(800, 370, (int)(0.9f * pattronsT[3].Width), (int)(0.9f * pattronsT[3].Height));
                pattronsR[4] = new Rectangle(900, 360, (int)(0.9f * pattronsT[4].Width), (int)(0.9f * pattronsT[4].Height));

            }

            if (GV.stageNumber == 2)
            {
                // Sized for five, but only slots 0 and 1 are filled and drawn.
                pattronsT = new Texture2D[maxPattrons];
                pattronsR = new Rectangle[maxPattrons];
                stageT = Content.Load<Texture2D>("Stages\\stage2\\dock_background");
                pattronsT[0] = Content.Load<Texture2D>("Stages\\stage2\\boatdock2");
                // Fixed to 1280x720 regardless of `Width` and `Height`.
                pattronsR[0] = new Rectangle(0, -5, 1280, 720);
                pattronsT[1] = Content.Load<Texture2D>("Stages\\stage2\\dock deck");
                pattronsR[1] = new Rectangle(0, 500, 1280, 220);

                down = new bool[1];
                down[0] = true;
                // Seeds the float with the dock's starting y of -5.
                move = pattronsR[0].Y;

            }
        }

        /// <summary>
        /// Only the block matching `GV.stageNumber` runs. It indexes the arrays `initialise` built
        /// for that same stage.
        /// </summary>
        public void update (gameVariables GV)
        {
            // Skulls move only while `Twilight` is set. Each rises by its speed and, once fully
            // above the top, jumps below the bottom: with a 64-pixel sprite, y ≤ -64 becomes
            // `tHeight` + 64.
            if (GV.stageNumber == 7&&GV.Twilight)
            {
                for (int i = 0; i < skulls.Length; i++)
                {
                    skulls[i].position.Y -= skulls[i].velocity.Y;
                    if (skulls[i].position.Y <= -skulls[i].sprite.Height)
                    {
                        skulls[i].position.Y = tHeight + skulls[i].sprite.Height;
                    }
                }
            }

            if (GV.stageNumber == 0)
            {
                // Each patron moves one pixel per update between 355 and 375. At an end neither
                // move branch applies, so that update only flips `down`. A full cycle is therefore
                // 20 down, 1 flip, 20 up, 1 flip: 42 updates.
                for (int i = 0; i < maxPattrons; i++)
                {
                    if (pattronsR[i].Y < 375 && down[i])
                    {
                        pattronsR[i].Y++;
                    }
                    else if (pattronsR[i].Y > 355 && !down[i]) { pattronsR[i].Y--; }
                    else if (pattronsR[i].Y == 355 || pattronsR[i].Y == 375)
                    {
                        down[i] = !down[i];
                    }

                }
            }

              if (GV.stageNumber == 2)
            {
                // Bounds are checked on the truncated integer y, not on `move`. From -5, about 41
                // steps of 0.1 lift `move` above -1, and the cast then gives 0, which flips
                // direction.
                if (pattronsR[0].Y < 0 && down[0])
                {
                    move += 0.1f;
                }
                else if (pattronsR[0].Y > -15 && !down[0])
                {
                    move -= 0.1f;
                    
                }
                else if (pattronsR[0].Y == -15 || pattronsR[0].Y == 0)
                {
                    down[0] = !down[0];
                }
                // Written every update, including flip updates; truncation toward zero means y
                // reads 0 for any `move` between -1 and 1.
                pattronsR[0].Y = (int)move;
            }

               if (GV.stageNumber == 5)
               {
                   // Fixed at 3 to match the three wave slots.
                   for (int i=0;i<3;i++)
                   {
                        if (pattronsR[i].Y < 600 && down[i])
                        {
                        pattronsR[i].Y++;
                        }
                        else if (pattronsR[i].Y > 500 && !down[i]) { pattronsR[i].Y--; }
                        else if (pattronsR[i].Y == 500 || pattronsR[i].Y == 600)
                        {
                            down[i] = !down[i];
                        }

                        // The x check shares `down[i]` with the y check above, so whichever axis
                        // reaches its end first reverses both.
                        if (pattronsR[i].X < -1 && down[i])
                        {
                        pattronsR[i].X++;
                           
                        }
                        else if (pattronsR[i].X > -49 && !down[i])
                        {
                        pattronsR[i].X--;
                        }
                        else if (pattronsR[i].X == -1 || pattronsR[i].X == -49)
                        {
                            down[i] = !down[i];
                        }
                    }

               }

            if (GV.stageNumber==4)
            {
                // Every 21 updates the flag frame is swapped.
                FrameCounter++;
                if (FrameCounter == 21)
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

            if (GV.stageNumber==3)
            {
                // Same 21-update toggle; in `drawScreen` it swaps which texture the front and back
                // pairs use.
                FrameCounter++;
                if (FrameCounter == 21)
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

            if (GV.stageNumber == 1)
            {
                // Same 21-update toggle, here mirroring hanging sprite 0.
                FrameCounter++;
                if (FrameCounter == 21)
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

                // Sprite 1 walks between x 100 and 400, one pixel per update. As in the bobbing
                // code, it spends one update at each end just flipping `Right`.
                if (pattronsR[1].X < 400 && Right)
                {
                    pattronsR[1].X++;
                }
                else if (pattronsR[1].X > 100 && !Right)
                {
                    pattronsR[1].X--;
                }
                else if (pattronsR[1].X == 100 || pattronsR[1].X == 400)
                {
                    Right = !Right;
                }

                // Starts at 1, so sprite 0 never bobs and `down[0]` is never read. Sprite 1 both
                // walks and bobs.
                for (int i = 1; i < maxPattrons; i++)
                {

                    if (pattronsR[i].Y < 375 && down[i])
                    {
                        pattronsR[i].Y++;

                    }
                    else if (pattronsR[i].Y > 355 && !down[i])
                    {
                        pattronsR[i].Y--;
                    }
                    else if (pattronsR[i].Y == 355 || pattronsR[i].Y == 375)
                    {
                        down[i] = !down[i];
                    }
                }
            }
        }

        /// <summary>
        /// Draws only the current stage's sprites; the calls assume the caller has an open
        /// `SpriteBatch.Begin`.
        /// </summary>
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch,gameVariables GV)
        {
            if (GV.stageNumber == 4)
            {

                // Backgrounds get a `WhiteSmoke` tint, which slightly dims them compared with the
                // white-tinted sprites.
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);
                 // The two flag frames alternate as `Highlighted` flips in `update`.
                 if (Highlighted)
                 {
                    spriteBatch.Draw(pattronsT[0], pattronsR[0], Color.White);
                 }
                 else
                 {
                    spriteBatch.Draw(pattronsT[1], pattronsR[1], Color.White);
                 }
            }

            if (GV.stageNumber == 8)
            {
                spriteBatch.Draw(stageT, Rect, Color.White);
            }

            if (GV.stageNumber == 0)
            {
                // Drawing the bar room clears `Twilight`, so stage 7's skulls stay hidden until
                // something sets it again.
                GV.Twilight = false;
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);
                for (int i = 0; i < maxPattrons; i++)
                {
                    // Patrons 2 and 3 are mirrored to face the opposite way from the others.
                    if (i == 2 || i == 3)
                    {
                        spriteBatch.Draw(pattronsT[i], pattronsR[i], null, Color.Tan, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(pattronsT[i], pattronsR[i], Color.Tan);
                    }

                }
                // The tables are drawn after the patrons, so with in-order sorting they cover the
                // patrons' lower bodies.
                spriteBatch.Draw(BTableT, BTableR, Color.White);
                // The tables are spaced unevenly from their width: with a 200-pixel table they
                // start at x 100, 390 and 700.
                spriteBatch.Draw(BTableT, new Rectangle(190 + BTableT.Width, 370, BTableT.Width, BTableT.Height), Color.White);
                spriteBatch.Draw(BTableT, new Rectangle(300 + 2 * BTableT.Width, 370, BTableT.Width, BTableT.Height), Color.White);

            }

            if (GV.stageNumber == 1)
            {
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);
                // Sprite 0 flips to its mirror image each time `Highlighted` toggles.
                if (Highlighted)
                {
                    spriteBatch.Draw(pattronsT[0], pattronsR[0], Color.White);

                }
                else spriteBatch.Draw(pattronsT[0], pattronsR[0], null, Color.White, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);

                // Unflipped while walking right, mirrored while walking left.
                if (Right)
                {
                    spriteBatch.Draw(pattronsT[1], pattronsR[1], Color.White);
                }
                else spriteBatch.Draw(pattronsT[1], pattronsR[1], null, Color.White, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                
                // Patrons 2 to 4 are always drawn mirrored.
                for (int i = 2; i < maxPattrons; i++)
                {
                    spriteBatch.Draw(pattronsT[i], pattronsR[i], null, Color.White, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                }
            }

            if (GV.stageNumber == 3)
            {
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);
                // Each toggle swaps which texture the front pair (rectangles 0 and 1) and the back
                // pair (2 and 3) show. Rectangles 1 and 3 are always mirrored.
                if (Highlighted)
                {
                    spriteBatch.Draw(pattronsT[0], pattronsR[2], Color.LightGray);
                    spriteBatch.Draw(pattronsT[0], pattronsR[3], null, Color.LightGray, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    spriteBatch.Draw(pattronsT[1], pattronsR[0], Color.LightGray);
                    spriteBatch.Draw(pattronsT[1], pattronsR[1], null, Color.LightGray, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                }
                else
                {
                    spriteBatch.Draw(pattronsT[1], pattronsR[2], Color.LightGray);
                    spriteBatch.Draw(pattronsT[1], pattronsR[3], null, Color.LightGray, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                    spriteBatch.Draw(pattronsT[0], pattronsR[0], Color.LightGray);
                    spriteBatch.Draw(pattronsT[0], pattronsR[1], null, Color.LightGray, 0.0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                }
            }

            if (GV.stageNumber == 2)
            {
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);

                    // The boat is drawn first so the deck strip at y 500 overlaps its lower part.
                    spriteBatch.Draw(pattronsT[0], pattronsR[0], Color.White);
                    spriteBatch.Draw(pattronsT[1], pattronsR[1], Color.White);
            }

            if (GV.stageNumber == 6)
            {
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);


            }
            if (GV.stageNumber == 5)
            {
                spriteBatch.Draw(stageT, Rect, Color.WhiteSmoke);
                // All three waves draw the one texture loaded into slot 0.
                spriteBatch.Draw(pattronsT[0], pattronsR[0], Color.White);
                spriteBatch.Draw(pattronsT[0], pattronsR[1], Color.White);
                spriteBatch.Draw(pattronsT[0], pattronsR[2], Color.White);
            }

            if (GV.stageNumber == 7)
            {
                

                // With `Twilight` set, the background is tinted black and the skulls are drawn at
                // their float positions. Otherwise a `LightSteelBlue` tint is used and the skulls
                // are neither drawn nor moved.
                if (GV.Twilight)
                {
                    spriteBatch.Draw(stageT, Rect, Color.Black);
                    for (int i = 0; i < skulls.Length; i++)
                    {
                        spriteBatch.Draw(skulls[i].sprite, skulls[i].position, Color.White);
                    }
                }
                else spriteBatch.Draw(stageT, Rect, Color.LightSteelBlue);
            }
        }
    }
}
