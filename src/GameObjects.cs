using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PirateCubes
{
    /// <summary>
    /// A sprite with a position and a velocity, such as the bouncing skulls and the character
    /// portraits. Position and velocity are fields so callers can change X and Y in place.
    /// </summary>
    class GameObjects
    {
        public Texture2D sprite;
        public Vector2 position;
        public Vector2 velocity;

        public GameObjects(Texture2D loadedTexture)
        {
            sprite = loadedTexture;
            position = Vector2.Zero;
            velocity = Vector2.Zero;
        }
    }
}
