/*
 * Shows a flashing logo splash. Initialize loads a light and a dark logo and centres a half-size
 * rectangle. update counts frames and flips between the two logos every 16 updates. drawScreen
 * clears the screen to white or black and draws the matching logo.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PirateCubes
{
    class Splash
    {
        private Texture2D splashTextureB = null;
        private Texture2D splashTextureW = null;
        private Rectangle splashRect;
        private int SplashFrame;
        private int SplashFrameCounter;
        /// <summary>
        /// Counts every update since creation and is never reset in this class.
        /// </summary>
        public int SplashDurationCounter;

        public void Initialize(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content)
        {
            splashTextureB = Content.Load<Texture2D>("Splash\\Talvenor_LogoB");
            splashTextureW = Content.Load<Texture2D>("Splash\\Talvenor_LogoW");
            // A centred rectangle half the screen size; 1280 by 720 gives X 320, Y 180, 640 by
            // 360.
            splashRect = new Rectangle((int)(Width / 4f), (int)(Height / 4f), (int)(Width / 2f), (int)(Height / 2f));
        }
        public void update()
        {
            SplashDurationCounter++;
            SplashFrameCounter++;
            // The counter resets on reaching 16, so the display shows 16 updates of white, then 16
            // of black, and repeats.
            if (SplashFrameCounter == 16)
            {
                if (SplashFrame == 0) { SplashFrame = 1; }
                else { SplashFrame = 0; }
                SplashFrameCounter = 0;
            }

        }
        public void drawScreen(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            if (SplashFrame == 0)
            {
                graphics.GraphicsDevice.Clear(Color.White);
                spriteBatch.Draw(splashTextureW, splashRect, Color.White);
            }
            else
            {
                graphics.GraphicsDevice.Clear(Color.Black);
                spriteBatch.Draw(splashTextureB, splashRect, Color.White);
            }
        }
    }
}
