/*
 * Gathers game-wide state in one object: flow and menu flags, controller indices, sound request
 * flags, fonts, three Player objects, two Records and a Stages object. Most members are public
 * fields with inline defaults. Only initialise creates objects, so font, fontS, the players,
 * playerR and stage stay null until it has run.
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
class gameVariables
	{
		// Profiles
		public GamerProfile playerProfile1;
		public GamerProfile playerProfile2;
		public GamerProfile playerProfile3;
		public GamerProfile playerProfile4;
		// Checks
		public bool Load1;
		public bool Load2;
		public bool Load3;
		public bool Load4;
		public bool LoadG;
		public bool trytoLoadG;
		public bool callLoad;
		public PlayerIndex indexP1;
		public bool Twilight;
		public bool doneAlready1;
		public bool doneAlready2;
		public bool triedToCon;
		public bool player1indexChosen;
		public bool player2indexChosen;
		public bool PAUSED;
		public PlayerIndex playerOneIndex;
		public PlayerIndex playerTwoIndex;
		public bool ShowNoBuyMsg1;
		public bool ShowNoBuyMsg2;
		public bool ShowNoBuyMsg3;
		public bool ShowNoBuyMsg4;
		public bool ReInsertMU;
		// Player
		public Player playerOne;
		public Player playerTwo;
		public Player playerCPU;
		// Fonts
		public SpriteFont font;
		public SpriteFont fontS;
		public string tag1 = "";
		public string tag2 = "";
		public string tag3 = "";
		public string tag4 = "";
		// index
		public int player1index = 1;
		public int player2index = 2;
		public PlayerIndex indexP2 = PlayerIndex.Two;
		// Flow
		public string gameMode = "splash";
		public int speed = 1;
		public int maxCharacters = 10;
		public Stages stage;
		// init
		public bool storeInitialised;
		// values
		public float CharacterSelectedP2 = 1;
		public int maxStages = 3;
		public int Height = 720;
		public int Continue = 2;
		public int OpHighlightedDiff = 1;
		public int VSNoRoundsToWin = 2;
		// Saving Game
		public bool GameSaveRequested;
		public bool player2NotLive;
		public bool player1NotLive;
		//sounds
		public bool warCryVoice;
		public bool warCryVoiceAP;
		public bool noCryVoiceP1;
		public bool noCryVoiceAPP1;
		public bool noCryVoiceP2;
		public bool noCryVoiceAPP2;
		public bool hurtSoundAPP1;
		public bool hurtSoundAPP2;
		//requests
		public bool RequestExit;
		public bool ConfirmExit;
		public bool soundSpecialP1;
		public bool soundAttackP1;
		public bool soundProjCol;
		public bool disconnectDetected;
		public bool soundSpecialP2;
		public bool soundAttackP2;
		public bool soundExplo;
		public bool soundExploAP;
		public bool soundComeHereSugarAP1;
		public bool soundComeHereSugarAP2;
		public bool soundMenuA;
		public bool soundMenuB;
		public bool soundLeftRight;
		public bool showControllerSuport;
		public bool soundWipe;
		public bool downPressed;
		public bool upPressed;
		public int highlighted;
		public int ArrowSelected;
		public int CharacterSelected;
		public bool confirm1;
		public bool confirm2;
		public GameObjects[] stages;
		public bool loadComplete;
		public bool FightConverse;
		public float CharacterSelectedP1 = 0;
		public bool callWipeOn;
		public bool wipping;
		public bool WipeFull;
		public bool WipeStarted;
		public bool callWipeOff;
		public bool confirmP1;
		public bool confirmP2;
		public bool confirmedP1;
		public bool confirmedP2;
		/// <summary>
		/// initialise creates exactly two entries, so the only valid indices are 0 and 1.
		/// </summary>
		public Records[] playerR;
		public int dashcountR;
		public int dashcountL;
		public int dashcountR2;
		public int dashcountL2;
		public int stageNumber;
		/// <summary>
		/// Loads both fonts through the ContentManager, which throws if an asset is missing, and
		/// then creates new Player, Records and Stages objects. A second call replaces all of them,
		/// and their earlier state is lost.
		/// </summary>
		public void initialise(int Width, int Height, SpriteBatch spriteBatch, ContentManager Content)
		{
			// The asset name is relative to the content root; the doubled backslash is the C#
			// escape for a single backslash.
			font = Content.Load<SpriteFont>("Fonts\\GameFont");
			fontS = Content.Load<SpriteFont>("Fonts\\GameFontSmall");
			playerOne = new Player();
			playerTwo = new Player();
			playerCPU = new Player();
			playerR = new Records[2];
			playerR[0] = new Records();
			playerR[1] = new Records();
			stage = new Stages();
		}

		public bool StageSelected;
		public bool oppSelect;

	}
}
