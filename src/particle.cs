/*
 * Runs a short burst of sprites that all share one texture, in three variants: plain, X and Z.
 * Each variant has its own start, update and draw method. A start call places the sprites at a
 * spawn point with random velocities, sets alive and resets the counter. The matching update call
 * moves them each frame until its time limit is reached, then clears alive. Draw calls do nothing
 * while alive is false. All variants share the position, velocity and rotation arrays and the
 * counter, so starting one variant overwrites the state of any other. Start, update and draw must
 * come from the same variant, because they differ in particle count and time limit.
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
    class particle
    {
        public Texture2D sprite;
        /// <summary>
        /// The plain variant uses 5 sprites, while the X and Z variants use 15. The arrays are
        /// sized for the larger count.
        /// </summary>
        public int maxParticles = 5;
        public int maxParticlesX = 15;
        public Vector2[] position;
        public Vector2 startPosition;
        public float[] rotation; 
        public float[] rotationI; 
        public Vector2 centerX;
        public Vector2[] velocity;
        /// <summary>
        /// The plain variant runs for 200 update calls and the X and Z variants for 50. A start
        /// call must come before any update or draw.
        /// </summary>
        public int particleTimeLimit = 200;
        public int particleTimeLimitX = 50;
        public bool alive;
        public Rectangle Rect;
        public int particleTimeCounter;

        Random random;
        int characterHit;

        
        /// <summary>
        /// Each sprite starts with a random rotation between 0 and 2.13 radians. rotationI stays
        /// all zeros until startParticleZ fills it.
        /// </summary>
        public particle(Texture2D loadedTexture)
        {
            sprite = loadedTexture;
            random = new Random();

            rotation = new float[maxParticlesX];
            rotationI = new float[maxParticlesX];
            position = new Vector2[maxParticlesX];
            velocity = new Vector2[maxParticlesX];

            for (int i = 0; i < maxParticlesX; i++) 
            {
                rotation[i] = MathHelper.Lerp(0f, 2.13f, (float)random.NextDouble());
                position[i] = Vector2.Zero;
                velocity[i] = Vector2.Zero;
               
            }

            alive = false;

            Rect = Rectangle.Empty;
        }

        public void startParticle(Player P1)
        {
            // The spawn point is the centre of the player's current frame, so that frame's texture
            // must already be loaded. For example, position (100, 300) with a 64×96 frame gives
            // (132, 348).
            startPosition.X = P1.position.X + P1.frame[P1.currentFrame].Width/2;
            startPosition.Y = P1.position.Y + P1.frame[P1.currentFrame].Height/2;

            // characterHit is only ever 0 or 1, and drawParticle uses it to pick the tint: White
            // for character 4, Yellow for the rest.
            if (P1.Character == 4)
            {
                characterHit = 1;
            }
            else
            {
                characterHit = 0;
            }
                // Only the first five sprites are reset here. Their rotations are not reset, so
                // they carry over from the previous burst.
                for (int i = 0; i < maxParticles; i++)
                {
                    position[i] = startPosition;
                    velocity[i].X = MathHelper.Lerp(-1f, 1f, (float)random.NextDouble());
                    // Vertical speed is always positive. updateParticle subtracts it at first, so
                    // every sprite rises before it falls.
                    velocity[i].Y = MathHelper.Lerp(0.1f, 3f, (float)random.NextDouble());
                }

            alive = true;
            particleTimeCounter = 0;
        }

        public void startParticleX(int x, int y)
        {
           startPosition.X = x+20;
           startPosition.Y = y-25;
           
           // The origin is the texture's centre, which makes each X-variant sprite spin about its
           // middle.
           centerX = new Vector2(sprite.Width / 2, sprite.Height / 2);

            for (int i = 0; i < maxParticlesX; i++)
            {
                position[i] = startPosition;
                velocity[i].X = MathHelper.Lerp(-2f, 2f, (float)random.NextDouble());
                velocity[i].Y = MathHelper.Lerp(-2f, 2f, (float)random.NextDouble());
                // The starting rotation is a tiny random value, and updateParticleX doubles it
                // every frame.
                rotation[i] = MathHelper.Lerp(-0.000001f, 0.0000001f, (float)random.NextDouble());
            }

            alive = true;
            particleTimeCounter = 0;
        }

        public void startParticleZ(int x, int y)
        {
            startPosition.X = x + 20;
            startPosition.Y = y - 25;

            centerX = new Vector2(sprite.Width / 2, sprite.Height / 2);

            for (int i = 0; i < maxParticlesX; i++)
            {
                position[i] = startPosition;
                // The Z variant scatters faster, up to 5.5 pixels per frame on each axis, compared
                // with 2 for the X variant.
                velocity[i].X = MathHelper.Lerp(-5.5f, 5.5f, (float)random.NextDouble());
                velocity[i].Y = MathHelper.Lerp(-5.5f, 5.5f, (float)random.NextDouble());
                // rotationI is a fixed spin added each frame, so rotation in the Z variant grows
                // linearly.
                rotationI[i] = MathHelper.Lerp(-0.1f, 0.1f, (float)random.NextDouble());
                rotation[i] = MathHelper.Lerp(-0.01f, 0.01f, (float)random.NextDouble());
            }

            alive = true;
            particleTimeCounter = 0;
        }

        public void updateParticle()
        {
            if (alive == true)
            {
                // The counter is incremented before the check, so a burst gets 199 moving updates,
                // and alive is cleared on the 200th call.
                particleTimeCounter++;
            if (particleTimeCounter < particleTimeLimit)
            {
                for (int i = 0; i < maxParticles; i++)
                {
                    // With a limit of 200, the rise phase covers counters 1 to 49 and the fall
                    // phase counters 50 to 199. A sprite with vertical speed 2 rises 98 pixels,
                    // then drops 300.
                    if (particleTimeCounter < (particleTimeLimit / 4))
                    {
                        position[i].X = position[i].X + velocity[i].X;
                        position[i].Y = position[i].Y - velocity[i].Y;
                    }
                    else
                    {
                        position[i].X = position[i].X + velocity[i].X;
                        position[i].Y = position[i].Y + velocity[i].Y;
                    }
                        // The plain variant spins at a constant 0.1 radians per frame.
                        rotation[i] = rotation[i] + 0.1f;
                }
            }
            else
            {
                particleTimeCounter = 0;
                alive = false;
            }
            }
        }

        public void updateParticleX()
        {
            if (alive == true)
            {
                particleTimeCounter++;
                // The burst moves for 49 updates and ends on the 50th call. At up to 2 pixels per
                // frame, a sprite drifts at most 98 pixels on each axis.
                if (particleTimeCounter < particleTimeLimitX)
                {
                    for (int i = 0; i < maxParticlesX; i++)
                    {
                            position[i].X = position[i].X + velocity[i].X;
                            position[i].Y = position[i].Y + velocity[i].Y;
                            // Doubling each frame multiplies the starting angle by 2^49, about
                            // 5.6e14, over one burst. A start of 1e-7 radians reaches about 5.6e7
                            // radians.
                            rotation[i] = rotation[i] + rotation[i];
                    }
                }
                else
                {
                    particleTimeCounter = 0;
                    alive = false;
                }
            }
        }

        public void updateParticleZ()
        {
            if (alive == true)
            {
                particleTimeCounter++;
                // The Z variant shares particleTimeLimitX with the X variant, so it also ends on
                // its 50th call. At 5.5 pixels per frame, a sprite can travel up to about 270
                // pixels on each axis.
                if (particleTimeCounter < particleTimeLimitX)
                {
                    for (int i = 0; i < maxParticlesX; i++)
                    {
                        position[i].X = position[i].X + velocity[i].X;
                        position[i].Y = position[i].Y + velocity[i].Y;
                        rotation[i] = rotation[i] + rotationI[i];
                    }
                }
                else
                {
                    particleTimeCounter = 0;
                    alive = false;
                }
            }
        }

        public void drawParticleX(SpriteBatch spriteBatch)
        {
            if (alive == true)
            {
                // All 15 draws are written out by index, so maxParticlesX must stay at least 15.
                // The tints repeat in groups of five: Red, OrangeRed, Red, Orange, Yellow. The
                // centerX origin puts each sprite's centre on its position.
                spriteBatch.Draw(sprite, new Rectangle((int)position[0].X, (int)position[0].Y, sprite.Width, sprite.Height), null, Color.Red, rotation[0], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[1].X, (int)position[1].Y, sprite.Width, sprite.Height), null, Color.OrangeRed, rotation[1], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[2].X, (int)position[2].Y, sprite.Width, sprite.Height), null, Color.Red, rotation[2], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[3].X, (int)position[3].Y, sprite.Width, sprite.Height), null, Color.Orange, rotation[3], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[4].X, (int)position[4].Y, sprite.Width, sprite.Height), null, Color.Yellow, rotation[4], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[5].X, (int)position[5].Y, sprite.Width, sprite.Height), null, Color.Red, rotation[5], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[6].X, (int)position[6].Y, sprite.Width, sprite.Height), null, Color.OrangeRed, rotation[6], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[7].X, (int)position[7].Y, sprite.Width, sprite.Height), null, Color.Red, rotation[7], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[8].X, (int)position[8].Y, sprite.Width, sprite.Height), null, Color.Orange, rotation[8], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[9].X, (int)position[9].Y, sprite.Width, sprite.Height), null, Color.Yellow, rotation[9], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[10].X, (int)position[10].Y, sprite.Width, sprite.Height), null, Color.Red, rotation[10], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[11].X, (int)position[11].Y, sprite.Width, sprite.Height), null, Color.OrangeRed, rotation[11], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[12].X, (int)position[12].Y, sprite.Width, sprite.Height), null, Color.Red, rotation[12], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[13].X, (int)position[13].Y, sprite.Width, sprite.Height), null, Color.Orange, rotation[13], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[14].X, (int)position[14].Y, sprite.Width, sprite.Height), null, Color.Yellow, rotation[14], centerX, SpriteEffects.None, 0);
            }
        }

        public void drawParticleZ(SpriteBatch spriteBatch)
        {
            if (alive == true)
            {
                // Indices 0 to 4 and 10 to 14 rotate about the texture's top-left corner, while
                // indices 5 to 9 use centerX. The tints repeat in groups of five: White, Violet,
                // Honeydew, Gray, Gray.
                spriteBatch.Draw(sprite, new Rectangle((int)position[0].X, (int)position[0].Y, sprite.Width, sprite.Height), null, Color.White, rotation[0], new Vector2(0,0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[1].X, (int)position[1].Y, sprite.Width, sprite.Height), null, Color.Violet, rotation[1], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[2].X, (int)position[2].Y, sprite.Width, sprite.Height), null, Color.Honeydew, rotation[2], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[3].X, (int)position[3].Y, sprite.Width, sprite.Height), null, Color.Gray, rotation[3], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[4].X, (int)position[4].Y, sprite.Width, sprite.Height), null, Color.Gray, rotation[4], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[5].X, (int)position[5].Y, sprite.Width, sprite.Height), null, Color.White, rotation[5], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[6].X, (int)position[6].Y, sprite.Width, sprite.Height), null, Color.Violet, rotation[6], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[7].X, (int)position[7].Y, sprite.Width, sprite.Height), null, Color.Honeydew, rotation[7], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[8].X, (int)position[8].Y, sprite.Width, sprite.Height), null, Color.Gray, rotation[8], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[9].X, (int)position[9].Y, sprite.Width, sprite.Height), null, Color.Gray, rotation[9], centerX, SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[10].X, (int)position[10].Y, sprite.Width, sprite.Height), null, Color.White, rotation[10], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[11].X, (int)position[11].Y, sprite.Width, sprite.Height), null,Color.Violet, rotation[11], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[12].X, (int)position[12].Y, sprite.Width, sprite.Height), null,Color.Honeydew, rotation[12], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[13].X, (int)position[13].Y, sprite.Width, sprite.Height), null, Color.Gray, rotation[13], new Vector2(0, 0), SpriteEffects.None, 0);
                spriteBatch.Draw(sprite, new Rectangle((int)position[14].X, (int)position[14].Y, sprite.Width, sprite.Height), null, Color.Gray, rotation[14], new Vector2(0, 0), SpriteEffects.None, 0);
            }
        }
        /// <summary>
        /// Draws only the five sprites of the plain variant, each at its native texture size and
        /// rotated about its top-left corner.
        /// </summary>
        public void drawParticle(SpriteBatch spriteBatch)
        {
            if (alive == true)
            {
                if (characterHit == 0)
                {
                    for (int i = 0; i < maxParticles; i++)
                    {
                        spriteBatch.Draw(sprite, new Rectangle((int)position[i].X, (int)position[i].Y, sprite.Width, sprite.Height), null, Color.Yellow, rotation[i], new Vector2(0, 0), SpriteEffects.None, 0);
                    }
                }

                if (characterHit == 1)
                {
                    for (int i = 0; i < maxParticles; i++)
                    {
                        spriteBatch.Draw(sprite, new Rectangle((int)position[i].X, (int)position[i].Y, sprite.Width, sprite.Height), null, Color.White, rotation[i], new Vector2(0, 0), SpriteEffects.None, 0);
                    }
                }
            }
        }
    }
}
