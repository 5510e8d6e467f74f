/*
 * Holds one fighter's state: its animation frames and the attack and hit rectangles that go with
 * each frame. initializeFrames sizes the per-frame arrays, and loadFrame then fills them one index
 * at a time. The update methods rewrite the rectangle for currentFrame, or slot 8 for projectiles,
 * from position or projectilePos. They read Character, currentFrame and facingDir to pick offsets,
 * so those fields must be set before the calls. Every array stays null until initializeFrames has
 * run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PirateCubes
{
    class Player
    {
        /// <summary>
        /// The five per-frame arrays are parallel: index i of frame, center, frameDuration,
        /// attackBox and hitBox all describe the same animation frame.
        /// </summary>
        public Texture2D[] frame;
        public Vector2 position;
        public float rotation;
        public Vector2[] center;
        public Vector2 velocity;
        public bool alive;
        public int Character;
        public int currentFrame;
        public int[] frameDuration;
        public int frameCounter;
        public int cooldownCounter;
        public bool curBounceDown;
        public int maxBounce = 20;
        public int maxJump = 300;
        public bool attackFrame;
        public int JumpDirRight;
        public bool jumping;
        public bool jumpInputFinished;
        public int hitpoints = 100;
        public Rectangle[] attackBox;
        public Rectangle[] hitBox;
        public bool projectileAlive;
        public Vector2 projectilePos;
        public int pojectileCounter = 200;
        public int hitbackCounter;
        public int hitbackAmmount = 18;
        public bool hitBack;
        public bool projectileDir;
        public float ProjAng = .1f;
        public bool facingDir;
        public bool movingR;
        public bool movingL;
        public bool dashingR;
        public bool dashingL;
        public int dashUnit = 150;
        public int Score;
        public bool donePSA;
        public bool reachedPCB;
        public bool NCY2;
        public int playerNumber;
        public bool teleportComplete;
        public bool ProjDiag;
        public bool drawIn;
        public bool grabbed;

        //AI
        public int difficulty = 15;
        public bool AIblocking;
        public int AIcounter;
        public bool AIshooting;
        public int AImovingCounter;
        public bool AIjump;

        /// <summary>
        /// Leaves the per-frame arrays null, so initializeFrames must run before any frame is
        /// loaded or any box is updated. hitbackCounter starts at 16.
        /// </summary>
        public Player()
        {
			rotation = 0;
			position = Vector2.Zero;
			velocity = Vector2.Zero;
			alive = false;
			frameCounter = 0;
			projectilePos = Vector2.Zero;
			hitbackCounter = 16;
        }

        /// <summary>
        /// Allocates all five arrays with the same length, so calling it again discards every frame
        /// already loaded. updateProjectieAttackBox uses index 8, so characters that reach it need
        /// at least nine frames.
        /// </summary>
        public void initializeFrames(int total_Frames)
        {
            frame = new Texture2D[total_Frames];
            center = new Vector2[total_Frames];
            frameDuration = new int[total_Frames];
            attackBox = new Rectangle[total_Frames];
            hitBox = new Rectangle[total_Frames];
        }

        /// <summary>
        /// Only the X and Y of the current frame's attack box change; the width and height stay as
        /// loadFrame stored them. Frames other than 2 and 3 are left untouched.
        /// </summary>
        public void updateAttackBox()
        {
            if (currentFrame == 2)
            {
                attackBox[currentFrame] = new Rectangle((int)position.X,
                    (int)(position.Y),
                    attackBox[currentFrame].Width,
                    attackBox[currentFrame].Height);
            }
            if (currentFrame == 3)
            {
                // For characters 2, 3, 4, 7 and 8, the frame-3 box is not moved, so it keeps
                // whatever coordinates it last had.
                if (Character != 2 && Character != 3 && Character != 8 && Character != 7 && Character != 4)
                {
                    attackBox[currentFrame] = new Rectangle((int)position.X,
                             (int)(position.Y),
                        attackBox[currentFrame].Width,
                        attackBox[currentFrame].Height);
                }
            }
        }
        /// <summary>
        /// Moves attack box slot 8 to projectilePos. Characters not listed in either branch leave
        /// slot 8 unchanged.
        /// </summary>
        public void updateProjectieAttackBox()
        {
            if (Character == 2 || Character == 3 || Character == 8 || Character == 7 )
            {
                attackBox[8] = new Rectangle((int)projectilePos.X,
                    (int)projectilePos.Y,
                    attackBox[8].Width,
                    attackBox[8].Height);
            }
            if (Character == 4)
            {
                // Character 4 places the box 250 pixels above projectilePos. For example, a
                // projectile at (400, 600) gives a box whose top-left corner is (400, 350).
                attackBox[8] = new Rectangle((int)projectilePos.X,
                    (int)projectilePos.Y - 250,
                    attackBox[8].Width,
                    attackBox[8].Height);
            }
        }

        /// <summary>
        /// The box is rebuilt from position on every call, so the offsets never accumulate. Example
        /// with width 80, height 120 and position (100, 200): facingDir false gives (80, 212), true
        /// gives (120, 212), and true with character 5 gives (140, 212).
        /// </summary>
        public void updateHitBox()
        {
            if (!facingDir)
            {
                hitBox[currentFrame] = new Rectangle((int)(position.X - (0.25 * hitBox[currentFrame].Width)),
                    (int)(position.Y + (0.1 * hitBox[currentFrame].Height)),
                    hitBox[currentFrame].Width,
                    hitBox[currentFrame].Height);
            }
            else
            {
                if (Character != 5)
                {
                    hitBox[currentFrame] = new Rectangle((int)(position.X + (0.25 * hitBox[currentFrame].Width)),
                    (int)(position.Y + (0.1 * hitBox[currentFrame].Height)),
                    hitBox[currentFrame].Width,
                    hitBox[currentFrame].Height);
                }
                else
                {
                    hitBox[currentFrame] = new Rectangle((int)(position.X + (0.5 * hitBox[currentFrame].Width)),
                    (int)(position.Y + (0.1 * hitBox[currentFrame].Height)),
                    hitBox[currentFrame].Width,
                    hitBox[currentFrame].Height);
                }
            }
        }

        /// <summary>
        /// frame_index must be below the length given to initializeFrames. The center is half the
        /// texture size by integer division, so a 65×40 texture gives (32, 20). Each call also
        /// zeros velocity and clears alive, even in the middle of play.
        /// </summary>
        public void loadFrame(Texture2D loadedTexture, int frame_index,
            int frame_duration, Rectangle attack_Box, Rectangle hit_box)
        {
            frame[frame_index] = loadedTexture;
            center[frame_index] = new Vector2(
                frame[frame_index].Width / 2,
                frame[frame_index].Height / 2);
            frameDuration[frame_index] = frame_duration;
            attackBox[frame_index] = attack_Box;
            hitBox[frame_index] = hit_box;
            velocity = Vector2.Zero;
            alive = false;
        }
    }
}
