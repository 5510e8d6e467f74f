/*
 * Runs the whole game as one XNA Game, where the string GV.gameMode picks which screen object
 * Update advances and Draw renders. The screens switch modes by writing to the one shared
 * gameVariables instance. Update first handles storage reconnection, exit and pause requests,
 * trial-mode purchase input and the sign-in driven storage load on the title screen. It then runs
 * the current screen and finally turns one-shot sound flags left in GV into XACT cues. Draw paints
 * the current screen in a single SpriteBatch pass, moves into story or versus once selections are
 * confirmed, and lays exit, pause, disconnect and purchase overlays on top. Sign-in, sign-out and
 * storage device events write straight into GV and the reconnect flag, so the next Update reacts
 * to them.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace PirateCubes
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        //requested graphics dimensions
        const int FixedDrawingWidth = 1280;
        /// <summary>
        /// Both sizes set the preferred back buffer in the constructor and are also used directly
        /// for the overlay rectangles and stage setup in Draw, while LoadContent hands the screens
        /// the viewport's size instead.
        /// </summary>
        const int FixedDrawingHeight = 720;

        /// <summary>
        /// Owns the graphics device; the fixed size is only requested from it, and its viewport
        /// size is what the screens receive in LoadContent.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// One SpriteBatch for the whole game: created in LoadContent, passed to every screen's
        /// setup and draw calls, and begun and ended once per Draw.
        /// </summary>
        SpriteBatch spriteBatch;
        
        /// <summary>
        /// For storing profiles/scores/options etc
        /// </summary>
        /// 
        StorageDeviceManager deviceManager;
        IAsyncResult result;
        bool GameSaveRequested;
        /// <summary>
        /// Device taken from deviceManager once it reports one; Update checks IsConnected on it
        /// before reinitialising the store, raising a reconnect or saving the story high score.
        /// </summary>
        StorageDevice storeDevice;
        GamerProfile profile;
        /// <summary>
        /// Raised by the storage manager's cancel and disconnect events, by a failing records
        /// update, by a failing records draw, and when a save is wanted but the device is gone; the
        /// first step of Update clears it only after the store is set up again on a connected
        /// device.
        /// </summary>
        bool ReConnectMU;
        /// <summary>
        /// Set once the store has loaded on the title screen; records updates are skipped until
        /// then.
        /// </summary>
        bool storeInitialised; 
        /// <summary>
        /// Starts true and is raised again by each signed-in A press on the title; while it stays
        /// true the title block keeps trying to load the store, and it drops to false only after a
        /// load on a connected device.
        /// </summary>
        bool storeReadyToIniti = true;

       /// <summary>
       /// Contains all menus and their
       /// individual processing.
       /// </summary>
        Splash ObjSplash;
        Title ObjTitle;
        Controls ObjControls;
        Menu ObjMenu;
        StorySelect ObjSS;
        VSSelect ObjVS;
        /// <summary>
        /// ObjVersus and ObjStory each load the chosen characters and then run the fight: Update
        /// calls LoadCharacterSelected until GV.loadComplete is true, and only then calls update.
        /// </summary>
        Versus ObjVersus;
        /// <summary>
        /// Storage wrapper shared by several steps: given the device on load and on reconnect,
        /// handed to ObjRecords, and used to write the story high score.
        /// </summary>
        Storage ObjStore;
        /// <summary>
        /// Set up only when the store first loads on the title screen, using ObjStore, so records
        /// mode depends on that load having happened.
        /// </summary>
        Records ObjRecords;
        Story ObjStory;
        
       /// <summary>
        /// Get Profile Variables etc 
        /// </summary>
        bool getprofileCalled;

       /// <summary>
       /// For containing game essential variables.
       /// </summary>
        gameVariables GV;

       /// <summary>
       /// For containing game essential text and images.
       /// </summary>
        Texture2D whiteT;
        /// <summary>
        /// font draws the exit, pause and disconnect overlay text; fontS draws the longer purchase
        /// messages.
        /// </summary>
        SpriteFont font;
        SpriteFont fontS;

        /// <summary>
        /// For Temporarily storing player score and then saving to hard drive.
        /// </summary>
        bool ScoreSaved;

        // create a variable to contain all of our sound effects
        AudioEngine audioEngine;
        // create a variable to contain the audio file
        WaveBank waveBank;
        // create a variable to contain music
        SoundBank soundBank;
        /// <summary>
        /// Music cues are swapped rather than restarted: whenever Update finds one stopped, it
        /// fetches a new cue of the same name from soundBank and plays that.
        /// </summary>
        Cue cueTitle;
        Cue cueCharSelect;
        /// <summary>
        /// Eight stage tracks indexed by GV.stageNumber 0 to 7; LoadContent fetches them and Update
        /// fetches all eight again together whenever the current one has stopped.
        /// </summary>
        Cue[] cueStages;
        Cue cueGood;
        Cue cueBad;

        /// <summary>
        /// To not play Throw attack sound constantly.
        /// </summary>
        int ThrowS1 = -1;
        /// <summary>
        /// Frame countdowns for the spinning knife sound of character 8, one per player; -1 means
        /// no throw in progress, and the sound is played again only when the count has fallen to 0
        /// or below.
        /// </summary>
        int ThrowS2 = -1;

        /// <summary>
        /// Each flag is set when that controller presses A on the title while signed in, is copied
        /// into GV.Load1 to GV.Load4 once the storage device is connected, and is only ever set to
        /// true in this class.
        /// </summary>
        bool tryload1;
        bool tryload2;
        bool tryload3;
        bool tryload4;

        /// <summary>
        /// Requests the fixed back buffer size, adds the gamer services component that Guide and
        /// SignedInGamer use, subscribes to sign-in changes and adds a storage manager whose cancel
        /// and disconnect events both lead to a reconnect attempt.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = FixedDrawingHeight;
            graphics.PreferredBackBufferWidth = FixedDrawingWidth;
            Content.RootDirectory = "Content";
           

            /// <summary>
            /// Add GamerServicesComponent to game to handle gamertags and logins, etc.
            /// </summary>
            Components.Add(new GamerServicesComponent(this));
            // SignedIn and SignedOut are static events, so they fire for every controller; the
            // handlers work out which slots to update themselves.
            SignedInGamer.SignedIn += new 
                EventHandler<SignedInEventArgs>(SignedInGamer_SignedIn);
            SignedInGamer.SignedOut += new 
                EventHandler<SignedOutEventArgs>(SignedInGamer_SignedOut);

            //Instantsiate device manager for storage.
            deviceManager = new StorageDeviceManager(this);
            // The first manager is built without a PlayerIndex and added as a component so
            // base.Update drives it; an A press on the title screen later replaces it with one
            // tied to that controller.
            Components.Add(deviceManager);
            deviceManager.DeviceSelectorCanceled += new 
                EventHandler<StorageDeviceEventArgs>(DeviceSelectorCanceled);
            deviceManager.DeviceDisconnected += new 
                EventHandler<StorageDeviceEventArgs>(DeviceDisconnected);
        }
       
        /// <summary>
        /// Answers the manager's disconnect event with the Force response and raises ReConnectMU;
        /// the reconnect itself waits in Update until deviceManager.Device is set and reports
        /// connected.
        /// </summary>
        void DeviceDisconnected(object sender, StorageDeviceEventArgs e)
        {
            //if storage device disconnected
            e.EventResponse =
                StorageDeviceSelectorEventResponse.Force;
            ReConnectMU = true;

        }

        /// <summary>
        /// A cancelled device selector is handled exactly like a disconnect, so cancelling leaves
        /// ReConnectMU raised and Update retries on every frame a device is present.
        /// </summary>
        void DeviceSelectorCanceled(object sender, StorageDeviceEventArgs e)
        {
            //if method of saving denied/canceled
            e.EventResponse =
                StorageDeviceSelectorEventResponse.Force;
            ReConnectMU = true;

        }

        /// <summary>
        /// Callback for an asynchronous profile request: the Gamer that started it must be the
        /// AsyncState, and EndGetProfile completes the call and stores the result in profile.
        /// </summary>
        void endGetProfile(IAsyncResult result)
        {
            // Get a GamerProfile and
            // assign it to the profile variable.
            profile = (result.AsyncState as Gamer).EndGetProfile(result);
        }

        void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            //if no players signed in store nulled.
            Window.Title = "No Gamers Signed In";
             // Any exception in the slot handling is swallowed, so fields after the failing line
             // stay as they were.
             try
            {
                // The literal 0 converts to PlayerIndex.One, so this is controller one's block; a
                // story run is ended only when player1index is 1, meaning controller one was
                // driving it.
                if (e.Gamer.PlayerIndex == 0)
                {
                    GV.playerProfile1 = null;
                    // A single space, the same placeholder the high-score name starts from, so a
                    // later save never gets an empty name from this slot.
                    GV.tag1 = " ";
                    // Clearing Load1 lets controller one's A press on the title screen tie a new
                    // storage manager to it again.
                    GV.Load1 = false;
                    if (GV.gameMode == "story")
                    {
                        if (GV.player1index == 1)
                        {
                            // The same reset a confirmed exit applies in Update, except that the
                            // exit flags and player one's score are left alone; soundMenuA makes
                            // the next Update play the accept sound.
                            GV.Continue = 2;
                            GV.gameMode = "title";
                            GV.stageNumber = 0;
                            GV.playerR[0].wonRound = 0;
                            GV.playerR[1].wonRound = 0;
                            GV.confirm1 = false;
                            GV.confirm2 = false;
                            GV.loadComplete = false;
                            GV.WipeFull = false;
                            GV.soundMenuA = true;
                        }
                    }
                }
                // Controllers two to four repeat controller one's pattern, each paired with
                // player1index 2, 3 and 4 respectively.
                if (e.Gamer.PlayerIndex == PlayerIndex.Two)
                {
                    GV.playerProfile2 = null;
                    GV.tag2 = " ";
                    GV.Load2 = false;
                    if (GV.gameMode == "story")
                    {
                        if (GV.player1index == 2)
                        {
                            GV.Continue = 2;
                            GV.gameMode = "title";
                            GV.stageNumber = 0;
                            GV.playerR[0].wonRound = 0;
                            GV.playerR[1].wonRound = 0;
                            GV.confirm1 = false;
                            GV.confirm2 = false;
                            GV.loadComplete = false;
                            GV.WipeFull = false;
                            GV.soundMenuA = true;
                        }
                    }
                }
                if (e.Gamer.PlayerIndex == PlayerIndex.Three)
                {
                    GV.playerProfile3 = null;
                    GV.tag3 = " ";
                    GV.Load3 = false;
                    if (GV.gameMode == "story")
                    {
                        if (GV.player1index == 3)
                        {
                            GV.Continue = 2;
                            GV.gameMode = "title";
                            GV.stageNumber = 0;
                            GV.playerR[0].wonRound = 0;
                            GV.playerR[1].wonRound = 0;
                            GV.confirm1 = false;
                            GV.confirm2 = false;
                            GV.loadComplete = false;
                            GV.WipeFull = false;
                            GV.soundMenuA = true;
                        }
                    }
                }
                if (e.Gamer.PlayerIndex == PlayerIndex.Four)
                {
                    GV.playerProfile4 = null;
                    GV.tag4 = " ";
                    GV.Load4 = false;
                    if (GV.gameMode == "story")
                    {
                        if (GV.player1index == 4)
                        {
                            GV.Continue = 2;
                            GV.gameMode = "title";
                            GV.stageNumber = 0;
                            GV.playerR[0].wonRound = 0;
                            GV.playerR[1].wonRound = 0;
                            GV.confirm1 = false;
                            GV.confirm2 = false;
                            GV.loadComplete = false;
                            GV.WipeFull = false;
                            GV.soundMenuA = true;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Any sign-in re-reads all four controller slots, not only the one that signed in. For an
        /// empty slot the collection gives null, GetProfile then throws, and the catch leaves that
        /// slot's fields untouched. Each signed-in slot gets its profile and gamertag, its purchase
        /// message hidden and its Load flag cleared, so every signed-in controller may set up
        /// storage again from the title screen.
        /// </summary>
        void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            //when a player signs in show profile
            Window.Title = "Gamer Signed In - " + e.Gamer.Gamertag;
            //when singing in see if profile player 1
            try
            {
           

               // Controller one's slot; the three blocks below repeat it with their own index and
               // fields.
               GV.playerProfile1 = 
                SignedInGamer.SignedInGamers[PlayerIndex.One].GetProfile();
               GV.tag1 = SignedInGamer.SignedInGamers[PlayerIndex.One].Gamertag;
               // Signing in hides this controller's purchase message.
               GV.ShowNoBuyMsg1 = false;
               GV.Load1 = false;
            }
            catch { }
            //or 2
            try
            {
                GV.playerProfile2 =
                    SignedInGamer.SignedInGamers[PlayerIndex.Two].GetProfile();
                GV.tag2 = SignedInGamer.SignedInGamers[PlayerIndex.Two].Gamertag;
                GV.ShowNoBuyMsg2 = false;
                GV.Load2 = false;
            }
            catch { }
            //or 3
            try
            {
                GV.playerProfile3 =
                    SignedInGamer.SignedInGamers[PlayerIndex.Three].GetProfile();
                GV.tag3 = SignedInGamer.SignedInGamers[PlayerIndex.Three].Gamertag;
                GV.ShowNoBuyMsg3 = false;
                GV.Load3 = false;
            }
            catch { }
            //or 4
            try
            {
                GV.playerProfile4 =
                    SignedInGamer.SignedInGamers[PlayerIndex.Four].GetProfile();
                GV.tag4 = SignedInGamer.SignedInGamers[PlayerIndex.Four].Gamertag;
                GV.ShowNoBuyMsg4 = false;
                GV.Load4 = false;
            }
            catch { }
        }


        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Screens are only constructed here; their content setup needs the graphics device and
            // the SpriteBatch, so it waits for LoadContent, which base.Initialize calls. GV must
            // therefore exist before that call.
            GV = new gameVariables();
            ObjSplash = new Splash();
            ObjTitle = new Title();
            ObjControls = new Controls();
            ObjMenu = new Menu();
            ObjSS = new StorySelect();
            ObjVS = new VSSelect();
            ObjVersus = new Versus();
            ObjStory = new Story();
            // ObjStore and ObjRecords get no setup in LoadContent; both wait until a storage
            // device is chosen on the title screen.
            ObjStore = new Storage();
            ObjRecords = new Records();
           
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // GV is set up before any screen, since the selection and fight screens below receive
            // it along with size, batch and content.
            GV.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content);
            ObjSplash.Initialize(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content);
            ObjTitle.Initialize(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content);
            ObjControls.initialise();
           
            ObjMenu.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content);
            // Story select, versus select, versus and story all take GV as an extra argument.
            ObjSS.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content,GV);
            ObjVS.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content,GV);
            ObjVersus.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content,GV);
            ObjStory.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content, GV);

            
            // whiteT is stretched over the screen and tinted to make the dimming layers in Draw.
            whiteT = Content.Load<Texture2D>(@"Menu\white");
            font = Content.Load<SpriteFont>(@"Fonts\GameFont");
            fontS = Content.Load<SpriteFont>(@"Fonts\GameFontSmall");

            // create the AudioEngine, and point it to our XACT file
            audioEngine = new AudioEngine(@"Content\Sounds\PirateCubesSounds.xgs");
            // create the WaveBank that contains music, and point it to our XACT file
            waveBank = new WaveBank(audioEngine, @"Content\Sounds\Wave Bank.xwb");
            // create the SoundBank, and point it to our XACT file
            soundBank = new SoundBank(audioEngine, @"Content\Sounds\Sound Bank.xsb");
           
            // get the music cues
            cueTitle = soundBank.GetCue("Title Music");
            // Cues come from the sound bank, which needs the wave bank and the engine created
            // above; GetCue gives a cue that has not started, and Update starts each one while its
            // screen is active.
            cueCharSelect = soundBank.GetCue("Character Select - Rrr ye Ready");

            cueGood = soundBank.GetCue("Ending Song Good - Noble Gestures");
            cueBad = soundBank.GetCue("Ending Song Evil - Dark Intentions");

            // The array position is the stage number, so the order of these names must match
            // GV.stageNumber.
            cueStages = new Cue[8];
            cueStages[0] = soundBank.GetCue("Bar Stage - n a Barrel o Rum");
            cueStages[1] = soundBank.GetCue("Noose Stage - The Last Row");
            cueStages[2] = soundBank.GetCue("Dock Stage - All Aboard");
            cueStages[3] = soundBank.GetCue("Ship Stage - Deck Manning");
            cueStages[4] = soundBank.GetCue("Sails Stage - The Highest of Seas");
            cueStages[5] = soundBank.GetCue("Beach Stage - Washed Ashore");
            cueStages[6] = soundBank.GetCue("Tree Stage - Where's the Coconuts");
            cueStages[7] = soundBank.GetCue("Cave Stage - Playin' fer keeps");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // First reconnect step: while ReConnectMU is raised and the manager has a device, the
            // store is reinitialised on it and the flag cleared, but only if the device reports
            // connected; otherwise the flag stays up and the check repeats next frame.
            if (ReConnectMU && deviceManager.Device != null)
            {
                //if device availible reconnect
                storeDevice = deviceManager.Device;
                try
                {
                    if (storeDevice.IsConnected)
                    {
                        ObjStore.initialise(storeDevice);
                        ReConnectMU = false;
                    }
                }
                catch
                {
                    // A device that throws still counts as a connection attempt; ReConnectMU stays
                    // raised so the next frame tries again.
                    GV.triedToCon = true;
                }
            }
            // While GV asks for saving, losing the device raises ReConnectMU so the step above
            // takes over from the next frame.
            if (GV.GameSaveRequested == true && storeDevice.IsConnected == false)
            {
                ReConnectMU = true;
            }
             
            // With an exit prompt and pause both up, pause is dropped so only the exit overlay is
            // drawn.
            if (GV.RequestExit && GV.PAUSED)
            {
                GV.PAUSED = false;
            }
            // A detected controller disconnect cancels both the exit prompt and pause, leaving the
            // reconnect overlay as the only one.
            if (GV.disconnectDetected)
            {
                if (GV.RequestExit || GV.PAUSED)
                {
                    GV.RequestExit = false;
                    GV.PAUSED = false;
                }
            }
            
            //if trial mode and on title screen or menus or pause state and x is pressed
            //buy game.
            if (Guide.IsTrialMode)
            {
                // Purchase input is read only on the title, menu and story select screens, or
                // while paused.
                if (GV.gameMode == "title" || GV.gameMode == "menu" || GV.gameMode == "storyS" || GV.PAUSED)
                {
                    //if no gamer is signed in on a controller and its X is pressed
                    //show the no purchase message.
                    if (SignedInGamer.SignedInGamers[PlayerIndex.One] == null)
                    {
                        // The flag stays set after X is released; only a sign-in on that
                        // controller or another controller's message block in Draw clears it.
                        GamePadState Gamepad1 = GamePad.GetState(PlayerIndex.One);
                        GamePadButtons PressedButtons1 = Gamepad1.Buttons;
                        if (PressedButtons1.X == ButtonState.Pressed)
                        {
                            GV.ShowNoBuyMsg1 = true;
                        }
                    }
                    if (SignedInGamer.SignedInGamers[PlayerIndex.Two] == null)
                    {
                        GamePadState Gamepad2 = GamePad.GetState(PlayerIndex.Two);
                        GamePadButtons PressedButtons2 = Gamepad2.Buttons;
                        if (PressedButtons2.X == ButtonState.Pressed)
                        {
                            GV.ShowNoBuyMsg2 = true;
                        }
                    }
                    if (SignedInGamer.SignedInGamers[PlayerIndex.Three] == null)
                    {
                        GamePadState Gamepad3 = GamePad.GetState(PlayerIndex.Three);
                        GamePadButtons PressedButtons3 = Gamepad3.Buttons;
                        if (PressedButtons3.X == ButtonState.Pressed)
                        {
                            GV.ShowNoBuyMsg3 = true;
                        }
                    }
                    if (SignedInGamer.SignedInGamers[PlayerIndex.Four] == null)
                    {
                        GamePadState Gamepad4 = GamePad.GetState(PlayerIndex.Four);
                        GamePadButtons PressedButtons4 = Gamepad4.Buttons;
                        if (PressedButtons4.X == ButtonState.Pressed)
                        {
                            GV.ShowNoBuyMsg4 = true;
                        }
                    }
                    //if a gamer is signed in, is on live and may purchase, show the marketplace.
                    //Controller 1
                    if (SignedInGamer.SignedInGamers[PlayerIndex.One] != null)
                    {
                        // For a signed-in controller the X press is combined with a Live sign-in
                        // and the purchase privilege.
                        GamePadState Gamepad1 = GamePad.GetState(PlayerIndex.One);
                        GamePadButtons PressedButtons1 = Gamepad1.Buttons;

                        // All three must hold to open the marketplace; X without either of the
                        // other two falls through to the message instead.
                        if (PressedButtons1.X == ButtonState.Pressed && SignedInGamer.SignedInGamers[PlayerIndex.One].IsSignedInToLive == true && SignedInGamer.SignedInGamers[PlayerIndex.One].Privileges.AllowPurchaseContent == true)
                        {
                            Guide.ShowMarketplace(PlayerIndex.One);
                        }
                        else
                        {
                            // The pad is read again here; the same X test means a signed-in player
                            // who cannot buy gets the message.
                            GamePadState Gamepad1t = GamePad.GetState(PlayerIndex.One);
                            GamePadButtons PressedButtons1t = Gamepad1t.Buttons;
                            if (PressedButtons1t.X == ButtonState.Pressed)
                            {
                                //if not give them an exception as shown below
                                GV.ShowNoBuyMsg1 = true;
                            }
                        }
                    }
                    //Controller 2
                    if (SignedInGamer.SignedInGamers[PlayerIndex.Two] != null)
                    {
                        GamePadState Gamepad2 = GamePad.GetState(PlayerIndex.Two);
                        GamePadButtons PressedButtons2 = Gamepad2.Buttons;

                        if (PressedButtons2.X == ButtonState.Pressed && SignedInGamer.SignedInGamers[PlayerIndex.Two].IsSignedInToLive == true && SignedInGamer.SignedInGamers[PlayerIndex.Two].Privileges.AllowPurchaseContent == true)
                        {
                            Guide.ShowMarketplace(PlayerIndex.Two);
                        }
                        else
                        {
                            GamePadState Gamepad2t = GamePad.GetState(PlayerIndex.Two);
                            GamePadButtons PressedButtons2t = Gamepad2t.Buttons;
                            if (PressedButtons2t.X == ButtonState.Pressed)
                            {
                                //if not give them an exception as shown below
                                GV.ShowNoBuyMsg2 = true;
                            }
                        }
                    }
                    //Controller 3
                    if (SignedInGamer.SignedInGamers[PlayerIndex.Three] != null)
                    {
                        GamePadState Gamepad3 = GamePad.GetState(PlayerIndex.Three);
                        GamePadButtons PressedButtons3 = Gamepad3.Buttons;

                        if (PressedButtons3.X == ButtonState.Pressed && SignedInGamer.SignedInGamers[PlayerIndex.Three].IsSignedInToLive == true && SignedInGamer.SignedInGamers[PlayerIndex.Three].Privileges.AllowPurchaseContent == true)
                        {
                            Guide.ShowMarketplace(PlayerIndex.Three);
                        }
                        else
                        {
                            GamePadState Gamepad3t = GamePad.GetState(PlayerIndex.Three);
                            GamePadButtons PressedButtons3t = Gamepad3t.Buttons;
                            if (PressedButtons3t.X == ButtonState.Pressed)
                            {
                                //if not give them an exception as shown below
                                GV.ShowNoBuyMsg3 = true;
                            }
                        }
                    }
                    //Controller 4
                    if (SignedInGamer.SignedInGamers[PlayerIndex.Four] != null)
                    {
                        GamePadState Gamepad4 = GamePad.GetState(PlayerIndex.Four);
                        GamePadButtons PressedButtons4 = Gamepad4.Buttons;

                        if (PressedButtons4.X == ButtonState.Pressed && SignedInGamer.SignedInGamers[PlayerIndex.Four].IsSignedInToLive == true && SignedInGamer.SignedInGamers[PlayerIndex.Four].Privileges.AllowPurchaseContent == true)
                        {
                            Guide.ShowMarketplace(PlayerIndex.Four);
                        }
                        else
                        {
                            GamePadState Gamepad4t = GamePad.GetState(PlayerIndex.Four);
                            GamePadButtons PressedButtons4t = Gamepad4t.Buttons;
                            if (PressedButtons4t.X == ButtonState.Pressed)
                            {
                                //if not give them an exception as shown below
                                GV.ShowNoBuyMsg4 = true;
                            }
                        }
                    }
                }
            }

            // A confirmed exit from the main menu quits. Exit only asks the game loop to stop, so
            // this Update carries on, and the reset below also runs because the mode is not title.
            if (GV.ConfirmExit && GV.gameMode == "menu")
            {
                this.Exit();
            }

            // From any screen but the title, a confirmed exit goes back to the title with the
            // stage, score, rounds won, selections and load state reset; soundMenuA plays the
            // accept sound later in this same Update.
            if (GV.ConfirmExit && GV.gameMode != "title")
            {
                
                GV.gameMode = "title";
                GV.ConfirmExit = false;
                GV.RequestExit = false;
                GV.Continue = 2;
                GV.stageNumber = 0;
                GV.playerOne.Score = 0;
                
                GV.playerR[0].wonRound = 0;
                GV.playerR[1].wonRound = 0;
                GV.confirm1 = false;
                GV.confirm2 = false;
                GV.loadComplete = false;
                GV.WipeFull = false;
                GV.soundMenuA = true;
                    
            }

            // The splash screen starts the title music, and the title and menu screens only
            // restart it if it has stopped, so the same track carries on through them.
            if (GV.gameMode == "splash")
            {
                ObjSplash.update();
                // Any title cue not currently playing, including the unstarted one from
                // LoadContent on the first splash frame, is replaced by a new cue and played.
                if (cueTitle.IsStopped == true || cueTitle == null || cueTitle.IsPlaying == false)
                {
                    
                    cueTitle = soundBank.GetCue("Title Music");
                    cueTitle.Play();
                }
            }
            // Checked in every mode, not only splash: once the counter exceeds 150, for example at
            // 151, the mode becomes title, and the title block then holds the counter at 0 so this
            // does not fire again later.
            if (ObjSplash.SplashDurationCounter > 150)
            {
                GV.gameMode = "title";
            }

            if (GV.gameMode == "title")
            {
                // Clearing ScoreSaved here allows the next story ending to save its score once
                // more.
                ScoreSaved = false;

                // Title input is frozen while the Guide is open, an exit prompt is up or a
                // controller is disconnected; the same three tests guard each screen update below.
                if (!Guide.IsVisible && GV.RequestExit == false && GV.disconnectDetected == false)
                {
                    ObjTitle.update(GV);
                }
                
                ObjSplash.SplashDurationCounter = 0;

                // Pressing A ties a device manager to that controller, in place of the last one,
                // so a held A leaves one. Load1 false means this controller has not loaded the
                // store yet.
                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed && GV.Load1 == false)
                {
                    // The old manager leaves Components so only the new one is updated; the new
                    // instance starts with no subscribers, so both handlers are attached again.
                    Components.Remove(deviceManager);
                    deviceManager = new StorageDeviceManager(this, PlayerIndex.One);
                    Components.Add(deviceManager);
                    deviceManager.DeviceSelectorCanceled += new
                        EventHandler<StorageDeviceEventArgs>(DeviceSelectorCanceled);
                    deviceManager.DeviceDisconnected += new
                        EventHandler<StorageDeviceEventArgs>(DeviceDisconnected);

                    // During an exit prompt an A press only replaces the manager; no device prompt
                    // or sign-in pane follows.
                    if (GV.RequestExit == false)
                    {
                        if (SignedInGamer.SignedInGamers[PlayerIndex.One] != null)
                        {
                            // The device prompt is shown only until the store has loaded once, as
                            // LoadG records; after that an A press only sets the flags below.
                            if (GV.LoadG == false)
                            {
                                deviceManager.PromptForDevice();
                            }
                            GameSaveRequested = true;
                            // tryload1 records that controller one asked to load, and raising
                            // storeReadyToIniti reopens the load block further down, which waits
                            // for the manager to report a device.
                            tryload1 = true;

                            storeReadyToIniti = true;

                        }
                        else if (!Guide.IsVisible)
                        {
                            // One sign-in pane is shown, unless the Guide is still up from an
                            // earlier frame of a held A. The second argument (false) does not
                            // restrict sign-in to online profiles. Signing in then refreshes GV
                            // through SignedInGamer_SignedIn.
                            Guide.ShowSignIn(1, false);
                           
                        }
                    }
                }
                // Controllers two to four repeat controller one's handling with their own
                // PlayerIndex, Load flag and tryload flag.
                if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed && GV.Load2 == false)
                {
                    Components.Remove(deviceManager);
                    deviceManager = new StorageDeviceManager(this, PlayerIndex.Two);
                    Components.Add(deviceManager);
                    deviceManager.DeviceSelectorCanceled += new
                        EventHandler<StorageDeviceEventArgs>(DeviceSelectorCanceled);
                    deviceManager.DeviceDisconnected += new
                        EventHandler<StorageDeviceEventArgs>(DeviceDisconnected);

                    if (GV.RequestExit == false)
                    {
                        if (SignedInGamer.SignedInGamers[PlayerIndex.Two] != null)
                        {
                            if (GV.LoadG == false)
                            {
                                deviceManager.PromptForDevice();
                            }
                            GameSaveRequested = true;
                            tryload2 = true;

                            storeReadyToIniti = true;

                        }
                        else if (!Guide.IsVisible)
                        {
                            Guide.ShowSignIn(1, false);
                          
                        }
                    }
                }
                if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed && GV.Load3 == false)
                {
                    Components.Remove(deviceManager);
                    deviceManager = new StorageDeviceManager(this, PlayerIndex.Three);
                    Components.Add(deviceManager);
                    deviceManager.DeviceSelectorCanceled += new
                        EventHandler<StorageDeviceEventArgs>(DeviceSelectorCanceled);
                    deviceManager.DeviceDisconnected += new
                        EventHandler<StorageDeviceEventArgs>(DeviceDisconnected);

                    if (GV.RequestExit == false)
                    {
                        if (SignedInGamer.SignedInGamers[PlayerIndex.Three] != null)
                        {
                            if (GV.LoadG == false)
                            {
                                deviceManager.PromptForDevice();
                            }
                            GameSaveRequested = true;
                            tryload3 = true;

                            storeReadyToIniti = true;

                        }
                        else if (!Guide.IsVisible)
                        {
                            Guide.ShowSignIn(1, false);
                           
                        }
                    }
                }
                if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed && GV.Load4 == false)
                {
                    Components.Remove(deviceManager);
                    deviceManager = new StorageDeviceManager(this, PlayerIndex.Four);
                    Components.Add(deviceManager);
                    deviceManager.DeviceSelectorCanceled += new
                        EventHandler<StorageDeviceEventArgs>(DeviceSelectorCanceled);
                    deviceManager.DeviceDisconnected += new
                        EventHandler<StorageDeviceEventArgs>(DeviceDisconnected);

                    if (GV.RequestExit == false)
                    {
                        if (SignedInGamer.SignedInGamers[PlayerIndex.Four] != null)
                        {
                            if (GV.LoadG == false)
                            {
                                deviceManager.PromptForDevice();
                            }
                            GameSaveRequested = true;
                            tryload4 = true;

                            storeReadyToIniti = true;

                        }
                        else if (!Guide.IsVisible)
                        {
                            Guide.ShowSignIn(1, false);
                          
                        }
                    }
                }
                // Load block: runs on each title frame while a device is known and a load is
                // pending. Only a connected device moves the game on to the menu; a disconnected
                // or throwing device just marks the attempt and leaves storeReadyToIniti raised so
                // the next frame retries.
                if (deviceManager.Device != null && storeReadyToIniti == true)
                {
                    storeDevice = deviceManager.Device;
                    try
                    {
                        if (storeDevice.IsConnected)
                        {
                            // Each Load flag becomes true only for controllers that pressed A
                            // while signed in, and while it is true that controller's A no longer
                            // replaces the manager on the title. Example: only controller two
                            // pressed A, so Load2 is true and Load1, Load3 and Load4 stay false.
                            GV.Load1 = tryload1;
                            GV.Load2 = tryload2;
                            GV.Load3 = tryload3;
                            GV.Load4 = tryload4;

                            // LoadG is only ever set to true in this class, so store and records
                            // are set up once; a later signed-in A press with a device present
                            // goes straight to the menu.
                            if (GV.LoadG == false)
                            {
                                ObjStore.initialise(storeDevice);
                                // Records receives the store right after the store has its device,
                                // so the two share the same storage object.
                                ObjRecords.initialise(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height, spriteBatch, Content, ObjStore);
                                GV.LoadG = true;
                            }
                            storeInitialised = true;
                            GV.storeInitialised = true;
                            GV.triedToCon = true;
                            // Moving to the menu and clearing storeReadyToIniti ends the load
                            // step, so it does not repeat next frame.
                            GV.gameMode = "menu";
                            GV.GameSaveRequested = true;
                            storeReadyToIniti = false;

                        }
                        else
                        {
                            GV.triedToCon = true;
                        }
                        GV.triedToCon = true;
                    }
                    catch
                    {
                        GV.triedToCon = true;
                    }
                    // Music reset after a load attempt: the OR is true for any existing cue, so
                    // every stage track and the character-select track are stopped at once, and
                    // the title track is restarted if it has stopped.
                    for (int a = 0; a < 8; a++)
                    {
                        if (cueStages[a].IsPlaying == true || cueStages[a] != null)
                        {
                            cueStages[a].Stop(AudioStopOptions.Immediate);
                        }
                    }
                    if (cueCharSelect.IsPlaying == true || cueCharSelect != null)
                    {
                        cueCharSelect.Stop(AudioStopOptions.Immediate);
                    }
                    if (cueTitle.IsStopped == true || cueTitle == null)
                    {

                        cueTitle = soundBank.GetCue("Title Music");
                        cueTitle.Play();

                    }
                }
            }

            // Menu, credits and options share one block: the next fight is prepared, every other
            // track is stopped, and the title track restarted if it has stopped.
            if (GV.gameMode == "menu" || GV.gameMode == "credits" || GV.gameMode == "options")
            {
                // Full hitpoints of 100 and zero rounds won set up the next fight regardless of
                // how the last one ended.
                GV.playerOne.hitpoints = 100;
                GV.playerTwo.hitpoints = 100;
                GV.playerR[0].wonRound = 0;
                GV.playerR[1].wonRound = 0;
                ScoreSaved = false;

                // The OR is true whenever the cue exists, so the ending tracks are stopped on
                // every frame spent on these screens, playing or not.
                if (cueGood.IsPlaying == true || cueGood != null)
                {
                    cueGood.Stop(AudioStopOptions.Immediate);
                }
                if (cueBad.IsPlaying == true || cueBad != null)
                {
                    cueBad.Stop(AudioStopOptions.Immediate);
                }
                for (int s = 0; s < 8; s++)
                {
                    if (cueStages[s].IsPlaying == true || cueStages[s] != null)
                    {
                        cueStages[s].Stop(AudioStopOptions.Immediate);
                    }
                }
                if (cueCharSelect.IsPlaying == true || cueCharSelect != null)
                {
                    cueCharSelect.Stop(AudioStopOptions.Immediate);
                }

                if (cueTitle.IsStopped == true || cueTitle == null)
                {

                    cueTitle = soundBank.GetCue("Title Music");
                    cueTitle.Play();

                }

                if (cueTitle.IsStopped == true || cueTitle == null)
                {

                    cueTitle = soundBank.GetCue("Title Music");
                    cueTitle.Play();

                }


                if (!Guide.IsVisible && GV.RequestExit == false && GV.disconnectDetected == false)
                {
                    // ObjMenu.update also serves credits and options, so those screens take their
                    // input from the menu object.
                    ObjMenu.update(GV);
                }

            }
            // Records are updated only after the store has loaded; an exception there raises
            // ReConnectMU, so the reconnect step sets the store up again on the next frame.
            if (GV.gameMode == "records")
            {
                try
                {
                    if (storeInitialised)
                    {
                        ObjRecords.update(GV);
                    }
                }
                catch
                {
                    ReConnectMU = true;
                }
            }

            // Story select swaps the title music for the character-select track, fetching a new
            // cue whenever the old one has stopped.
            if (GV.gameMode == "storyS")
            {
                // As elsewhere, the OR holds for any existing cue, so the title and stage tracks
                // are stopped on every story-select frame.
                if (cueTitle.IsPlaying == true || cueTitle != null)
                {
                    cueTitle.Stop(AudioStopOptions.Immediate);
                }

                for (int s = 0; s < 8; s++)
                {
                    if (cueStages[s].IsPlaying == true || cueStages[s] != null)
                    {
                        cueStages[s].Stop(AudioStopOptions.Immediate);
                    }
                }
                if (cueCharSelect.IsStopped == true || cueCharSelect == null)
                {

                    cueCharSelect = soundBank.GetCue("Character Select - Rrr ye Ready");
                    cueCharSelect.Play();

                }

                if (!Guide.IsVisible && GV.RequestExit == false && GV.disconnectDetected == false)
                {
                    ObjSS.update(GV);
                }
            }
            // Versus select handles music the same way, and runs the menu update before the
            // versus-select update on each frame.
            if (GV.gameMode == "vsS")
            {
                if (cueTitle.IsPlaying == true || cueTitle != null)
                {
                    cueTitle.Stop(AudioStopOptions.Immediate);
                }

                for (int s = 0; s < 8; s++)
                {
                    if (cueStages[s].IsPlaying == true || cueStages[s] != null)
                    {
                        cueStages[s].Stop(AudioStopOptions.Immediate);
                    }
                }
                if (cueCharSelect.IsStopped == true || cueCharSelect == null)
                {

                    cueCharSelect = soundBank.GetCue("Character Select - Rrr ye Ready");
                    cueCharSelect.Play();

                }

                if (!Guide.IsVisible && GV.RequestExit == false && GV.disconnectDetected == false)
                {
                    ObjMenu.update(GV);
                    ObjVS.update(GV);
                }
            }
            // Draw switches into versus and clears loadComplete, so from the next Update
            // LoadCharacterSelected is called on each frame until loadComplete turns true.
            if (GV.gameMode == "versus" && GV.loadComplete == false)
            {
                if (cueCharSelect.IsPlaying == true || cueCharSelect != null)
                {
                    cueCharSelect.Stop(AudioStopOptions.Immediate);
                }
                // Content is passed so the chosen characters' assets can be loaded.
                ObjVersus.LoadCharacterSelected(GV, Content);
            }
            // Once loaded, every stage track except the current one is stopped, so a change of
            // stageNumber silences the old track on the next frame.
            if (GV.gameMode == "versus" && GV.loadComplete == true)
            {
                if (cueCharSelect.IsPlaying == true || cueCharSelect != null)
                {
                    cueCharSelect.Stop(AudioStopOptions.Immediate);
                }

                for (int s = 0; s < 8; s++)
                {
                    if (GV.stageNumber != s)
                    {
                        if (cueStages[s].IsPlaying == true || cueStages[s] != null)
                        {
                            cueStages[s].Stop(AudioStopOptions.Immediate);
                        }
                    }
                }

                // stageNumber must be 0 to 7 here because it indexes cueStages directly. All eight
                // cues are fetched again because stopped cues cannot replay; the old ones are
                // disposed first.
                if ((cueStages[GV.stageNumber].IsStopped == true || cueStages[GV.stageNumber] == null))
                {
                    for (int s = 0; s < 8; s++) { cueStages[s].Dispose(); }

                    cueStages[0] = soundBank.GetCue("Bar Stage - n a Barrel o Rum");
                    cueStages[1] = soundBank.GetCue("Noose Stage - The Last Row");
                    cueStages[2] = soundBank.GetCue("Dock Stage - All Aboard");
                    cueStages[3] = soundBank.GetCue("Ship Stage - Deck Manning");
                    cueStages[4] = soundBank.GetCue("Sails Stage - The Highest of Seas");
                    cueStages[5] = soundBank.GetCue("Beach Stage - Washed Ashore");
                    cueStages[6] = soundBank.GetCue("Tree Stage - Where's the Coconuts");
                    cueStages[7] = soundBank.GetCue("Cave Stage - Playin' fer keeps");




                    // Only the current stage's new cue is started; the other seven stay unstarted
                    // until their stage comes up.
                    cueStages[GV.stageNumber].Play();

                }

                // Fight updates also halt while paused, which the menu screens do not check.
                if (!Guide.IsVisible && GV.RequestExit == false && GV.disconnectDetected == false && GV.PAUSED == false)
                {
                    ObjVersus.update(GV);
                }
            }

            // Story mode mirrors the versus load step, using ObjStory.
            if (GV.gameMode == "story" && GV.loadComplete == false)
            {
                if (cueCharSelect.IsPlaying == true || cueCharSelect != null)
                {
                    cueCharSelect.Stop(AudioStopOptions.Immediate);
                }
                ObjStory.LoadCharacterSelected(GV, Content);
            }
            if (GV.gameMode == "story" && GV.loadComplete == true)
            {

                if (cueCharSelect.IsPlaying == true || cueCharSelect != null)
                {
                    cueCharSelect.Stop(AudioStopOptions.Immediate);
                }

                // With stageNumber at 8 no index matches, so all eight stage tracks are stopped
                // while the ending plays.
                for (int s = 0; s < 8; s++)
                {
                    if (GV.stageNumber != s)
                    {
                        if (cueStages[s].IsPlaying == true || cueStages[s] != null)
                        {
                            cueStages[s].Stop(AudioStopOptions.Immediate);
                        }
                    }
                }
                // 8 is the ending value handled below and lies past the end of cueStages, so the
                // stage track is only managed for 0 to 7.
                if (GV.stageNumber < 8)
                {
                    if ((cueStages[GV.stageNumber].IsStopped == true || cueStages[GV.stageNumber] == null))
                    {

                        for (int s = 0; s < 8; s++) { cueStages[s].Dispose(); }
                        cueStages[0] = soundBank.GetCue("Bar Stage - n a Barrel o Rum");
                        cueStages[1] = soundBank.GetCue("Noose Stage - The Last Row");
                        cueStages[2] = soundBank.GetCue("Dock Stage - All Aboard");
                        cueStages[3] = soundBank.GetCue("Ship Stage - Deck Manning");
                        cueStages[4] = soundBank.GetCue("Sails Stage - The Highest of Seas");
                        cueStages[5] = soundBank.GetCue("Beach Stage - Washed Ashore");
                        cueStages[6] = soundBank.GetCue("Tree Stage - Where's the Coconuts");
                        cueStages[7] = soundBank.GetCue("Cave Stage - Playin' fer keeps");




                        cueStages[GV.stageNumber].Play();

                    }
                }

                if (!Guide.IsVisible && GV.RequestExit == false && GV.disconnectDetected == false && GV.PAUSED == false)
                {
                    ObjStory.update(GV);
                }


                // Ending: characters 4 to 7 get the good ending song, and any other value, such as
                // 0 to 3, 8 or 9, gets the evil one; the chosen cue is replaced and played
                // whenever it stops.
                if (GV.stageNumber == 8)
                {
                    if (GV.CharacterSelected == 4 || GV.CharacterSelected == 5 || GV.CharacterSelected == 6 || GV.CharacterSelected == 7)
                    {
                        if (cueGood.IsStopped == true || cueGood == null)
                        {
                            cueGood = soundBank.GetCue("Ending Song Good - Noble Gestures");
                            cueGood.Play();

                        }
                    }
                    else
                    {
                        if (cueBad.IsStopped == true || cueBad == null)
                        {
                            cueBad = soundBank.GetCue("Ending Song Evil - Dark Intentions");
                            cueBad.Play();

                        }
                    }
                    //save data only 1 save per to stop game from halting
                    if (!ScoreSaved)
                    {

                        // Once the device reports connected, ScoreSaved becomes true after the
                        // save attempt whether it worked or threw. If the device is disconnected,
                        // ScoreSaved stays false and the save is tried again next frame. Example:
                        // device connected, SaveHighScore throws, the inner catch sets ScoreSaved,
                        // and the assignment after the inner try sets it again.
                        try
                        {
                            if (storeDevice.IsConnected)
                            {

                                //Saving high scores.

                                try
                                {
                                    // playerName starts as a single space. It stays that way unless
                                    // player1index is 1 to 4, in which case it takes the gamertag
                                    // of that controller.
                                    string playerName = " ";
                                    if (GV.player1index == 1)
                                    {
                                        playerName = GV.tag1.ToString();
                                    }
                                    if (GV.player1index == 2)
                                    {
                                        playerName = GV.tag2.ToString();
                                    }
                                    if (GV.player1index == 3)
                                    {
                                        playerName = GV.tag3.ToString();
                                    }
                                    if (GV.player1index == 4)
                                    {
                                        playerName = GV.tag4.ToString();
                                    }
                                    try
                                    {
                                        if (GV.storeInitialised)
                                        {
                                            // HSD is passed by ref so SaveHighScore can change the
                                            // records' score data directly; the score saved is
                                            // player one's.
                                            ObjStore.SaveHighScore(ref ObjRecords.HSD, ObjStore.HighScoresFilename, playerName, GV.playerOne.Score);
                                        }
                                    }
                                    catch
                                    {
                                        ScoreSaved = true;
                                    }
                                }
                                catch
                                {
                                    ScoreSaved = true;
                                }

                                ScoreSaved = true;
                            }
                        }
                        catch
                        {
                            ScoreSaved = true;
                        }
                    }
                }
            }

            //--------------------------
            //Controller
            ObjControls.updateGamepad(GV);
            // Keyboard is read after the gamepad, and both after every screen update in this
            // frame, so anything they store in GV reaches the screens on the next Update.
            ObjControls.updateKeyBoard(GV);
            //--------------------------


            if (GV.soundLeftRight)
            {
                // soundLeftRight is a one-shot request, cleared after playing so the cue sounds
                // once.
                soundBank.PlayCue("menuDir");
                GV.soundLeftRight = false;
            }

            // upPressed and downPressed are not cleared here, so menuDir plays on every frame
            // either flag stays true.
            if (GV.downPressed || GV.upPressed)
            {
                soundBank.PlayCue("menuDir");

            }

            // wipe, menu accept and menu decline are one-shot requests, each cleared right after
            // its cue plays.
            if (GV.soundWipe)
            {
                soundBank.PlayCue("wipe");

                GV.soundWipe = false;

            }
            if (GV.soundMenuA)
            {
                soundBank.PlayCue("menu accept");


                GV.soundMenuA = false;
            }

            if (GV.soundMenuB)
            {
                soundBank.PlayCue("menu decline");


                GV.soundMenuB = false;
            }

            // The war cry plays only on story select; CharacterSelected 0 to 9 each map to one
            // voice cue, any other value plays nothing, and warCryVoice is cleared either way.
            if (GV.gameMode == "storyS" && GV.warCryVoice)
            {
                if (GV.CharacterSelected == 0)
                {
                    soundBank.PlayCue("Jack - Arrr");
                }
                if (GV.CharacterSelected == 1)
                {
                    soundBank.PlayCue("Feng Xhe - Quote 2");
                }
                if (GV.CharacterSelected == 2)
                {
                    soundBank.PlayCue("Capt C - Quote");
                }
                if (GV.CharacterSelected == 3)
                {
                    soundBank.PlayCue("Capt P - Avast 1");
                }
                if (GV.CharacterSelected == 4)
                {
                    soundBank.PlayCue("Bones - Quote");
                }
                if (GV.CharacterSelected == 5)
                {
                    soundBank.PlayCue("lashtaste1");
                }
                if (GV.CharacterSelected == 6)
                {
                    soundBank.PlayCue("Inca - Quote");
                }
                if (GV.CharacterSelected == 7)
                {
                    soundBank.PlayCue("Boom - Quote1");
                }
                if (GV.CharacterSelected == 8)
                {
                    soundBank.PlayCue("landlover1");
                }
                if (GV.CharacterSelected == 9)
                {
                    soundBank.PlayCue("Com Nash - QuoteA");
                }


                GV.warCryVoice = false;
            }



            // Fight sounds for story and versus. Several use latch flags so a sound plays once
            // when a state begins rather than on every frame it lasts.
            if (GV.gameMode == "story" || GV.gameMode == "versus")
            {
                // Pull sound latch: plays once when a player's drawIn turns true, and the latch is
                // released on the first frame drawIn is false, so the next pull plays again.
                if (GV.soundComeHereSugarAP1 == false && GV.playerOne.drawIn == true)
                {
                    soundBank.PlayCue("comeHereSugar");

                    GV.soundComeHereSugarAP1 = true;
                }
                if (GV.soundComeHereSugarAP2 == false && GV.playerTwo.drawIn == true)
                {
                    soundBank.PlayCue("comeHereSugar");

                    GV.soundComeHereSugarAP2 = true;
                }

                if (GV.soundComeHereSugarAP1 == true && GV.playerOne.drawIn == false)
                {
                    GV.soundComeHereSugarAP1 = false;
                }
                if (GV.soundComeHereSugarAP2 == true && GV.playerTwo.drawIn == false)
                {
                    GV.soundComeHereSugarAP2 = false;
                }


                // projcol is a one-shot request, cleared once played.
                if (GV.soundProjCol)
                {
                    soundBank.PlayCue("projcol");

                    GV.soundProjCol = false;
                }

                // Hurt latches are released before the hurt check below, on any frame the player
                // is off animation frame 6, so each entry into frame 6 plays the hurt cue once.
                if (GV.hurtSoundAPP1 == true && GV.playerOne.currentFrame != 6)
                {

                    GV.hurtSoundAPP1 = false;
                }
                if (GV.hurtSoundAPP2 == true && GV.playerTwo.currentFrame != 6)
                {

                    GV.hurtSoundAPP2 = false;
                }
                // soundExploAP is only ever set to true in this class, so the explosion cue plays
                // once and not again while that latch stays set.
                if (GV.soundExplo == true && GV.soundExploAP == false)
                {
                    soundBank.PlayCue("explosion");

                    GV.soundExploAP = true;
                }

                // Character 8's projectile: the countdown returns to -1 once the projectile is
                // gone, so the next throw sounds at once.
                if (GV.CharacterSelectedP1 == 8 && GV.playerOne.projectileAlive == false)
                {
                    ThrowS1 = -1;
                }
                if (GV.CharacterSelectedP2 == 8 && GV.playerTwo.projectileAlive == false)
                {
                    ThrowS2 = -1;
                }
                // Worked example: a throw starts with ThrowS1 at -1, the cue plays and the count
                // becomes 20, then 19 after the decrement below; it reaches 0 nineteen frames
                // later and plays again the frame after, so the spin sound repeats every 20 frames
                // while the projectile lives.
                if (GV.CharacterSelectedP1 == 8 && GV.playerOne.projectileAlive == true)
                {
                    if (ThrowS1 <= 0)
                    {
                        soundBank.PlayCue("KnifeThrowSpin");

                        ThrowS1 = 20;
                    }
                }
                if (GV.CharacterSelectedP2 == 8 && GV.playerTwo.projectileAlive == true)
                {
                    if (ThrowS2 <= 0)
                    {
                        soundBank.PlayCue("KnifeThrowSpin");

                        ThrowS2 = 20;
                    }
                }

                // Both countdowns tick on every story or versus frame, whichever character is
                // chosen.
                if (ThrowS1 > 0)
                {
                    ThrowS1--;
                }
                if (ThrowS2 > 0)
                {
                    ThrowS2--;
                }

                // Hurt cues for characters 0 to 9; a value outside that range plays nothing but
                // still sets the latch.
                if (GV.playerOne.currentFrame == 6)
                {
                    if (GV.hurtSoundAPP1 == false)
                    {
                        if (GV.CharacterSelectedP1 == 0)
                        {
                            soundBank.PlayCue("Jack - Ahh");

                        }
                        if (GV.CharacterSelectedP1 == 1)
                        {
                            soundBank.PlayCue("Feng Xhe - Ahh");

                        }
                        if (GV.CharacterSelectedP1 == 2)
                        {
                            soundBank.PlayCue("Capt C - Ungh");

                        }
                        if (GV.CharacterSelectedP1 == 3)
                        {
                            soundBank.PlayCue("Capt P - ahh");

                        }
                        if (GV.CharacterSelectedP1 == 4)
                        {
                            soundBank.PlayCue("Bones - Ungh");

                        }
                        if (GV.CharacterSelectedP1 == 5)
                        {
                            soundBank.PlayCue("ouch1");

                        }
                        if (GV.CharacterSelectedP1 == 6)
                        {
                            soundBank.PlayCue("Inca - ahh");

                        }
                        if (GV.CharacterSelectedP1 == 7)
                        {
                            soundBank.PlayCue("Boom - Ungh1");

                        }
                        if (GV.CharacterSelectedP1 == 8)
                        {
                            soundBank.PlayCue("viola hurt1");

                        }
                        if (GV.CharacterSelectedP1 == 9)
                        {
                            soundBank.PlayCue("Com Nash - ahh");

                        }

                        GV.hurtSoundAPP1 = true;
                    }

                }
                // Player two uses the same mapping with CharacterSelectedP2 and its own latch.
                if (GV.playerTwo.currentFrame == 6)
                {
                    if (GV.hurtSoundAPP2 == false)
                    {
                        if (GV.CharacterSelectedP2 == 0)
                        {
                            soundBank.PlayCue("Jack - Ahh");

                        }
                        if (GV.CharacterSelectedP2 == 1)
                        {
                            soundBank.PlayCue("Feng Xhe - Ahh");

                        }
                        if (GV.CharacterSelectedP2 == 2)
                        {
                            soundBank.PlayCue("Capt C - Ungh");

                        }
                        if (GV.CharacterSelectedP2 == 3)
                        {
                            soundBank.PlayCue("Capt P - ahh");

                        }
                        if (GV.CharacterSelectedP2 == 4)
                        {
                            soundBank.PlayCue("Bones - Ungh");

                        }
                        if (GV.CharacterSelectedP2 == 5)
                        {
                            soundBank.PlayCue("ouch1");

                        }
                        if (GV.CharacterSelectedP2 == 6)
                        {
                            soundBank.PlayCue("Inca - ahh");

                        }
                        if (GV.CharacterSelectedP2 == 7)
                        {
                            soundBank.PlayCue("Boom - Ungh1");

                        }
                        if (GV.CharacterSelectedP2 == 8)
                        {
                            soundBank.PlayCue("viola hurt1");

                        }
                        if (GV.CharacterSelectedP2 == 9)
                        {
                            soundBank.PlayCue("Com Nash - ahh");

                        }
                        GV.hurtSoundAPP2 = true;
                    }
                }
                // No cries are one-frame requests: played for whichever players have the flag,
                // then both flags are cleared below on every story or versus frame.
                if (GV.noCryVoiceP2 == true)
                {

                    if (GV.CharacterSelectedP2 == 0)
                    {
                        soundBank.PlayCue("Jack - No");

                    }
                    if (GV.CharacterSelectedP2 == 1)
                    {
                        soundBank.PlayCue("Feng Xhe - No");

                    }
                    if (GV.CharacterSelectedP2 == 2)
                    {
                        soundBank.PlayCue("Capt C - No");

                    }
                    if (GV.CharacterSelectedP2 == 3)
                    {
                        soundBank.PlayCue("Capt P - No");

                    }
                    if (GV.CharacterSelectedP2 == 4)
                    {
                        soundBank.PlayCue("Bones - No");

                    }
                    if (GV.CharacterSelectedP2 == 5)
                    {
                        soundBank.PlayCue("lashtaste NO1");

                    }
                    if (GV.CharacterSelectedP2 == 6)
                    {
                        soundBank.PlayCue("Inca - No");

                    }
                    if (GV.CharacterSelectedP2 == 7)
                    {
                        soundBank.PlayCue("Boom - No1");

                    }
                    if (GV.CharacterSelectedP2 == 8)
                    {
                        soundBank.PlayCue("viola no");

                    }
                    if (GV.CharacterSelectedP2 == 9)
                    {
                        soundBank.PlayCue("Com Nash - No");

                    }


                }

                if (GV.noCryVoiceP1 == true)
                {

                    if (GV.CharacterSelectedP1 == 0)
                    {
                        soundBank.PlayCue("Jack - No");

                    }
                    if (GV.CharacterSelectedP1 == 1)
                    {
                        soundBank.PlayCue("Feng Xhe - No");

                    }
                    if (GV.CharacterSelectedP1 == 2)
                    {
                        soundBank.PlayCue("Capt C - No");

                    }
                    if (GV.CharacterSelectedP1 == 3)
                    {
                        soundBank.PlayCue("Capt P - No");

                    }
                    if (GV.CharacterSelectedP1 == 4)
                    {
                        soundBank.PlayCue("Bones - No");

                    }
                    if (GV.CharacterSelectedP1 == 5)
                    {
                        soundBank.PlayCue("lashtaste NO1");

                    }
                    if (GV.CharacterSelectedP1 == 6)
                    {
                        soundBank.PlayCue("Inca - No");

                    }
                    if (GV.CharacterSelectedP1 == 7)
                    {
                        soundBank.PlayCue("Boom - No1");

                    }
                    if (GV.CharacterSelectedP1 == 8)
                    {
                        soundBank.PlayCue("viola no");

                    }
                    if (GV.CharacterSelectedP1 == 9)
                    {
                        soundBank.PlayCue("Com Nash - No");

                    }


                }

                GV.noCryVoiceP1 = false;
                GV.noCryVoiceP2 = false;

                // Specials: characters 2, 3 and 7 play two cues at once, with 3 reusing the "Capt
                // C - Boom" cue; soundSpecialP1 is cleared after the block whether it was set or
                // not.
                if (GV.soundSpecialP1)
                {
                    if (GV.CharacterSelectedP1 == 0)
                    {
                        soundBank.PlayCue("dashAttack");

                    }
                    if (GV.CharacterSelectedP1 == 1)
                    {
                        soundBank.PlayCue("Feng Xhe - Lotus Blade");

                    }
                    if (GV.CharacterSelectedP1 == 2)
                    {
                        soundBank.PlayCue("Capt C - Eat Lead");
                        soundBank.PlayCue("Capt C - Boom");

                    }
                    if (GV.CharacterSelectedP1 == 3)
                    {
                        soundBank.PlayCue("Capt P - Fire 1");
                        soundBank.PlayCue("Capt C - Boom");

                    }
                    if (GV.CharacterSelectedP1 == 4)
                    {
                        soundBank.PlayCue("Bones - Special");

                    }
                    if (GV.CharacterSelectedP1 == 5)
                    {
                        soundBank.PlayCue("long whip");

                    }
                    if (GV.CharacterSelectedP1 == 6)
                    {
                        soundBank.PlayCue("Inca - Quote");

                    }
                    if (GV.CharacterSelectedP1 == 7)
                    {
                        soundBank.PlayCue("Boom - Quote1");
                        soundBank.PlayCue("roll");

                    }
                    if (GV.CharacterSelectedP1 == 8)
                    {
                        soundBank.PlayCue("KnifeThrowEx");
                    }
                    if (GV.CharacterSelectedP1 == 9)
                    {
                        soundBank.PlayCue("Com Nash -special");
                    }


                }
                GV.soundSpecialP1 = false;

                // Same mapping for player two; here the flag is cleared inside the block, which
                // has the same effect.
                if (GV.soundSpecialP2)
                {
                    if (GV.CharacterSelectedP2 == 0)
                    {
                        soundBank.PlayCue("dashAttack");

                    }
                    if (GV.CharacterSelectedP2 == 1)
                    {
                        soundBank.PlayCue("Feng Xhe - Lotus Blade");

                    }
                    if (GV.CharacterSelectedP2 == 2)
                    {
                        soundBank.PlayCue("Capt C - Eat Lead");
                        soundBank.PlayCue("Capt C - Boom");

                    }
                    if (GV.CharacterSelectedP2 == 3)
                    {
                        soundBank.PlayCue("Capt P - Fire 1");
                        soundBank.PlayCue("Capt C - Boom");

                    }
                    if (GV.CharacterSelectedP2 == 4)
                    {
                        soundBank.PlayCue("Bones - Special");

                    }
                    if (GV.CharacterSelectedP2 == 5)
                    {
                        soundBank.PlayCue("long whip");
                       
                    }
                    if (GV.CharacterSelectedP2 == 6)
                    {
                        soundBank.PlayCue("Inca - Quote");

                    }
                    if (GV.CharacterSelectedP2 == 7)
                    {
                        soundBank.PlayCue("Boom - Quote1");
                        soundBank.PlayCue("roll");

                    }
                    if (GV.CharacterSelectedP2 == 8)
                    {
                        soundBank.PlayCue("KnifeThrowEx");
                    }
                    if (GV.CharacterSelectedP2 == 9)
                    {
                        soundBank.PlayCue("Com Nash -special");
                    }

                    GV.soundSpecialP2 = false;
                }

                // Attack cues: every value other than 5 to 9, characters 0 to 4 included, plays
                // the sword swipe, and characters 8 and 9 share the stab cue.
                if (GV.soundAttackP1)
                {
                    if (GV.CharacterSelectedP1 != 5 && GV.CharacterSelectedP1 != 6 && GV.CharacterSelectedP1 != 7 && GV.CharacterSelectedP1 != 8 && GV.CharacterSelectedP1 != 9)
                    {
                        soundBank.PlayCue("swordsSwipeP");

                    }
                    if (GV.CharacterSelectedP1 == 5)
                    {
                        soundBank.PlayCue("whip crack");

                    }
                    if (GV.CharacterSelectedP1 == 6)
                    {
                        soundBank.PlayCue("spear");

                    }
                    if (GV.CharacterSelectedP1 == 7)
                    {
                        soundBank.PlayCue("hammer");

                    }
                    if (GV.CharacterSelectedP1 == 8 || GV.CharacterSelectedP1 == 9)
                    {
                        soundBank.PlayCue("knifessStabs");

                    }

                    GV.soundAttackP1 = false;
                }

                if (GV.soundAttackP2)
                {
                    if (GV.CharacterSelectedP2 != 5 && GV.CharacterSelectedP2 != 6 && GV.CharacterSelectedP2 != 7 && GV.CharacterSelectedP2 != 8 && GV.CharacterSelectedP2 != 9)
                    {
                        soundBank.PlayCue("swordsSwipeP");
                    }

                    if (GV.CharacterSelectedP2 == 5)
                    {
                        soundBank.PlayCue("whip crack");
                    }
                    if (GV.CharacterSelectedP2 == 6)
                    {
                        soundBank.PlayCue("spear");
                    }
                    if (GV.CharacterSelectedP2 == 7)
                    {
                        soundBank.PlayCue("hammer");
                    }
                    if (GV.CharacterSelectedP2 == 8 ||GV.CharacterSelectedP2 == 9)
                    {
                        soundBank.PlayCue("knifessStabs");
                    }

                    GV.soundAttackP2 = false;
                }
            }

            // XACT needs AudioEngine.Update once per frame to process cue plays and stops; it runs
            // after every PlayCue and Stop call of this frame.
            audioEngine.Update();

            // base.Update runs the registered components, including the gamer services component
            // and the current storage manager, after this frame's game logic.
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Everything is drawn in one deferred SpriteBatch pass, so sprites appear in call
            // order: the current screen first, then overlays on top.
            graphics.GraphicsDevice.Clear(Color.White);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

             
         
            //----------------------------------------------
            //also the same order as update game page
            //rendering screens.

            if (GV.gameMode == "splash")
            {
                ObjSplash.drawScreen(graphics, spriteBatch);
            }

            // The title is drawn over the output of the menu's drawScreen.
            if (GV.gameMode == "title")
            {

                ObjMenu.drawScreen(graphics, spriteBatch);
                ObjTitle.drawScreen(graphics, spriteBatch,GV);
            }

            if (GV.gameMode == "menu")
            {
                // Menu, credits and options are all drawn by ObjMenu.
                ObjMenu.drawMenuScreen(graphics, spriteBatch, GV);
            }
            if (GV.gameMode == "credits")
            {
                ObjMenu.drawCreditsScreen(graphics, spriteBatch);
            }
            if (GV.gameMode == "options")
            {
                ObjMenu.drawOptionsScreen(graphics, spriteBatch,GV);
            }


            // A records draw failure sends the game back to the title with the storage flags reset
            // and ReConnectMU raised.
            if (GV.gameMode == "records")
            {

                try
                {
                    ObjRecords.drawScreen(graphics, spriteBatch, GV);
                }
                catch
                {
                    // Raising storeReadyToIniti reopens the title screen's load block, so a known,
                    // connected device takes the player back to the menu.
                    GameSaveRequested = true;
                    GV.GameSaveRequested = false;
                    GV.triedToCon = false;
                    storeReadyToIniti = true;
                    GameSaveRequested = false;
                    GV.gameMode = "title";
                    ReConnectMU = true;
                }
 
            }

            if (GV.gameMode == "storyS")
            {
                ObjSS.drawScreen(graphics, spriteBatch, GV);
                // The move into a fight happens here in Draw, not in Update: once player one has
                // confirmed and the wipe fully covers the screen, the mode changes and
                // loadComplete is cleared, so the next Update loads the characters.
                if (GV.confirm1 == true && GV.WipeFull == true)
                {
                    GV.gameMode = "story";
                    // The stage receives the fixed 1280 by 720 size rather than the viewport's.
                    GV.stage.initialise(FixedDrawingWidth, FixedDrawingHeight, spriteBatch, Content, GV);
                    GV.loadComplete = false;
                }
            }
            // Nothing of the story is drawn until its characters have loaded.
            if (GV.gameMode == "story" && GV.loadComplete == true)
            {
                ObjStory.drawScreen(graphics, spriteBatch, GV);
            }
            if (GV.gameMode == "vsS")
            {
                ObjMenu.drawScreen(graphics, spriteBatch);
                ObjVS.drawScreen(graphics, spriteBatch, GV);
                // Versus starts only when both players have confirmed and a stage has been chosen.
                if (GV.confirmedP1 == true && GV.confirmedP2 == true && GV.StageSelected == true)
                {
                    GV.gameMode = "versus";
                    GV.stage.initialise(FixedDrawingWidth, FixedDrawingHeight, spriteBatch, Content, GV);
                    GV.loadComplete = false;
                }
            }
            

            if (GV.gameMode == "versus" && GV.loadComplete == true)
            {
                ObjVersus.drawScreen(graphics, spriteBatch, GV);
            }

            // An exit request on the title or splash screen is simply dropped; elsewhere a black
            // layer at alpha 200 of 255 dims the screen under the prompt.
            if (GV.RequestExit == true)
            {
                if (GV.gameMode == "title" || GV.gameMode == "splash")
                {
                    GV.RequestExit = false;
                }
                else
                {
                    spriteBatch.Draw(whiteT, new Rectangle(0, 0, FixedDrawingWidth, FixedDrawingHeight), new Color(0, 0, 0, 200));
                    // Text positions are in the fixed 1280 by 720 space; the Yes and No lines
                    // start at 640, the horizontal centre.
                    spriteBatch.DrawString(font, "Are you sure you want to Exit to Title Screen?", new Vector2(256, 288), Color.White);
                    spriteBatch.DrawString(font, "Yes: Press A", new Vector2(640, 360), Color.Green);
                    spriteBatch.DrawString(font, "No: Press B", new Vector2(640, 432), Color.Red);
                }
            }

            if (GV.PAUSED == true)
            {
                // The pause layer uses the same dimming as the exit prompt.
                spriteBatch.Draw(whiteT, new Rectangle(0, 0, FixedDrawingWidth, FixedDrawingHeight), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(font, "Paused", new Vector2(512, 288), Color.White);
                // The buy hint shows only in trial mode, in line with Update reading X while
                // paused.
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(font, "Press X to purchase game.", new Vector2(256, 144), Color.Blue);
                }
            }
            // Drawn after the pause and exit layers so it sits on top; Update already clears those
            // two flags while a disconnect is detected.
            if (GV.disconnectDetected == true)
            {
                spriteBatch.Draw(whiteT, new Rectangle(0, 0, FixedDrawingWidth, FixedDrawingHeight), new Color(0, 0, 0, 200));
                spriteBatch.DrawString(font, "Please Reconnect Disconnected Controller", new Vector2(256, 288), Color.White);
            }

            //---------------------------------------------------------------
            //trial mode buy messages
            if (Guide.IsTrialMode)
            {
                //1
                if (GV.ShowNoBuyMsg1 == true)
                {
                    // All four messages share one position, and the block that draws one clears
                    // the other three flags. Example: with flags 2 and 3 set, block 1 is skipped,
                    // block 2 draws and clears flag 3, so block 3 is skipped; the lowest-numbered
                    // set flag wins.
                    spriteBatch.DrawString(fontS, "Controller 1 must have player signed into live to purchase game\n and have sufficient privileges.", new Vector2(256, 612), Color.Red);
                    GV.ShowNoBuyMsg2 = false;
                    GV.ShowNoBuyMsg3 = false;
                    GV.ShowNoBuyMsg4 = false;
                }
                if (GV.ShowNoBuyMsg2 == true)
                {
                    spriteBatch.DrawString(fontS, "Controller 2 must have player signed into live to purchase game\n and have sufficient privileges.", new Vector2(256, 612), Color.Red);
                    GV.ShowNoBuyMsg1 = false;
                    GV.ShowNoBuyMsg3 = false;
                    GV.ShowNoBuyMsg4 = false;
                }
                if (GV.ShowNoBuyMsg3 == true)
                {
                    spriteBatch.DrawString(fontS, "Controller 3 must have player signed into live to purchase game\n and have sufficient privileges.", new Vector2(256, 612), Color.Red);
                    GV.ShowNoBuyMsg2 = false;
                    GV.ShowNoBuyMsg1 = false;
                    GV.ShowNoBuyMsg4 = false;
                }
                // Flags are not cleared after drawing, so a message stays on screen until a
                // sign-in or another controller's message clears it.
                if (GV.ShowNoBuyMsg4 == true)
                {
                    spriteBatch.DrawString(fontS, "Controller 4 must have player signed into live to purchase game\n and have sufficient privileges.", new Vector2(256, 612), Color.Red);

                    GV.ShowNoBuyMsg2 = false;
                    GV.ShowNoBuyMsg3 = false;
                    GV.ShowNoBuyMsg1 = false;
                }
            }

            // End sends the whole deferred batch to the device; base.Draw then draws any drawable
            // components.
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
