/*
 * Turns gamepad and keyboard input into changes on a shared gameVariables object. It drives screen
 * changes through gameMode strings, character and stage selection, the exit prompt, pause, the
 * continue prompt and fighter actions: walking, jumping, double-tap dashes, attacks and specials,
 * plus sound request flags. initialise records which of the four pads are connected. updateGamepad
 * skips all pad input while a recorded pad is missing. Otherwise it binds a pad to each player
 * slot for the current mode and compares each pad with the state it kept from the last processed
 * call to find fresh presses. updateKeyBoard applies matching rules to the keyboard with its own
 * previous state, and both methods write the same fields, such as the dash counters.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion
namespace PirateCubes
{
    /// <summary>
    /// Holds only the per-pad connection flags, fixed PlayerIndex values and the previous input
    /// states between calls. Every game effect is a write to the gameVariables object passed into
    /// each update method, and nothing is returned.
    /// </summary>
    class Controls
    {
        /// <summary>
        /// One flag per pad slot: index 0 is PlayerIndex.One and index 3 is PlayerIndex.Four.
        /// initialise sets a flag to true for each pad connected at that moment. Nothing in this
        /// class sets a flag back to false, so a pad attached later is not watched for disconnects
        /// unless initialise runs again.
        /// </summary>
        bool[] activeContollers;
        /// <summary>
        /// index2, index3 and index4 are set in the constructor. index1 is never assigned, so it
        /// keeps the enum's default value, PlayerIndex.One, which is the pad a player index of 1
        /// maps to below.
        /// </summary>
        PlayerIndex index2, index3, index4, index1;
        /// <summary>
        /// Keyboard state from the previous updateKeyBoard call. A key counts as freshly pressed
        /// when it is down in the new state and up here, which stops a held key from repeating an
        /// action every call.
        /// </summary>
        KeyboardState previousKeyboardState;
        /// <summary>
        /// Previous states of the pads bound to the player one and player two slots, not of fixed
        /// pads. They are saved only at the end of updateGamepad's no-disconnect branch. Until the
        /// first save they are the default GamePadState with nothing pressed, so a button already
        /// held on the first processed call reads as a fresh press.
        /// </summary>
        GamePadState previousGamePadState1, previousGamePadState2;
        public Controls()
        {
            // Four slots, one per PlayerIndex value, all starting false until initialise marks
            // them.
            activeContollers = new bool[4];
            index2 = PlayerIndex.Two;
            index3 = PlayerIndex.Three;
            index4 = PlayerIndex.Four;
            // Seeding the previous keyboard state here means a key already held when the object is
            // created is not taken as a fresh press on the first update.
            previousKeyboardState = Keyboard.GetState();
        }
        /// <summary>
        /// Polls all four pads once and marks the connected ones. It only ever sets flags to true,
        /// so calling it again adds newly connected pads and keeps pads that have since left.
        /// updateGamepad reports disconnects only for marked pads, so without a call here no
        /// disconnect is ever reported and pad input is never skipped.
        /// </summary>
        public void initialise()
        {
            PlayerIndex index = PlayerIndex.One;
            for (int i = 0; i < 4; ++i)
            {
                // A pad is marked only if IsConnected is true at the moment of this call.
                GamePadState controller1 = GamePad.GetState(index);
                if (controller1.IsConnected)
                {
                    activeContollers[i] = true;
                }

                // PlayerIndex.One to Four are consecutive enum values, so adding 1 steps to the
                // next pad. After the fourth pass the value goes past Four, but the loop ends
                // without reading it.
                index = index + 1;
            }
        }
        /// <summary>
        /// Work runs in a fixed order: the disconnect check, then binding of controllerInput1 and
        /// controllerInput2 for the current gameMode, then exit, pause, A, B, Y, menu navigation,
        /// fighter actions, held-button exit and continue checks, and finally saving the states.
        /// Every check after the binding blocks reads the pads chosen in this same call. Moving a
        /// binding block below the button checks would make those checks read the pad bound in the
        /// previous call.
        /// </summary>
        public void updateGamepad(gameVariables GV)
        {
            //check for disconnect
            GV.disconnectDetected = false;
            // disconnectDetected is cleared and then set again on each call while any marked pad
            // is missing, so it reflects only the current poll. When it is set, everything below
            // is skipped, including the save of previous states. Presses made during a disconnect
            // are therefore compared with the states from before it once input resumes.
            PlayerIndex index = PlayerIndex.One;
            for (int i = 0; i < 4; ++i)
            {
                if (activeContollers[i])
                {
                    // Only pads marked by initialise are polled here; an unmarked pad that drops
                    // out does not raise the flag.
                    GamePadState controller1 = GamePad.GetState(index);
                    if (!controller1.IsConnected)
                    {
                        GV.disconnectDetected = true;
                    }
                }
                index = index + 1;
            }

            // Default bindings come from indexP1 and indexP2 as stored on an earlier call, and the
            // mode blocks below override them. In screens with no binding block, such as menu,
            // options, records, credits and versus, these stored indices decide which pads are
            // read.
            GamePadState controllerInput1 = GamePad.GetState(GV.indexP1);
            GamePadState controllerInput2 = GamePad.GetState(GV.indexP2);

            if (!GV.disconnectDetected)
            {
                // In versus select each slot is rebound from player1index and player2index, where
                // 1 to 4 name pads One to Four. Any other value, such as the 0 set for player two
                // on entering versus select, matches no line and leaves the default binding from
                // indexP2.
                if (GV.gameMode == "vsS")
                {
                    // Each matching line also stores the pad in indexP1 or indexP2, so the binding
                    // carries over to later screens through the default read above.
                    if (GV.player1index == 1) { controllerInput1 = GamePad.GetState(index1); GV.indexP1 = index1; }
                    if (GV.player1index == 2) { controllerInput1 = GamePad.GetState(index2); GV.indexP1 = index2; }
                    if (GV.player1index == 3) { controllerInput1 = GamePad.GetState(index3); GV.indexP1 = index3; }
                    if (GV.player1index == 4) { controllerInput1 = GamePad.GetState(index4); GV.indexP1 = index4; }
                    if (GV.player2index == 1) { controllerInput2 = GamePad.GetState(index1); GV.indexP2 = index1; }
                    if (GV.player2index == 2) { controllerInput2 = GamePad.GetState(index2); GV.indexP2 = index2; }
                    if (GV.player2index == 3) { controllerInput2 = GamePad.GetState(index3); GV.indexP2 = index3; }
                    if (GV.player2index == 4) { controllerInput2 = GamePad.GetState(index4); GV.indexP2 = index4; }

                    // While player one has a pad and player two has none, player two's input is
                    // read from pad Two and doneAlready2 is raised on every call. Any A on pad Two
                    // in this phase is swallowed by the player-two A handler further down instead
                    // of confirming a character.
                    if (GV.player1indexChosen && !GV.player2indexChosen)
                    {
                        controllerInput2 = GamePad.GetState(index2);
                        GV.doneAlready2 = true;
                    }

                    // Pads are polled from One to Four. An A press claims player one's slot if it
                    // is open and the pad is not player two's, otherwise player two's slot if that
                    // is open and the pad is not player one's. Example: with nothing chosen, pads
                    // One and Two press A in the same call. Pad One takes player one, and pad Two
                    // then finds player one chosen with player1index 1, so it takes player two. A
                    // pad that already owns a slot matches neither branch. The test is on held
                    // state, and the chosen flags stop a held A from claiming twice.
                    GamePadState controller1 = GamePad.GetState(PlayerIndex.One);
                    if (controller1.Buttons.A == ButtonState.Pressed)
                    {
                        if (!GV.player1indexChosen && GV.player2index != 1)
                        {
                            controllerInput1 = GamePad.GetState(index1);
                            GV.player1index = 1;
                            GV.player1indexChosen = true;
                            GV.indexP1 = index1;
                            // doneAlready1 marks this A as spent on claiming the slot. The
                            // player-one A handler below sees it, clears it and does not confirm a
                            // character with the same press.
                            GV.doneAlready1 = true;
                        }
                        else if (!GV.player2indexChosen && GV.player1index != 1)
                        {
                            controllerInput2 = GamePad.GetState(index1);
                            GV.player2index = 1;
                            GV.player2indexChosen = true;
                            GV.indexP2 = index1;
                            GV.doneAlready2 = true;
                        }
                        
                    }

                    GamePadState controller2 = GamePad.GetState(PlayerIndex.Two);
                    if (controller2.Buttons.A == ButtonState.Pressed)
                    {
                        if (!GV.player1indexChosen && GV.player2index != 2)
                        {
                            controllerInput1 = GamePad.GetState(index2);
                            GV.player1index = 2;
                            GV.player1indexChosen = true;
                            GV.indexP1 = index2;
                            GV.doneAlready1 = true;
                        }
                        else if (!GV.player2indexChosen && GV.player1index != 2)
                        {
                            controllerInput2 = GamePad.GetState(index2);
                            GV.player2index = 2;
                            GV.player2indexChosen = true;
                            GV.indexP2 = index2;
                            GV.doneAlready2 = true;
                        }
                    }
                    GamePadState controller3 = GamePad.GetState(PlayerIndex.Three);
                    if (controller3.Buttons.A == ButtonState.Pressed)
                    {
                        if (!GV.player1indexChosen && GV.player2index != 3)
                        {
                            controllerInput1 = GamePad.GetState(index3);
                            GV.player1index = 3;
                            GV.player1indexChosen = true;
                            GV.indexP1 = index3;
                            GV.doneAlready1 = true;
                        }
                        else if (!GV.player2indexChosen && GV.player1index != 3)
                        {
                            controllerInput2 = GamePad.GetState(index3);
                            GV.player2index = 3;
                            GV.player2indexChosen = true;
                            GV.indexP2 = index3;
                            GV.doneAlready2 = true;
                        }
                    }
                    GamePadState controller4 = GamePad.GetState(PlayerIndex.Four);
                    if (controller4.Buttons.A == ButtonState.Pressed)
                    {
                        if (!GV.player1indexChosen && GV.player2index != 4)
                        {
                            controllerInput1 = GamePad.GetState(index4);
                            GV.player1index = 4;
                            GV.player1indexChosen = true;
                            GV.indexP1 = index4;
                            GV.doneAlready1 = true;
                        }
                        else if (!GV.player2indexChosen && GV.player1index != 4)
                        {
                            controllerInput2 = GamePad.GetState(index4);
                            GV.player2index = 4;
                            GV.player2indexChosen = true;
                            GV.indexP2 = index4;
                            GV.doneAlready2 = true;
                        }
                    }

                }

                if (GV.gameMode == "story" || GV.gameMode == "storyS")
                {
                    // Story and story select bind player one's pad to both slots and ignore
                    // player2index. Every player-two check below therefore reads player one's
                    // buttons. The player-two fighter checks each exclude story mode, so player
                    // one's buttons do not drive player two's fighter there.
                    if (GV.player1index == 1) { controllerInput1 = GamePad.GetState(index1); controllerInput2 = GamePad.GetState(index1); GV.indexP1 = index1; GV.indexP2 = index1; }
                    if (GV.player1index == 2) { controllerInput1 = GamePad.GetState(index2); controllerInput2 = GamePad.GetState(index2); GV.indexP1 = index2; GV.indexP2 = index2; }
                    if (GV.player1index == 3) { controllerInput1 = GamePad.GetState(index3); controllerInput2 = GamePad.GetState(index3); GV.indexP1 = index3; GV.indexP2 = index3; }
                    if (GV.player1index == 4) { controllerInput1 = GamePad.GetState(index4); controllerInput2 = GamePad.GetState(index4); GV.indexP1 = index4; GV.indexP2 = index4; }
                }
                // Being in the menu clears both claim flags, so the next versus select starts with
                // both slots open. player1index and player2index keep their values, and the claim
                // rules still compare against them.
                if (GV.gameMode == "menu")
                {
                    GV.player2indexChosen = false;
                    GV.player1indexChosen = false;
                }
                // On the title screen any pad pressing A becomes player one's pad for both slots.
                // Pads are checked from One to Four and each match overwrites the last, so if
                // several press A in the same call the highest-numbered pad ends up bound. The
                // move from title to menu happens later in the A handler, which reads this new
                // binding.
                if (GV.gameMode == "title")
                {
                    GV.player2indexChosen = false;
                    GV.player1indexChosen = false;
                    GamePadState controller1 = GamePad.GetState(PlayerIndex.One);
                    if (controller1.Buttons.A == ButtonState.Pressed)
                    {
                        // Both stored indices take this pad, so the menu and later screens without
                        // their own binding block keep reading it through the default bindings at
                        // the top.
                        controllerInput1 = GamePad.GetState(index1); controllerInput2 = GamePad.GetState(index1);
                        GV.player1index = 1;
                        GV.indexP1 = index1;
                        GV.indexP2 = index1;
                    }
                    GamePadState controller2 = GamePad.GetState(PlayerIndex.Two);
                    if (controller2.Buttons.A == ButtonState.Pressed)
                    {
                        controllerInput1 = GamePad.GetState(index2); controllerInput2 = GamePad.GetState(index2);
                        GV.player1index = 2;
                        GV.indexP1 = index2;
                        GV.indexP2 = index2;
                    }
                    GamePadState controller3 = GamePad.GetState(PlayerIndex.Three);
                    if (controller3.Buttons.A == ButtonState.Pressed)
                    {
                        controllerInput1 = GamePad.GetState(index3); controllerInput2 = GamePad.GetState(index3);
                        GV.player1index = 3;
                        GV.indexP1 = index3;
                        GV.indexP2 = index3;
                    }
                    GamePadState controller4 = GamePad.GetState(PlayerIndex.Four);
                    if (controller4.Buttons.A == ButtonState.Pressed)
                    {
                        controllerInput1 = GamePad.GetState(index4); controllerInput2 = GamePad.GetState(index4);
                        GV.player1index = 4;
                        GV.indexP1 = index4;
                        GV.indexP2 = index4;
                    }
                }
                //exit
                if (!GV.RequestExit && GV.gameMode != "menu")
                {
                    // A fresh Back on either bound pad toggles the exit prompt in any screen but
                    // the menu. The two branches test opposite RequestExit values, so one press
                    // flips it exactly once per call. In C# && binds tighter than ||, so each side
                    // of the || is one pad's own press test.
                    if (controllerInput1.Buttons.Back == ButtonState.Pressed && previousGamePadState1.Buttons.Back == ButtonState.Released
                         || controllerInput2.Buttons.Back == ButtonState.Pressed && previousGamePadState2.Buttons.Back == ButtonState.Released)
                    {
                        GV.RequestExit = true;
                    }
                }
                else if (GV.RequestExit && GV.gameMode != "menu")
                {
                    if (controllerInput1.Buttons.Back == ButtonState.Pressed && previousGamePadState1.Buttons.Back == ButtonState.Released
                        || controllerInput2.Buttons.Back == ButtonState.Pressed && previousGamePadState2.Buttons.Back == ButtonState.Released)
                    {
                        GV.RequestExit = false;
                    }
                }

                //pausing
                if (GV.gameMode == "story" || GV.gameMode == "versus")
                {
                    if (!GV.PAUSED)
                    {
                        // Start toggles pause only during a fight, in story or versus, and only on
                        // a fresh press. Start is also one of the buttons the A handler below
                        // accepts, but none of that handler's branches match these two modes
                        // unless the exit prompt is open.
                        if (controllerInput1.Buttons.Start == ButtonState.Pressed && previousGamePadState1.Buttons.Start == ButtonState.Released
                            || controllerInput2.Buttons.Start == ButtonState.Pressed && previousGamePadState2.Buttons.Start == ButtonState.Released)
                        {
                            GV.PAUSED = true;
                        }
                    }
                    else if (GV.PAUSED)
                    {
                        if (controllerInput1.Buttons.Start == ButtonState.Pressed && previousGamePadState1.Buttons.Start == ButtonState.Released
                            || controllerInput2.Buttons.Start == ButtonState.Pressed && previousGamePadState2.Buttons.Start == ButtonState.Released)
                        {
                            // Leaving pause also hides the four ShowNoBuyMsg messages.
                            GV.PAUSED = false;
                            GV.ShowNoBuyMsg1 = false;
                            GV.ShowNoBuyMsg2 = false;
                            GV.ShowNoBuyMsg3 = false;
                            GV.ShowNoBuyMsg4 = false;
                        }
                    }
                }

                //press a
                if (controllerInput1.Buttons.A == ButtonState.Pressed && previousGamePadState1.Buttons.A == ButtonState.Released
                    || controllerInput1.Buttons.Start == ButtonState.Pressed && previousGamePadState1.Buttons.Start == ButtonState.Released)
                {
                    // A fresh A or Start on player one's pad is handled here. With the exit prompt
                    // open it confirms the exit. Otherwise it acts according to the current
                    // screen, and the else-if chain lets only the first matching case run per
                    // press.
                    if (GV.RequestExit)
                    {
                        GV.ConfirmExit = true;
                    }
                    //load to menu from title
                    else if (GV.gameMode == "title" && GV.GameSaveRequested)
                    {
                        // From the title, the pad moves to the menu only once GameSaveRequested is
                        // set; until then the press does nothing here.
                        GV.ShowNoBuyMsg1 = false; GV.ShowNoBuyMsg2 = false; GV.ShowNoBuyMsg3 = false; GV.ShowNoBuyMsg4 = false;
                        GV.gameMode = "menu";
                        GV.soundMenuA = true;
                    }
                    else if (GV.gameMode == "menu")
                    {
                        GV.ShowNoBuyMsg1 = false; GV.ShowNoBuyMsg2 = false; GV.ShowNoBuyMsg3 = false; GV.ShowNoBuyMsg4 = false;
                        // highlighted chooses the menu entry: 0 is story select, 1 versus select,
                        // 2 options, 3 records, 4 credits and 5 asks to exit. Any other value
                        // changes nothing, but the messages above are still cleared.
                        if (GV.highlighted == 0)
                        {
                            GV.gameMode = "storyS";
                            GV.soundMenuA = true;
                        }
                        if (GV.highlighted == 1)
                        {
                            GV.gameMode = "vsS";
                            // Entering versus select arms doneAlready2 and sets player2index to 0.
                            // No pad is bound to player two yet, and the first A read through
                            // player two's input is swallowed.
                            GV.soundMenuA = true; GV.doneAlready2 = true;
                            GV.player2index = 0;
                        }
                        if (GV.highlighted == 2)
                        {
                            GV.gameMode = "options";
                            GV.soundMenuA = true;
                        }
                        if (GV.highlighted == 3)
                        {
                            GV.gameMode = "records";
                            GV.soundMenuA = true;
                        }
                        if (GV.highlighted == 4)
                        {
                            GV.gameMode = "credits";
                            GV.soundMenuA = true;
                        }
                        if (GV.highlighted == 5)
                        {
                            GV.ConfirmExit = true;
                        }
                    }
                    else if (GV.gameMode == "storyS")
                    {
                        // The first A saves the highlighted character as player one's and clears
                        // WipeFull. A second A, with confirm1 set, saves it again and raises
                        // callWipeOn. Between the two presses, left and right no longer move the
                        // selection, because those checks require confirm1 to be clear.
                        if (!GV.confirm1)
                        {
                            GV.CharacterSelectedP1 = GV.CharacterSelected;//save selection..
                            GV.confirm1 = true;
                            GV.soundMenuA = true;
                            GV.WipeFull = false;
                        }
                        else if (GV.confirm1)
                        {
                            GV.CharacterSelectedP1 = GV.CharacterSelected;//save selection..
                            GV.callWipeOn = true;
                            GV.ShowNoBuyMsg1 = false; GV.ShowNoBuyMsg2 = false; GV.ShowNoBuyMsg3 = false; GV.ShowNoBuyMsg4 = false;
                        }
                    }
                    else if (GV.gameMode == "vsS")
                    {
                        GV.ShowNoBuyMsg1 = false; GV.ShowNoBuyMsg2 = false; GV.ShowNoBuyMsg3 = false; GV.ShowNoBuyMsg4 = false;
                        // Each fresh press advances one step. The press that claimed the pad is
                        // only consumed. The next sets confirmP1, the next sets confirmedP1 and
                        // clears StageSelected, and once both players are confirmed the next sets
                        // StageSelected. Example: with player two already confirmed, the claim
                        // press plus three presses gives consumed, confirmP1, confirmedP1, then
                        // StageSelected.
                        if (GV.doneAlready1)
                        {
                            GV.doneAlready1 = false;
                        }
                        else if (!GV.confirmP1 && !GV.doneAlready1)
                        {
                            GV.confirmP1 = true;
                            GV.soundMenuA = true;
                        }
                        else if (GV.confirmP1 && !GV.confirmedP1)
                        {
                            GV.confirmedP1 = true;
                            GV.soundMenuA = true;
                            GV.StageSelected = false;
                        }
                        else if (GV.confirmedP1 && GV.confirmedP2)
                        {
                            GV.StageSelected = true;
                        }

                    }
                }

                // Player two's A only acts in versus select, apart from confirming an open exit
                // prompt. Its chain stops at confirmedP2; in this method StageSelected is set only
                // by player one's chain.
                if (controllerInput2.Buttons.A == ButtonState.Pressed && previousGamePadState2.Buttons.A == ButtonState.Released
                    || controllerInput2.Buttons.Start == ButtonState.Pressed && previousGamePadState2.Buttons.Start == ButtonState.Released)
                {
                    // The exit confirm is checked first for player two as well, so either bound
                    // pad can accept the prompt.
                    if (GV.RequestExit)
                    {
                        GV.ConfirmExit = true;
                    }
                    else if (GV.gameMode == "vsS")
                    {
                        if (GV.doneAlready2)
                        {
                            GV.doneAlready2 = false;
                        }
                        else if (!GV.confirmP2)
                        {
                            GV.confirmP2 = true;
                            GV.soundMenuA = true;
                        }
                        else if (GV.confirmP2 && !GV.confirmedP2)
                        {
                            GV.confirmedP2 = true;
                            GV.soundMenuA = true;
                        }
                    }

                }

                //press b
                if (controllerInput1.IsButtonDown(Buttons.B) && previousGamePadState1.IsButtonUp(Buttons.B))
                {
                    // A fresh B on player one's pad closes the exit prompt first. Otherwise it
                    // steps back one screen: title to splash, menu to title, and records, credits
                    // or options to the menu.
                    if (GV.RequestExit)
                    {
                        GV.RequestExit = false;
                    }
                    else if (GV.gameMode == "title")
                    {
                        GV.gameMode = "splash";
                        GV.soundMenuB = true;
                        GV.ShowNoBuyMsg1 = false; GV.ShowNoBuyMsg2 = false; GV.ShowNoBuyMsg3 = false; GV.ShowNoBuyMsg4 = false;
                    }
                    else if (GV.gameMode == "menu")
                    {
                        GV.gameMode = "title";
                        GV.soundMenuB = true;
                        GV.ShowNoBuyMsg1 = false; GV.ShowNoBuyMsg2 = false; GV.ShowNoBuyMsg3 = false; GV.ShowNoBuyMsg4 = false;
                    }
                    else if (GV.gameMode == "records")
                    {
                        GV.gameMode = "menu";
                        GV.soundMenuB = true;
                    }
                    else if (GV.gameMode == "credits")
                    {
                        GV.gameMode = "menu";
                        GV.soundMenuB = true;
                    }
                    else if (GV.gameMode == "options")
                    {
                        GV.gameMode = "menu";
                        GV.soundMenuB = true;
                    }
                    else if (GV.gameMode == "storyS")
                    {
                        // Before confirming, B leaves story select for the menu. After confirming,
                        // it clears confirm1, which frees left and right to move the selection
                        // again, and copies CharacterSelected over player one's saved choice.
                        if (!GV.confirm1)
                        {
                            GV.gameMode = "menu";
                            GV.soundMenuB = true;
                        }
                        else if (GV.confirm1)
                        {
                            GV.confirm1 = false;
                            GV.CharacterSelectedP1 = GV.CharacterSelected;
                            GV.soundMenuB = true;
                        }
                    }
                    else if (GV.gameMode == "vsS")
                    {
                        // B returns to the menu only while neither player has a first confirm, and
                        // it resets stageNumber to 0. With confirmP1 set but not confirmedP1, it
                        // withdraws player one's first step. Once confirmedP1 is set, player one's
                        // B has no effect in versus select.
                        if (!GV.confirmP1 && !GV.confirmP2)
                        {
                            GV.gameMode = "menu";
                            GV.soundMenuB = true;
                            GV.stageNumber = 0;
                        }
                        else if (GV.confirmP1 && !GV.confirmedP1)
                        {
                            GV.soundMenuB = true;
                            GV.confirmP1 = false;
                        }
                    }
                }
                // Player two's B only matters in versus select, with the same back-out and
                // withdraw rules as player one, plus closing the exit prompt.
                if (controllerInput2.IsButtonDown(Buttons.B) && previousGamePadState2.IsButtonUp(Buttons.B))
                {
                    if (GV.RequestExit)
                    {
                        GV.RequestExit = false;
                    }
                    else if (GV.gameMode == "vsS")
                    {
                        if (!GV.confirmP1 && !GV.confirmP2)
                        {
                            GV.gameMode = "menu";
                            GV.soundMenuB = true;
                            GV.stageNumber = 0;
                        }
                        else if (GV.confirmP2 && !GV.confirmedP2)
                        {
                            GV.confirmP2 = false;
                            GV.soundMenuB = true;
                        }
                    }
                }

                // Holding Y on either bound pad sets speed to 5 on the title screen, and releasing
                // it on both sets speed back to 1. The check is on held state, so speed follows
                // the button on every call. Outside the title neither branch writes speed.
                if (controllerInput1.IsButtonDown(Buttons.Y) || controllerInput2.IsButtonDown(Buttons.Y))
                {
                    if (GV.gameMode == "title")
                    {
                        GV.speed = 5;
                    }
                }
                else if (controllerInput1.IsButtonUp(Buttons.Y) && controllerInput2.IsButtonUp(Buttons.Y) && GV.gameMode == "title")
                {
                    GV.speed = 1;
                }

                //menu navigation
                if (!GV.RequestExit)
                {
                    // Navigation is ignored while the exit prompt is open. A direction counts as
                    // pressed when the D-pad or the left stick, read as a digital direction, goes
                    // from up in the previous state to down now.
                    if (controllerInput1.IsButtonDown(Buttons.DPadRight) && previousGamePadState1.IsButtonUp(Buttons.DPadRight)
                        || controllerInput1.IsButtonDown(Buttons.LeftThumbstickRight) && !previousGamePadState1.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        // In options, left and right change the difficulty highlight, cycling 0 to
                        // 2, while oppSelect is clear. With oppSelect set they change the rounds
                        // to win, cycling 1 to 3. Example: OpHighlightedDiff 2 plus right becomes
                        // 3, which wraps to 0; VSNoRoundsToWin 3 plus right wraps to 1.
                        if (GV.gameMode == "options")
                        {
                            GV.soundLeftRight = true;
                            if (!GV.oppSelect)
                            {
                                GV.OpHighlightedDiff++;
                                if (GV.OpHighlightedDiff > 2) { GV.OpHighlightedDiff = 0; }
                            }
                            if (GV.oppSelect)
                            {
                                GV.VSNoRoundsToWin++;
                                if (GV.VSNoRoundsToWin > 3) { GV.VSNoRoundsToWin = 1; }
                            }
                        }

                        // Right moves the story selection forward and wraps to the start. For
                        // example, with maxCharacters 10, index 9 goes to 0. ArrowSelected records
                        // which arrow was used: 1 for right, 2 for left.
                        if (GV.gameMode == "storyS" && !GV.confirm1)
                        {
                            GV.soundLeftRight = true;
                            GV.ArrowSelected = 1;
                            if (GV.CharacterSelected < GV.maxCharacters - 1)
                            {
                                GV.CharacterSelected++;
                            }
                            else
                            {
                                GV.CharacterSelected = 0;
                            }
                        }
                        // Once both players are confirmed, right advances the stage through 0 to
                        // 7, wrapping 7 to 0. The wrap check runs on every right press in versus
                        // select, even when the stage did not move. Before player one's first
                        // confirm, right also steps player one's character index up by one.
                        if (GV.gameMode == "vsS")
                        {
                            if (GV.confirmedP1 && GV.confirmedP2)
                            {
                                GV.stageNumber++;
                            }
                            if (GV.stageNumber > 7) { GV.stageNumber = 0; }
                            if (!GV.confirmP1) { GV.CharacterSelectedP1++; }
                        }
                    }
                    // Player two's directions only move player two's character cursor, only in
                    // versus select and only before confirmP2.
                    if (controllerInput2.IsButtonDown(Buttons.DPadRight) && previousGamePadState2.IsButtonUp(Buttons.DPadRight)
                        || controllerInput2.IsButtonDown(Buttons.LeftThumbstickRight) && !previousGamePadState2.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        if (GV.gameMode == "vsS" && !GV.confirmP2) { GV.CharacterSelectedP2++; }
                    }
                    if (controllerInput1.IsButtonDown(Buttons.DPadLeft) && previousGamePadState1.IsButtonUp(Buttons.DPadLeft)
                        || controllerInput1.IsButtonDown(Buttons.LeftThumbstickLeft) && !previousGamePadState1.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        // Left mirrors right: difficulty wraps from 0 to 2, rounds wrap from 1 to
                        // 3, and the story selection wraps from 0 to maxCharacters - 1, with
                        // ArrowSelected 2.
                        if (GV.gameMode == "options")
                        {
                            GV.soundLeftRight = true;
                            if (!GV.oppSelect)
                            {
                                GV.OpHighlightedDiff--;
                                if (GV.OpHighlightedDiff < 0) { GV.OpHighlightedDiff = 2; }
                            }
                            if (GV.oppSelect)
                            {
                                GV.VSNoRoundsToWin--;
                                if (GV.VSNoRoundsToWin < 1) { GV.VSNoRoundsToWin = 3; }
                            }
                        }

                        if (GV.gameMode == "storyS" && !GV.confirm1)
                        {
                            GV.ArrowSelected = 2;
                            GV.soundLeftRight = true;
                            if (GV.CharacterSelected > 0)
                            {
                                GV.CharacterSelected--;
                            }
                            else
                            {
                                GV.CharacterSelected = GV.maxCharacters - 1;
                            }
                        }
                        // Left steps the stage back once both players are confirmed, wrapping 0 to
                        // 7, and steps player one's character index down by one before the first
                        // confirm.
                        if (GV.gameMode == "vsS")
                        {
                            if (GV.confirmedP1 && GV.confirmedP2)
                            {
                                GV.stageNumber--;
                            }
                            if (GV.stageNumber < 0) { GV.stageNumber = 7; }
                            if (!GV.confirmP1) { GV.CharacterSelectedP1--; }
                        }
                    }
                    if (controllerInput2.IsButtonDown(Buttons.DPadLeft) && previousGamePadState2.IsButtonUp(Buttons.DPadLeft)
                        || controllerInput2.IsButtonDown(Buttons.LeftThumbstickLeft) && !previousGamePadState2.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        if (GV.gameMode == "vsS" && !GV.confirmP2) { GV.CharacterSelectedP2--; }
                    }
                    // In options, both up and down toggle oppSelect, which switches the setting
                    // that left and right change. In the menu they only raise downPressed or
                    // upPressed; the highlight itself is not moved in this class.
                    if (controllerInput1.IsButtonDown(Buttons.DPadDown) && previousGamePadState1.IsButtonUp(Buttons.DPadDown)
                        || controllerInput1.IsButtonDown(Buttons.LeftThumbstickDown) && !previousGamePadState1.IsButtonDown(Buttons.LeftThumbstickDown))
                    {
                        if (GV.gameMode == "options") { GV.oppSelect = !GV.oppSelect; GV.soundLeftRight = true; }
                        if (GV.gameMode == "menu") { GV.downPressed = true; }
                        // The versus character grid is handled as two rows of five, 0 to 4 above 5
                        // to 9, and up or down jumps to the same column in the other row. For
                        // example, 2 becomes 7 and 7 becomes 2. With only two rows, up and down do
                        // the same thing. An index outside 0 to 9 matches no line and stays as it
                        // is.
                        if (GV.gameMode == "vsS" && !GV.confirmP1)
                        {
                            if (GV.CharacterSelectedP1 == 0) { GV.CharacterSelectedP1 = 5; }
                            else if (GV.CharacterSelectedP1 == 1) { GV.CharacterSelectedP1 = 6; }
                            else if (GV.CharacterSelectedP1 == 2) { GV.CharacterSelectedP1 = 7; }
                            else if (GV.CharacterSelectedP1 == 3) { GV.CharacterSelectedP1 = 8; }
                            else if (GV.CharacterSelectedP1 == 4) { GV.CharacterSelectedP1 = 9; }
                            else if (GV.CharacterSelectedP1 == 5) { GV.CharacterSelectedP1 = 0; }
                            else if (GV.CharacterSelectedP1 == 6) { GV.CharacterSelectedP1 = 1; }
                            else if (GV.CharacterSelectedP1 == 7) { GV.CharacterSelectedP1 = 2; }
                            else if (GV.CharacterSelectedP1 == 8) { GV.CharacterSelectedP1 = 3; }
                            else if (GV.CharacterSelectedP1 == 9) { GV.CharacterSelectedP1 = 4; }
                        }
                    }
                    if (controllerInput1.IsButtonDown(Buttons.DPadUp) && previousGamePadState1.IsButtonUp(Buttons.DPadUp)
                        || controllerInput1.IsButtonDown(Buttons.LeftThumbstickUp) && !previousGamePadState1.IsButtonDown(Buttons.LeftThumbstickUp))
                    {
                        if (GV.gameMode == "options") { GV.oppSelect = !GV.oppSelect; GV.soundLeftRight = true; }
                        if (GV.gameMode == "menu") { GV.upPressed = true; }
                        if (GV.gameMode == "vsS" && !GV.confirmP1)
                        {
                            if (GV.CharacterSelectedP1 == 0) { GV.CharacterSelectedP1 = 5; }
                            else if (GV.CharacterSelectedP1 == 1) { GV.CharacterSelectedP1 = 6; }
                            else if (GV.CharacterSelectedP1 == 2) { GV.CharacterSelectedP1 = 7; }
                            else if (GV.CharacterSelectedP1 == 3) { GV.CharacterSelectedP1 = 8; }
                            else if (GV.CharacterSelectedP1 == 4) { GV.CharacterSelectedP1 = 9; }
                            else if (GV.CharacterSelectedP1 == 5) { GV.CharacterSelectedP1 = 0; }
                            else if (GV.CharacterSelectedP1 == 6) { GV.CharacterSelectedP1 = 1; }
                            else if (GV.CharacterSelectedP1 == 7) { GV.CharacterSelectedP1 = 2; }
                            else if (GV.CharacterSelectedP1 == 8) { GV.CharacterSelectedP1 = 3; }
                            else if (GV.CharacterSelectedP1 == 9) { GV.CharacterSelectedP1 = 4; }
                        }
                    }
                    if (controllerInput2.IsButtonDown(Buttons.DPadDown) && previousGamePadState2.IsButtonUp(Buttons.DPadDown)
                        || controllerInput2.IsButtonDown(Buttons.LeftThumbstickDown) && !previousGamePadState2.IsButtonDown(Buttons.LeftThumbstickDown))
                    {
                        // Player two's up and down use the same row swap on CharacterSelectedP2,
                        // also only before confirmP2.
                        if (GV.gameMode == "vsS" && !GV.confirmP2)
                        {
                            if (GV.CharacterSelectedP2 == 0) { GV.CharacterSelectedP2 = 5; }
                            else if (GV.CharacterSelectedP2 == 1) { GV.CharacterSelectedP2 = 6; }
                            else if (GV.CharacterSelectedP2 == 2) { GV.CharacterSelectedP2 = 7; }
                            else if (GV.CharacterSelectedP2 == 3) { GV.CharacterSelectedP2 = 8; }
                            else if (GV.CharacterSelectedP2 == 4) { GV.CharacterSelectedP2 = 9; }
                            else if (GV.CharacterSelectedP2 == 5) { GV.CharacterSelectedP2 = 0; }
                            else if (GV.CharacterSelectedP2 == 6) { GV.CharacterSelectedP2 = 1; }
                            else if (GV.CharacterSelectedP2 == 7) { GV.CharacterSelectedP2 = 2; }
                            else if (GV.CharacterSelectedP2 == 8) { GV.CharacterSelectedP2 = 3; }
                            else if (GV.CharacterSelectedP2 == 9) { GV.CharacterSelectedP2 = 4; }
                        }
                    }
                    if (controllerInput2.IsButtonDown(Buttons.DPadUp) && previousGamePadState2.IsButtonUp(Buttons.DPadUp)
                        || controllerInput2.IsButtonDown(Buttons.LeftThumbstickUp) && !previousGamePadState2.IsButtonDown(Buttons.LeftThumbstickUp))
                    {
                        if (GV.gameMode == "vsS" && !GV.confirmP2)
                        {
                            if (GV.CharacterSelectedP2 == 0) { GV.CharacterSelectedP2 = 5; }
                            else if (GV.CharacterSelectedP2 == 1) { GV.CharacterSelectedP2 = 6; }
                            else if (GV.CharacterSelectedP2 == 2) { GV.CharacterSelectedP2 = 7; }
                            else if (GV.CharacterSelectedP2 == 3) { GV.CharacterSelectedP2 = 8; }
                            else if (GV.CharacterSelectedP2 == 4) { GV.CharacterSelectedP2 = 9; }
                            else if (GV.CharacterSelectedP2 == 5) { GV.CharacterSelectedP2 = 0; }
                            else if (GV.CharacterSelectedP2 == 6) { GV.CharacterSelectedP2 = 1; }
                            else if (GV.CharacterSelectedP2 == 7) { GV.CharacterSelectedP2 = 2; }
                            else if (GV.CharacterSelectedP2 == 8) { GV.CharacterSelectedP2 = 3; }
                            else if (GV.CharacterSelectedP2 == 9) { GV.CharacterSelectedP2 = 4; }
                        }
                    }
                }

                // Fighter controls apply only while the game is not paused and no exit prompt is
                // open. Most actions require currentFrame 0. An attack, special, dash or held X
                // that moves the frame therefore blocks the other actions until currentFrame is 0
                // again.
                if (!GV.PAUSED && !GV.RequestExit)
                {
                    // A dash is a double tap. Each fresh right at frame 0 clears the left count
                    // and adds one to the right count, and at 2 the fighter dashes and the count
                    // restarts. Example: right, right gives counts 1 then 2, and the fighter
                    // dashes. Right, left, right gives 1, then the left tap resets it to 0, then
                    // 1, so no dash. In this class the counts are cleared only by an opposite tap,
                    // by a dash, or by the keyboard's own taps.
                    if (GV.gameMode == "versus")
                    {
                        if (controllerInput1.DPad.Right == ButtonState.Pressed && previousGamePadState1.DPad.Right == ButtonState.Released
                            || controllerInput1.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadState1.IsButtonUp(Buttons.LeftThumbstickRight))
                        {
                            if (GV.playerOne.currentFrame == 0)
                            {
                                GV.dashcountL = 0;
                                GV.dashcountR++;
                                if (GV.dashcountR >= 2)
                                {
                                    // Frame 5 is used when dashing right with facingDir true, or
                                    // dashing left with it false. Frame 4 covers the other two
                                    // cases.
                                    if (GV.playerOne.facingDir) { GV.playerOne.currentFrame = 5; } else { GV.playerOne.currentFrame = 4; }
                                    GV.playerOne.dashingR = true;
                                    GV.dashcountR = 0;
                                }
                            }
                        }
                        // Player two counts taps in dashcountR2 and dashcountL2, separate from
                        // player one's counters.
                        if (controllerInput2.DPad.Right == ButtonState.Pressed && previousGamePadState2.DPad.Right == ButtonState.Released
                            || controllerInput2.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadState2.IsButtonUp(Buttons.LeftThumbstickRight))
                        {
                            if (GV.playerTwo.currentFrame == 0)
                            {
                                GV.dashcountL2 = 0;
                                GV.dashcountR2++;
                                if (GV.dashcountR2 >= 2)
                                {
                                    if (GV.playerTwo.facingDir) { GV.playerTwo.currentFrame = 5; } else { GV.playerTwo.currentFrame = 4; }
                                    GV.playerTwo.dashingR = true;
                                    GV.dashcountR2 = 0;
                                }
                            }
                        }
                    
                        // Left taps mirror right taps, raising dashingL with the facing rule
                        // reversed.
                        if (controllerInput1.DPad.Left == ButtonState.Pressed && previousGamePadState1.DPad.Left == ButtonState.Released
                            || controllerInput1.IsButtonDown(Buttons.LeftThumbstickLeft) && previousGamePadState1.IsButtonUp(Buttons.LeftThumbstickLeft))
                        {
                            if (GV.playerOne.currentFrame == 0)
                            {
                                GV.dashcountR = 0;
                                GV.dashcountL++;
                                if (GV.dashcountL >= 2)
                                {
                                    if (GV.playerOne.facingDir) { GV.playerOne.currentFrame = 4; } else { GV.playerOne.currentFrame = 5; }

                                    GV.playerOne.dashingL = true;
                                    GV.dashcountL = 0;
                                }
                            }
                        }
                        if (controllerInput2.DPad.Left == ButtonState.Pressed && previousGamePadState2.DPad.Left == ButtonState.Released
                            || controllerInput2.IsButtonDown(Buttons.LeftThumbstickLeft) && previousGamePadState2.IsButtonUp(Buttons.LeftThumbstickLeft))
                        {
                            if (GV.playerTwo.currentFrame == 0)
                            {
                                GV.dashcountR2 = 0;
                                GV.dashcountL2++;
                                if (GV.dashcountL2 >= 2)
                                {
                                    if (GV.playerTwo.facingDir) { GV.playerTwo.currentFrame = 4; } else { GV.playerTwo.currentFrame = 5; }

                                    GV.playerTwo.dashingL = true;
                                    GV.dashcountL2 = 0;
                                }
                            }
                        }
                    }

                    // Shared by versus and story. Holding X at frame 0 or 1 sets frame 1. Because
                    // the check accepts frame 1, holding X keeps the fighter there, and releasing
                    // X does not change the frame in this method.
                    if (GV.gameMode == "versus" || GV.gameMode == "story")
                    {
                        if (controllerInput1.IsButtonDown(Buttons.X)) { if (GV.playerOne.currentFrame == 0 || GV.playerOne.currentFrame == 1) { if (!GV.playerOne.jumping && !GV.FightConverse) { GV.playerOne.currentFrame = 1; } } }
                        // Player two's X is ignored in story mode, where player two's input is
                        // read from player one's pad.
                        if (controllerInput2.IsButtonDown(Buttons.X)) { if (GV.playerTwo.currentFrame == 0 || GV.playerTwo.currentFrame == 1) { if (!GV.playerTwo.jumping && !GV.FightConverse && GV.gameMode != "story") { GV.playerTwo.currentFrame = 1; } } }

                        // Player two's D-pad walking applies only outside story mode and outside
                        // FightConverse. Walking tests held state rather than a fresh press, so
                        // movingR and movingL are raised on every call while the direction is
                        // held.
                        if (!GV.FightConverse && GV.gameMode != "story") {
                            if (controllerInput2.DPad.Right == ButtonState.Pressed &&!GV.playerTwo.jumping && GV.playerTwo.currentFrame == 0){GV.playerTwo.movingR = true;}
                            if (controllerInput2.DPad.Left == ButtonState.Pressed && !GV.playerTwo.jumping && GV.playerTwo.currentFrame == 0) { GV.playerTwo.movingL = true; }
                        }

                        // In story mode, player one's dashes come from this block; in versus, from the
                        // one above.
                        if (GV.gameMode == "story" && (controllerInput1.DPad.Right == ButtonState.Pressed && previousGamePadState1.DPad.Right == ButtonState.Released
                            || controllerInput1.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadState1.IsButtonUp(Buttons.LeftThumbstickRight)))
                        {
                            if (GV.playerOne.currentFrame == 0)
                            {
                                GV.dashcountL = 0;
                                GV.dashcountR++;
                                if (GV.dashcountR >= 2)
                                {
                                    if (GV.playerOne.facingDir) { GV.playerOne.currentFrame = 5; } else { GV.playerOne.currentFrame = 4; }
                                    GV.playerOne.dashingR = true;
                                    GV.dashcountR = 0;
                                }
                            }
                        }
                    
                        if (GV.gameMode == "story" && (controllerInput1.DPad.Left == ButtonState.Pressed && previousGamePadState1.DPad.Left == ButtonState.Released
                            || controllerInput1.IsButtonDown(Buttons.LeftThumbstickLeft) && previousGamePadState1.IsButtonUp(Buttons.LeftThumbstickLeft)))
                        {
                            if (GV.playerOne.currentFrame == 0)
                            {
                                GV.dashcountR = 0;
                                GV.dashcountL++;
                                if (GV.dashcountL >= 2)
                                {
                                    if (GV.playerOne.facingDir) { GV.playerOne.currentFrame = 4; } else { GV.playerOne.currentFrame = 5; }

                                    GV.playerOne.dashingL = true;
                                    GV.dashcountL = 0;
                                }
                            }
                        }

                        // Walking is held-state: the D-pad or stick is held, the fighter is not
                        // jumping and is at frame 0. Both the D-pad and stick checks may set the
                        // same flag in one call, which has the same effect as one.
                        if (controllerInput1.DPad.Right == ButtonState.Pressed
                            && !GV.playerOne.jumping
                            && GV.playerOne.currentFrame == 0)
                        { GV.playerOne.movingR = true; }
                        if (controllerInput1.DPad.Left == ButtonState.Pressed
                            && !GV.playerOne.jumping
                            && GV.playerOne.currentFrame == 0)
                        { GV.playerOne.movingL = true; }

                        //thumbstick
                        if (controllerInput1.IsButtonDown(Buttons.LeftThumbstickRight)
                            && !GV.playerOne.jumping
                            && GV.playerOne.currentFrame == 0)
                        { GV.playerOne.movingR = true; }
                        if (controllerInput1.IsButtonDown(Buttons.LeftThumbstickLeft)
                            && !GV.playerOne.jumping
                            && GV.playerOne.currentFrame == 0)
                        { GV.playerOne.movingL = true; }

                        // Jumps are blocked at frame 7 and during FightConverse. Up with right
                        // gives JumpDirRight 1, up with left gives 2, and up alone gives 0. The
                        // !jumping guard on each check means only the first match starts the jump.
                        // Example: holding up and right gives 1, and the straight-up check then
                        // fails because right is held.
                        if (GV.playerOne.currentFrame != 7 && !GV.FightConverse) {

                            if (controllerInput1.DPad.Right == ButtonState.Pressed && controllerInput1.DPad.Up == ButtonState.Pressed
                                || controllerInput1.IsButtonDown(Buttons.LeftThumbstickUp) && controllerInput1.IsButtonDown(Buttons.LeftThumbstickRight))
                            { if (!GV.playerOne.jumping) { GV.playerOne.JumpDirRight = 1; GV.playerOne.jumping = true; } }

                            if (controllerInput1.DPad.Left == ButtonState.Pressed && controllerInput1.DPad.Up == ButtonState.Pressed
                                || controllerInput1.IsButtonDown(Buttons.LeftThumbstickUp) && controllerInput1.IsButtonDown(Buttons.LeftThumbstickLeft))
                            { if (!GV.playerOne.jumping) { GV.playerOne.JumpDirRight = 2; GV.playerOne.jumping = true; } }

                            //normal
                            if ((controllerInput1.IsButtonDown(Buttons.LeftThumbstickUp)
                            || controllerInput1.DPad.Up == ButtonState.Pressed)
                            && !controllerInput1.IsButtonDown(Buttons.LeftThumbstickRight)
                            && !controllerInput1.IsButtonDown(Buttons.LeftThumbstickLeft)
                            && controllerInput1.DPad.Right == ButtonState.Released
                            && controllerInput1.DPad.Left == ButtonState.Released
                            && !GV.playerOne.jumping) { GV.playerOne.JumpDirRight = 0; GV.playerOne.jumping = true; }

                            // Letting go of up, held on the last processed call and released now
                            // on either the stick or the D-pad, sets jumpInputFinished.
                            if (previousGamePadState1.IsButtonDown(Buttons.LeftThumbstickUp) && controllerInput1.IsButtonUp(Buttons.LeftThumbstickUp)
                                || previousGamePadState1.DPad.Up == ButtonState.Pressed && controllerInput1.DPad.Up == ButtonState.Released)
                            {
                                GV.playerOne.jumpInputFinished = true;
                            }

                        }

                        // Player two gets the same stick walking and jump rules outside story
                        // mode. Player two's D-pad walking is handled in the block above, so in
                        // this block only the stick sets movingR and movingL.
                        if (!GV.FightConverse && GV.gameMode != "story" && GV.playerTwo.currentFrame != 7 && !GV.FightConverse)
                        { 
                            if (controllerInput2.IsButtonDown(Buttons.LeftThumbstickRight) && !GV.playerTwo.jumping && GV.playerTwo.currentFrame == 0) { GV.playerTwo.movingR = true; }
                            if (controllerInput2.IsButtonDown(Buttons.LeftThumbstickLeft) && !GV.playerTwo.jumping && GV.playerTwo.currentFrame == 0) { GV.playerTwo.movingL = true; }

                            if (controllerInput2.DPad.Right == ButtonState.Pressed && controllerInput2.DPad.Up == ButtonState.Pressed
                                || controllerInput2.IsButtonDown(Buttons.LeftThumbstickUp) && controllerInput2.IsButtonDown(Buttons.LeftThumbstickRight))
                            { if (!GV.playerTwo.jumping) { GV.playerTwo.JumpDirRight = 1; GV.playerTwo.jumping = true; } }
                            if (controllerInput2.DPad.Left == ButtonState.Pressed && controllerInput2.DPad.Up == ButtonState.Pressed
                                || controllerInput2.IsButtonDown(Buttons.LeftThumbstickUp) && controllerInput2.IsButtonDown(Buttons.LeftThumbstickLeft))
                            { if (!GV.playerTwo.jumping) { GV.playerTwo.JumpDirRight = 2; GV.playerTwo.jumping = true; } }

                            if ((controllerInput2.IsButtonDown(Buttons.LeftThumbstickUp)
                                || controllerInput2.DPad.Up == ButtonState.Pressed)
                                && !controllerInput2.IsButtonDown(Buttons.LeftThumbstickRight)
                                && !controllerInput2.IsButtonDown(Buttons.LeftThumbstickLeft)
                                && controllerInput2.DPad.Right == ButtonState.Released
                                && controllerInput2.DPad.Left == ButtonState.Released
                                && !GV.playerTwo.jumping) { GV.playerTwo.JumpDirRight = 0; GV.playerTwo.jumping = true; }

                            if (previousGamePadState2.IsButtonDown(Buttons.LeftThumbstickUp) && controllerInput2.IsButtonUp(Buttons.LeftThumbstickUp)
                                || previousGamePadState2.DPad.Up == ButtonState.Pressed && controllerInput2.DPad.Up == ButtonState.Released)
                            {
                                GV.playerTwo.jumpInputFinished = true;
                            }
                    
                        }

                        // A fresh Y or A at frame 0, with X not held now, starts a normal attack:
                        // frame 2, attackFrame, the attack sound and NCY2. The X test keeps a held
                        // X from turning into an attack. If Y and A both arrive in the same call,
                        // the A check fails because the Y check has already moved the frame to 2.
                        if (controllerInput1.IsButtonDown(Buttons.Y)
                            && GV.playerOne.currentFrame == 0
                            && controllerInput1.IsButtonUp(Buttons.X) && previousGamePadState1.IsButtonUp(Buttons.Y)
                            && !GV.FightConverse)
                        {
                            GV.playerOne.currentFrame = 2;
                            GV.playerOne.attackFrame = true;
                            GV.soundAttackP1 = true;
                            GV.playerOne.NCY2 = true;
                        }

                        if (controllerInput1.IsButtonDown(Buttons.A)
                            && GV.playerOne.currentFrame == 0
                            && controllerInput1.IsButtonUp(Buttons.X) && previousGamePadState1.IsButtonUp(Buttons.A)
                            && !GV.FightConverse)
                        {
                            GV.playerOne.currentFrame = 2;
                            GV.playerOne.attackFrame = true;
                            GV.soundAttackP1 = true;
                            GV.playerOne.NCY2 = true;
                        }

                        // Player two's attacks follow the same rules and are skipped in story
                        // mode, so player one's Y and A, which player two's input also reads
                        // there, start only player one's attack.
                        if (controllerInput2.IsButtonDown(Buttons.Y)
                            && GV.playerTwo.currentFrame == 0
                            && controllerInput2.IsButtonUp(Buttons.X) && previousGamePadState2.IsButtonUp(Buttons.Y)
                            && !GV.FightConverse && GV.gameMode != "story")
                        {
                            GV.playerTwo.currentFrame = 2;
                            GV.playerTwo.attackFrame = true;
                            GV.playerTwo.NCY2 = true;
                            GV.soundAttackP2 = true;
                        }

                        if (controllerInput2.IsButtonDown(Buttons.A)
                            && GV.playerTwo.currentFrame == 0
                            && controllerInput2.IsButtonUp(Buttons.X) && previousGamePadState2.IsButtonUp(Buttons.A)
                            && !GV.FightConverse && GV.gameMode != "story")
                        {
                            GV.playerTwo.currentFrame = 2;
                            GV.playerTwo.attackFrame = true;
                            GV.soundAttackP2 = true;
                            GV.playerTwo.NCY2 = true;
                        }

                        // A fresh B at frame 0 starts player one's special; here X is tested in
                        // the previous state. attackFrame is set for every B that passes this
                        // gate, even when the character's projectile is already out and nothing
                        // else changes.
                        if (controllerInput1.IsButtonDown(Buttons.B) && previousGamePadState1.IsButtonUp(Buttons.B)
                            && previousGamePadState1.IsButtonUp(Buttons.X)
                            && GV.playerOne.currentFrame == 0
                            && !GV.FightConverse)
                        {

                            // Character 4 places its projectile over the opponent. X is the
                            // opponent's position plus half the width of its frame 0, so an
                            // opponent at X 400 with a 120-wide frame gives 460. Y starts at 1000
                            // and the counter at 150. When character 4 already has a projectile
                            // out, this branch is skipped and the else branch falls through to the
                            // plain special further down: frame 3, with no new projectile.
                            if (GV.playerOne.Character == 4 && !GV.playerOne.projectileAlive)
                            {
                                GV.playerOne.currentFrame = 3;
                                GV.soundSpecialP1 = true;
                                GV.playerOne.donePSA = false;

                                GV.playerOne.projectileAlive = true;
                                GV.playerOne.projectileDir = GV.playerOne.facingDir;
                                GV.playerOne.grabbed = false;
                                GV.playerOne.pojectileCounter = 150;
                                GV.playerOne.projectilePos.Y = 1000;
                                GV.playerOne.projectilePos.X = GV.playerTwo.position.X + GV.playerTwo.frame[0].Width / 2;

                            }
                            else
                            {
                                // Characters 2, 3, 7 and 8 fire from their own position, one
                                // projectile at a time, with counter 250 and direction taken from
                                // facingDir. Y is position.Y plus frame 8's height plus 50: at Y
                                // 300 with an 80-high frame, it starts at 430. Both explosion
                                // sound flags are cleared so they can sound again for this shot.
                                if (GV.playerOne.Character == 2 || GV.playerOne.Character == 3 || GV.playerOne.Character == 8 || GV.playerOne.Character == 7)
                                {
                                    if (!GV.playerOne.projectileAlive)
                                    {
                                        GV.playerOne.currentFrame = 3;

                                        GV.soundSpecialP1 = true;
                                        GV.soundExplo = false;
                                        GV.soundExploAP = false;
                                        GV.playerOne.projectileAlive = true;
                                        GV.playerOne.pojectileCounter = 250;
                                        GV.playerOne.projectileDir = GV.playerOne.facingDir;

                                        // With facingDir false the projectile starts at position.X
                                        // plus frame 3's width, and with it true at position.X
                                        // itself.
                                        if (!GV.playerOne.facingDir)
                                        {
                                            GV.playerOne.projectilePos.Y = GV.playerOne.position.Y + GV.playerOne.frame[8].Height + 50;
                                            GV.playerOne.projectilePos.X = GV.playerOne.position.X + GV.playerOne.frame[3].Width;
                                        }
                                        else
                                        {
                                            GV.playerOne.projectilePos.Y = GV.playerOne.position.Y + GV.playerOne.frame[8].Height + 50;
                                            GV.playerOne.projectilePos.X = GV.playerOne.position.X;
                                        }


                                        // reachedPCB is cleared and ProjDiag records whether the
                                        // shot was fired while jumping.
                                        GV.playerOne.reachedPCB = false;

                                        if (GV.playerOne.jumping)
                                        {
                                            GV.playerOne.ProjDiag = true;
                                        }

                                        else
                                        {
                                            GV.playerOne.ProjDiag = false;
                                        }

                                    }
                                }
                                else if (GV.playerOne.Character != 2 && GV.playerOne.Character != 3 && GV.playerOne.Character != 8 && GV.playerOne.Character != 7)
                                {
                                    // Every other character, and character 4 while its projectile
                                    // is out, takes frame 3, the special sound and donePSA
                                    // cleared, with no projectile set in this method.
                                    GV.playerOne.currentFrame = 3;
                                    GV.soundSpecialP1 = true;
                                    GV.playerOne.donePSA = false;
                                }
                            }

                            GV.playerOne.attackFrame = true;

                        }

                        // Player two's special repeats player one's rules with the roles swapped,
                        // so character 4 aims over player one's position. It is skipped in story
                        // mode and during FightConverse.
                        if (!GV.FightConverse && GV.gameMode != "story")
                        {
                            if (controllerInput2.IsButtonDown(Buttons.B) && previousGamePadState2.IsButtonUp(Buttons.B)
                           && previousGamePadState2.IsButtonUp(Buttons.X)
                           && GV.playerTwo.currentFrame == 0
                            && !GV.FightConverse)
                            {

                                if (GV.playerTwo.Character == 4 && !GV.playerTwo.projectileAlive)
                                {
                                    GV.playerTwo.currentFrame = 3;
                                    GV.soundSpecialP2 = true;
                                    GV.playerTwo.donePSA = false;

                                    GV.playerTwo.projectileAlive = true;
                                    GV.playerTwo.projectileDir = GV.playerTwo.facingDir;
                                    GV.playerTwo.grabbed = false;
                                    GV.playerTwo.pojectileCounter = 150;
                                    GV.playerTwo.projectilePos.Y = 1000;
                                    GV.playerTwo.projectilePos.X = GV.playerOne.position.X + GV.playerOne.frame[0].Width / 2;
                                }
                                else
                                {
                                    if (GV.playerTwo.Character == 2 || GV.playerTwo.Character == 3 || GV.playerTwo.Character == 8 || GV.playerTwo.Character == 7)
                                    {
                                        if (!GV.playerTwo.projectileAlive)
                                        {
                                            GV.playerTwo.currentFrame = 3;

                                            GV.soundSpecialP2 = true;
                                            GV.soundExplo = false;
                                            GV.soundExploAP = false;
                                            GV.playerTwo.projectileAlive = true;
                                            GV.playerTwo.pojectileCounter = 250;
                                            GV.playerTwo.projectileDir = GV.playerTwo.facingDir;

                                            if (!GV.playerTwo.facingDir)
                                            {
                                                GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                                GV.playerTwo.projectilePos.X = GV.playerTwo.position.X + GV.playerTwo.frame[3].Width;
                                            }
                                            else
                                            {
                                                GV.playerTwo.projectilePos.Y = GV.playerTwo.position.Y + GV.playerTwo.frame[8].Height + 50;
                                                GV.playerTwo.projectilePos.X = GV.playerTwo.position.X;
                                            }


                                            GV.playerTwo.reachedPCB = false;

                                            if (GV.playerTwo.jumping)
                                            {
                                                GV.playerTwo.ProjDiag = true;
                                            }

                                            else
                                            {
                                                GV.playerTwo.ProjDiag = false;
                                            }

                                        }
                                    }
                                    else if (GV.playerTwo.Character != 2 && GV.playerTwo.Character != 3 && GV.playerTwo.Character != 8 && GV.playerTwo.Character != 7)
                                    {
                                        GV.playerTwo.currentFrame = 3;
                                        GV.soundSpecialP2 = true;
                                        GV.playerTwo.donePSA = false;
                                    }
                                }

                                GV.playerTwo.attackFrame = true;

                            }
                        }
                    }
                }
                // These checks run outside the pause and exit gates and test held state, not fresh
                // presses. With the prompt open, holding A or Start confirms the exit and holding
                // B closes it on every call. A is tested first, so holding A and B together sets
                // ConfirmExit and then clears RequestExit.
                if (controllerInput1.IsButtonDown(Buttons.A)
                    || controllerInput1.IsButtonDown(Buttons.Start))
                {
                    if (GV.RequestExit)
                    {
                        GV.ConfirmExit = true;
                    }
                }
                if (controllerInput1.IsButtonDown(Buttons.B)
                    && GV.RequestExit)
                {
                    GV.RequestExit = false;
                }
                // A Continue value of 3 is answered here: A or Start sets it to 1 with the menu
                // sound, and B sets it to 0 and resets stageNumber. The return check below also
                // fires on a held B when Continue is 0, so a B that answers the prompt sends the
                // game to the title in the same call.
                if (controllerInput1.IsButtonDown(Buttons.A)
                    || controllerInput1.IsButtonDown(Buttons.Start))
                {
                    if (GV.Continue == 3)
                    {
                        GV.Continue = 1;
                        GV.soundMenuA = true;
                    }
                }
                if (controllerInput1.IsButtonDown(Buttons.B)
                    && GV.Continue == 3)
                {
                    GV.Continue = 0;
                    GV.stageNumber = 0;
                    GV.soundMenuB = true;
                }

                // Any face button or Start, held, returns to the title when Continue is 0 or
                // stageNumber is 8. This resets Continue to 2 and also clears the stage, both
                // round counts, the story confirms, loadComplete and the wipe flags. Because the
                // test is on held state, a button still down from an earlier screen triggers it as
                // soon as either value is reached.
                if (    (controllerInput1.IsButtonDown(Buttons.A)
                    || controllerInput1.IsButtonDown(Buttons.B)
                    || controllerInput1.IsButtonDown(Buttons.Y)
                    || controllerInput1.IsButtonDown(Buttons.X)
                    || controllerInput1.IsButtonDown(Buttons.Start))
                    && GV.Continue == 0
                    ||
                       (controllerInput1.IsButtonDown(Buttons.A)
                    || controllerInput1.IsButtonDown(Buttons.B)
                    || controllerInput1.IsButtonDown(Buttons.Y)
                    || controllerInput1.IsButtonDown(Buttons.X)
                    || controllerInput1.IsButtonDown(Buttons.Start))
                    && GV.stageNumber == 8)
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
                    GV.wipping = false;
                    GV.callWipeOn = false;
                    GV.WipeStarted = false;
                    GV.soundMenuA = true;
                }

                // Player two's pad runs the same exit, continue and return checks, so either bound
                // pad can answer them. In the story modes both inputs read the same pad, so these
                // checks run twice for it with the same result.
                if (controllerInput2.IsButtonDown(Buttons.A)
                    || controllerInput2.IsButtonDown(Buttons.Start))
                {
                    if (GV.RequestExit)
                    {
                        GV.ConfirmExit = true;
                    }
                }
                if (controllerInput2.IsButtonDown(Buttons.B)
                    && GV.RequestExit)
                {
                    GV.RequestExit = false;
                }
                if (controllerInput2.IsButtonDown(Buttons.A)
                    || controllerInput2.IsButtonDown(Buttons.Start))
                {
                    if (GV.Continue == 3)
                    {
                        GV.Continue = 1;
                        GV.soundMenuA = true;
                    }
                }
                if (controllerInput2.IsButtonDown(Buttons.B)
                    && GV.Continue == 3)
                {
                    GV.Continue = 0;
                    GV.stageNumber = 0;
                    GV.soundMenuB = true;
                }

                if ((controllerInput2.IsButtonDown(Buttons.A)
                    || controllerInput2.IsButtonDown(Buttons.B)
                    || controllerInput2.IsButtonDown(Buttons.Y)
                    || controllerInput2.IsButtonDown(Buttons.X)
                    || controllerInput2.IsButtonDown(Buttons.Start))
                    && GV.Continue == 0
                    ||
                      (controllerInput2.IsButtonDown(Buttons.A)
                    || controllerInput2.IsButtonDown(Buttons.B)
                    || controllerInput2.IsButtonDown(Buttons.Y)
                    || controllerInput2.IsButtonDown(Buttons.X)
                    || controllerInput2.IsButtonDown(Buttons.Start))
                && GV.stageNumber == 8)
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
                    GV.wipping = false;
                    GV.callWipeOn = false;
                    GV.WipeStarted = false;
                    GV.soundMenuA = true;
                }

                // Saved only here, after every check above. On a disconnect these keep the last
                // connected states. Each state belongs to a slot, not a pad: in the call where a
                // slot is rebound, the new pad is compared against the state saved from the pad
                // bound before.
                previousGamePadState1 = controllerInput1;
                previousGamePadState2 = controllerInput2;

            }
        }


        /// <summary>
        /// Keyboard path, run alongside the pads. Player one uses the arrows, X, Y, A and B. Player
        /// two uses P (block and versus confirm) and U (attack), outside story mode, where the CPU
        /// plays player two. It keeps its own previous state for edge checks.
        /// </summary>
        public void updateKeyBoard(gameVariables GV)
        {
            // One keyboard read per call. Every check below uses it, and it becomes
            // previousKeyboardState at the end.
            KeyboardState keyboardinput = Keyboard.GetState();

            // Fighter keys apply in versus and story without the pad path's pause and exit-prompt
            // gates. Holding X keeps player one at frame 1 in the same way as the pad's X.
            if (GV.gameMode == "versus" || GV.gameMode == "story")
            {
                if (keyboardinput.IsKeyDown(Keys.X)) { if (GV.playerOne.currentFrame == 0 || GV.playerOne.currentFrame == 1) { if (!GV.playerOne.jumping && !GV.FightConverse) { GV.playerOne.currentFrame = 1; } } }
                if (keyboardinput.IsKeyDown(Keys.P)) { if (GV.playerTwo.currentFrame == 0 || GV.playerTwo.currentFrame == 1) { if (!GV.playerTwo.jumping && !GV.FightConverse && GV.gameMode != "story") { GV.playerTwo.currentFrame = 1; } } }

                // Y and A start player one's attack on a fresh press at frame 0, with X tested in
                // the previous state. The B check below tests X in the current state instead.
                if (keyboardinput.IsKeyDown(Keys.Y) && previousKeyboardState.IsKeyUp(Keys.Y) && previousKeyboardState.IsKeyUp(Keys.X)
                    && GV.playerOne.currentFrame == 0 && !GV.FightConverse)
                {
                    GV.playerOne.currentFrame = 2;
                    GV.playerOne.attackFrame = true;
                    GV.soundAttackP1 = true;
                    GV.playerOne.NCY2 = true;
                }
                if (keyboardinput.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A) && previousKeyboardState.IsKeyUp(Keys.X)
                    && GV.playerOne.currentFrame == 0 && !GV.FightConverse)
                {
                    GV.playerOne.currentFrame = 2;
                    GV.playerOne.attackFrame = true;
                    GV.soundAttackP1 = true;
                    GV.playerOne.NCY2 = true;
                }
                // U is player two's attack key outside story mode, guarded by P being up in the
                // previous state, so a held P does not turn into an attack.
                if (keyboardinput.IsKeyDown(Keys.U) && previousKeyboardState.IsKeyUp(Keys.U) && previousKeyboardState.IsKeyUp(Keys.P)
                    && GV.playerTwo.currentFrame == 0 && !GV.FightConverse && GV.gameMode != "story")
                {
                    GV.playerTwo.currentFrame = 2;
                    GV.playerTwo.attackFrame = true;
                    GV.playerTwo.NCY2 = true;
                    GV.soundAttackP2 = true;
                }

                // B runs the same special rules as the pad. Character 4 places a projectile over
                // player two with counter 150. Characters 2, 3, 7 and 8 fire one from their own
                // position with counter 250. The rest, and character 4 while its projectile is
                // out, take frame 3 only.
                if (keyboardinput.IsKeyDown(Keys.B) && previousKeyboardState.IsKeyUp(Keys.B) && keyboardinput.IsKeyUp(Keys.X)
                    && GV.playerOne.currentFrame == 0 && !GV.FightConverse)
                {
                    if (GV.playerOne.Character == 4 && !GV.playerOne.projectileAlive)
                    {
                        GV.playerOne.currentFrame = 3;
                        GV.soundSpecialP1 = true;
                        GV.playerOne.donePSA = false;

                        GV.playerOne.projectileAlive = true;
                        GV.playerOne.projectileDir = GV.playerOne.facingDir;
                        GV.playerOne.grabbed = false;
                        GV.playerOne.pojectileCounter = 150;
                        GV.playerOne.projectilePos.Y = 1000;
                        GV.playerOne.projectilePos.X = GV.playerTwo.position.X + GV.playerTwo.frame[0].Width / 2;
                    }
                    else
                    {
                        if (GV.playerOne.Character == 2 || GV.playerOne.Character == 3 || GV.playerOne.Character == 8 || GV.playerOne.Character == 7)
                        {
                            if (!GV.playerOne.projectileAlive)
                            {
                                GV.playerOne.currentFrame = 3;

                                GV.soundSpecialP1 = true;
                                GV.soundExplo = false;
                                GV.soundExploAP = false;
                                GV.playerOne.projectileAlive = true;
                                GV.playerOne.pojectileCounter = 250;
                                GV.playerOne.projectileDir = GV.playerOne.facingDir;

                                if (!GV.playerOne.facingDir)
                                {
                                    GV.playerOne.projectilePos.Y = GV.playerOne.position.Y + GV.playerOne.frame[8].Height + 50;
                                    GV.playerOne.projectilePos.X = GV.playerOne.position.X + GV.playerOne.frame[3].Width;
                                }
                                else
                                {
                                    GV.playerOne.projectilePos.Y = GV.playerOne.position.Y + GV.playerOne.frame[8].Height + 50;
                                    GV.playerOne.projectilePos.X = GV.playerOne.position.X;
                                }

                                GV.playerOne.reachedPCB = false;

                                if (GV.playerOne.jumping)
                                {
                                    GV.playerOne.ProjDiag = true;
                                }
                                else
                                {
                                    GV.playerOne.ProjDiag = false;
                                }
                            }
                        }
                        else if (GV.playerOne.Character != 2 && GV.playerOne.Character != 3 && GV.playerOne.Character != 8 && GV.playerOne.Character != 7)
                        {
                            GV.playerOne.currentFrame = 3;
                            GV.soundSpecialP1 = true;
                            GV.playerOne.donePSA = false;
                        }
                    }

                    GV.playerOne.attackFrame = true;
                }

                // Arrow walking is held-state, with the same not-jumping and frame 0 conditions as
                // the pad.
                if (keyboardinput.IsKeyDown(Keys.Right) && !GV.playerOne.jumping && GV.playerOne.currentFrame == 0)
                { GV.playerOne.movingR = true; }
                if (keyboardinput.IsKeyDown(Keys.Left) && !GV.playerOne.jumping && GV.playerOne.currentFrame == 0)
                { GV.playerOne.movingL = true; }

                // Arrow jumps follow the pad's rules, with up taken from the Up key alone.
                // Releasing Up after holding it on the last call sets jumpInputFinished.
                if (GV.playerOne.currentFrame != 7 && !GV.FightConverse) {

                    if (keyboardinput.IsKeyDown(Keys.Up) && keyboardinput.IsKeyDown(Keys.Right)) { if (!GV.playerOne.jumping) { GV.playerOne.JumpDirRight = 1; GV.playerOne.jumping = true; } }
                    if (keyboardinput.IsKeyDown(Keys.Up) && keyboardinput.IsKeyDown(Keys.Left)) { if (!GV.playerOne.jumping) { GV.playerOne.JumpDirRight = 2; GV.playerOne.jumping = true; } }

                    if (keyboardinput.IsKeyDown(Keys.Up) && !keyboardinput.IsKeyDown(Keys.Right) && !keyboardinput.IsKeyDown(Keys.Left)) { if (!GV.playerOne.jumping) { GV.playerOne.JumpDirRight = 0; GV.playerOne.jumping = true; } }

                    if (previousKeyboardState.IsKeyDown(Keys.Up) && keyboardinput.IsKeyUp(Keys.Up)) { GV.playerOne.jumpInputFinished = true; }
                }
            }

            // A fresh Right does menu and select work and also counts toward a dash in versus and
            // story. The dash counters are the same fields the pad path uses, so a pad tap on one
            // call and a key tap on the next also make a double tap.
            if (keyboardinput.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right))
            {
                // Options and story select wrap exactly as on the pad: difficulty cycles 0 to 2,
                // rounds cycle 1 to 3, and the story selection wraps past maxCharacters - 1 to 0.
                if (GV.gameMode == "options")
                {
                    GV.soundLeftRight = true;
                    if (!GV.oppSelect)
                    {
                        GV.OpHighlightedDiff++;
                        if (GV.OpHighlightedDiff > 2) { GV.OpHighlightedDiff = 0; }
                    }
                    if (GV.oppSelect)
                    {
                        GV.VSNoRoundsToWin++;
                        if (GV.VSNoRoundsToWin > 3) { GV.VSNoRoundsToWin = 1; }
                    }
                }

                if (GV.gameMode == "storyS" && !GV.confirm1)
                {
                    GV.soundLeftRight = true;
                    GV.ArrowSelected = 1;
                    if (GV.CharacterSelected < GV.maxCharacters - 1)
                    {
                        GV.CharacterSelected++;
                    }
                    else
                    {
                        GV.CharacterSelected = 0;
                    }
                }
                if (GV.gameMode == "vsS")
                {
                    // In versus select the keyboard steps player one's character only while
                    // neither confirmP1 nor confirmedP1 is set. The stage moves only once both
                    // players are confirmed and wraps 7 to 0.
                    if (!GV.confirmP1 && !GV.confirmedP1) { GV.CharacterSelectedP1++; }
                    if (GV.confirmedP1 && GV.confirmedP2)
                    {
                        GV.stageNumber++;
                    }
                    if (GV.stageNumber > 7) { GV.stageNumber = 0; }
                }

                // Unlike the pad, which splits dashes between a versus block and a story block,
                // the keyboard counts taps for both modes here. Its taps also run outside the
                // pause and exit-prompt gates.
                if (GV.gameMode == "versus" || GV.gameMode == "story")
                {
                    if (GV.playerOne.currentFrame == 0)
                    {
                        GV.dashcountL = 0;
                        GV.dashcountR++;
                        if (GV.dashcountR >= 2)
                        {
                            if (GV.playerOne.facingDir) { GV.playerOne.currentFrame = 5; } else { GV.playerOne.currentFrame = 4; }
                            GV.playerOne.dashingR = true;
                            GV.dashcountR = 0;
                        }
                    }
                }
            }
            // Left mirrors Right: wraps run the other way, ArrowSelected is 2, and taps count
            // toward dashcountL.
            if (keyboardinput.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left))
            {
                if (GV.gameMode == "options")
                {
                    GV.soundLeftRight = true;
                    if (!GV.oppSelect)
                    {
                        GV.OpHighlightedDiff--;
                        if (GV.OpHighlightedDiff < 0) { GV.OpHighlightedDiff = 2; }
                    }
                    if (GV.oppSelect)
                    {
                        GV.VSNoRoundsToWin--;
                        if (GV.VSNoRoundsToWin < 1) { GV.VSNoRoundsToWin = 3; }
                    }
                }

                if (GV.gameMode == "storyS" && !GV.confirm1)
                {
                    GV.soundLeftRight = true;
                    GV.ArrowSelected = 2;
                    if (GV.CharacterSelected > 0)
                    {
                        GV.CharacterSelected--;
                    }
                    else
                    {
                        GV.CharacterSelected = GV.maxCharacters - 1;
                    }
                }

                if (GV.gameMode == "vsS")
                {
                    if (!GV.confirmP1 && !GV.confirmedP1) { GV.CharacterSelectedP1--; }
                    if (GV.confirmedP1 && GV.confirmedP2)
                    {
                        GV.stageNumber--;
                    }
                    if (GV.stageNumber < 0) { GV.stageNumber = 7; }
                }

                if (GV.gameMode == "versus" || GV.gameMode == "story")
                {
                    if (GV.playerOne.currentFrame == 0)
                    {
                        GV.dashcountR = 0;
                        GV.dashcountL++;
                        if (GV.dashcountL >= 2)
                        {
                            if (GV.playerOne.facingDir) { GV.playerOne.currentFrame = 4; } else { GV.playerOne.currentFrame = 5; }
                            GV.playerOne.dashingL = true;
                            GV.dashcountL = 0;
                        }
                    }
                }
            }

            if (keyboardinput.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down))
            {
                // Up and down toggle oppSelect in options and raise downPressed or upPressed in
                // the menu, as on the pad.
                if (GV.gameMode == "options") { GV.oppSelect = !GV.oppSelect; GV.soundLeftRight = true; }
                if (GV.gameMode == "menu") { GV.downPressed = true; }
                // Up and down switch player one's grid row while player one is not locked.
                if (GV.gameMode == "vsS" && !GV.confirmP1 && !GV.confirmedP1)
                {
                    if (GV.CharacterSelectedP1 == 0) { GV.CharacterSelectedP1 = 5; }
                    else if (GV.CharacterSelectedP1 == 1) { GV.CharacterSelectedP1 = 6; }
                    else if (GV.CharacterSelectedP1 == 2) { GV.CharacterSelectedP1 = 7; }
                    else if (GV.CharacterSelectedP1 == 3) { GV.CharacterSelectedP1 = 8; }
                    else if (GV.CharacterSelectedP1 == 4) { GV.CharacterSelectedP1 = 9; }
                    else if (GV.CharacterSelectedP1 == 5) { GV.CharacterSelectedP1 = 0; }
                    else if (GV.CharacterSelectedP1 == 6) { GV.CharacterSelectedP1 = 1; }
                    else if (GV.CharacterSelectedP1 == 7) { GV.CharacterSelectedP1 = 2; }
                    else if (GV.CharacterSelectedP1 == 8) { GV.CharacterSelectedP1 = 3; }
                    else if (GV.CharacterSelectedP1 == 9) { GV.CharacterSelectedP1 = 4; }
                }
            }
            if (keyboardinput.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up))
            {
                if (GV.gameMode == "options") { GV.oppSelect = !GV.oppSelect; GV.soundLeftRight = true; }
                if (GV.gameMode == "menu") { GV.upPressed = true; }
                if (GV.gameMode == "vsS" && !GV.confirmP1 && !GV.confirmedP1)
                {
                    if (GV.CharacterSelectedP1 == 0) { GV.CharacterSelectedP1 = 5; }
                    else if (GV.CharacterSelectedP1 == 1) { GV.CharacterSelectedP1 = 6; }
                    else if (GV.CharacterSelectedP1 == 2) { GV.CharacterSelectedP1 = 7; }
                    else if (GV.CharacterSelectedP1 == 3) { GV.CharacterSelectedP1 = 8; }
                    else if (GV.CharacterSelectedP1 == 4) { GV.CharacterSelectedP1 = 9; }
                    else if (GV.CharacterSelectedP1 == 5) { GV.CharacterSelectedP1 = 0; }
                    else if (GV.CharacterSelectedP1 == 6) { GV.CharacterSelectedP1 = 1; }
                    else if (GV.CharacterSelectedP1 == 7) { GV.CharacterSelectedP1 = 2; }
                    else if (GV.CharacterSelectedP1 == 8) { GV.CharacterSelectedP1 = 3; }
                    else if (GV.CharacterSelectedP1 == 9) { GV.CharacterSelectedP1 = 4; }
                }
            }


            // A fresh A steps between screens like the pad's A, with some differences. Splash goes
            // to the title. The title goes to the menu without a GameSaveRequested check. Entering
            // versus select neither arms doneAlready2 nor changes player2index, and the messages
            // are not cleared.
            if (keyboardinput.IsKeyDown(Keys.A) && previousKeyboardState.IsKeyUp(Keys.A))
            {
                if (GV.RequestExit)
                {
                    GV.ConfirmExit = true;
                }
                //load to title from splash
                else if (GV.gameMode == "splash")
                {
                    GV.gameMode = "title";
                    GV.soundMenuA = true;
                }
                //load to menu from title
                else if (GV.gameMode == "title")
                {
                    GV.gameMode = "menu";
                    GV.soundMenuA = true;
                }
                else if (GV.gameMode == "menu")
                {
                    if (GV.highlighted == 0)
                    {
                        GV.gameMode = "storyS";
                        GV.soundMenuA = true;
                    }
                    if (GV.highlighted == 1)
                    {
                        GV.gameMode = "vsS";
                        GV.soundMenuA = true;
                    }
                    if (GV.highlighted == 2)
                    {
                        GV.gameMode = "options";
                        GV.soundMenuA = true;
                    }
                    if (GV.highlighted == 3)
                    {
                        GV.gameMode = "records";
                        GV.soundMenuA = true;
                    }
                    if (GV.highlighted == 4)
                    {
                        GV.gameMode = "credits";
                        GV.soundMenuA = true;
                    }
                    if (GV.highlighted == 5)
                    {
                        GV.ConfirmExit = true;
                    }
                }
                else if (GV.gameMode == "storyS")
                {
                    // Story select takes two presses, as on the pad: the first saves the character
                    // and clears WipeFull, and the second saves it again and raises callWipeOn,
                    // here with the menu sound.
                    if (!GV.confirm1)
                    {
                        GV.confirm1 = true;
                        GV.CharacterSelectedP1 = GV.CharacterSelected;//save selection..
                        GV.soundMenuA = true;
                        GV.WipeFull = false;
                    }
                    else if (GV.confirm1)
                    {
                        GV.CharacterSelectedP1 = GV.CharacterSelected;//save selection..
                        GV.callWipeOn = true;
                        GV.soundMenuA = true;
                    }
                }
                else if (GV.gameMode == "vsS")
                {
                    // The keyboard chain has no claim step: confirmP1, then confirmedP1, then
                    // StageSelected once player two is also confirmed. Reaching confirmedP1 here
                    // leaves StageSelected as it was.
                    if (!GV.confirmP1)
                    {
                        GV.confirmP1 = true;
                        GV.soundMenuA = true;
                    }
                    else if (GV.confirmP1 && !GV.confirmedP1)
                    {
                        GV.confirmedP1 = true;
                        GV.soundMenuA = true;
                    }
                    else if (GV.confirmedP1 && GV.confirmedP2)
                    {
                        GV.StageSelected = true;
                        GV.soundMenuA = true;
                    }
                }
            }

            // A fresh B closes the exit prompt or steps back one screen, following the same title,
            // menu, records, credits and options moves as the pad.
            if (keyboardinput.IsKeyDown(Keys.B) && previousKeyboardState.IsKeyUp(Keys.B))
            {
                if (GV.RequestExit)
                {
                    GV.RequestExit = false;
                }

                else if (GV.gameMode == "title")
                {
                    GV.gameMode = "splash";
                    GV.soundMenuB = true;
                }
                else if (GV.gameMode == "menu")
                {
                    GV.gameMode = "title";
                    GV.soundMenuB = true;
                }
                else if (GV.gameMode == "records")
                {
                    GV.gameMode = "menu";
                    GV.soundMenuB = true;
                }
                else if (GV.gameMode == "credits")
                {
                    GV.gameMode = "menu";
                    GV.soundMenuB = true;
                }
                else if (GV.gameMode == "options")
                {
                    GV.gameMode = "menu";
                    GV.soundMenuB = true;
                }
                else if (GV.gameMode == "storyS")
                {
                    // Both checks require confirm2 to be clear. The first leaves for the menu
                    // before confirming. The second undoes confirm1, and it cannot fire right
                    // after the first, because the first needs confirm1 clear.
                    if (!GV.confirm1 && !GV.confirm2)
                    {
                        GV.gameMode = "menu";
                        GV.soundMenuB = true;
                    }
                    if (GV.confirm1 && !GV.confirm2)
                    {
                        GV.confirm1 = false;
                        GV.soundMenuB = true;
                    }
                }
                else if (GV.gameMode == "vsS")
                {
                    // Backing out needs both first confirms clear and also resets stageNumber to
                    // 0. Withdrawing needs confirmP1 and confirmP2 both set with confirmedP1
                    // clear, and then clears both players' first confirms at once.
                    if (!GV.confirmP1 && !GV.confirmP2)
                    {
                        GV.gameMode = "menu";
                        GV.soundMenuB = true;
                        GV.stageNumber = 0;
                    }
                    else if (GV.confirmP1 && GV.confirmP2 && !GV.confirmedP1)
                    {
                        GV.confirmP1 = false;
                        GV.confirmP2 = false;
                        GV.soundMenuB = true;
                    }
                }
            }
            // Same rule as the pad's Y on the title screen, read from the keyboard alone.
            if (keyboardinput.IsKeyDown(Keys.Y))
            {
                if (GV.gameMode == "title")
                {
                    GV.speed = 5;
                }
            }
            else if (keyboardinput.IsKeyUp(Keys.Y) && GV.gameMode == "title")
            {
                GV.speed = 1;
            }
            
            // Escape is level-triggered. Holding A in the same frame immediately confirms the exit
            // through the next check. As with the pad's Back, the menu has no exit prompt.
            if (keyboardinput.IsKeyDown(Keys.Escape) && GV.gameMode != "menu")
            {
                GV.RequestExit = true;
            }
            // Holding A confirms any open prompt, including one opened by Escape earlier in this
            // same call, and holding B closes it. A is tested first, so holding both sets
            // ConfirmExit and then clears RequestExit.
            if (keyboardinput.IsKeyDown(Keys.A) && GV.RequestExit)
            {
                GV.ConfirmExit = true;
            }
            if (keyboardinput.IsKeyDown(Keys.B) && GV.RequestExit)
            {
                GV.RequestExit = false;
            }
            // Continue handling is held-state, like the pad's: A sets Continue to 1, and B sets it
            // to 0 and resets the stage. The return check below then sees B still held with
            // Continue 0 and goes to the title in the same call.
            if (keyboardinput.IsKeyDown(Keys.A) && GV.Continue == 3)
            {
                GV.Continue = 1;
                GV.soundMenuA = true;
            }
            if (keyboardinput.IsKeyDown(Keys.B) && GV.Continue == 3)
            {
                GV.Continue = 0;
                GV.stageNumber = 0;
                GV.soundMenuB = true;
            }
            // Keyboard return to the title. Start has no key here. Like the pad version it also
            // clears the wipe flags: wipping, callWipeOn and WipeStarted.
            if ( (keyboardinput.IsKeyDown(Keys.A)
                || keyboardinput.IsKeyDown(Keys.B)
                || keyboardinput.IsKeyDown(Keys.X)
                || keyboardinput.IsKeyDown(Keys.Y))
                && GV.Continue == 0
                ||
                (keyboardinput.IsKeyDown(Keys.A)
                || keyboardinput.IsKeyDown(Keys.B)
                || keyboardinput.IsKeyDown(Keys.X)
                || keyboardinput.IsKeyDown(Keys.Y))
                && GV.stageNumber == 8)
            {
                GV.soundMenuA = true;
                GV.gameMode = "title";
                GV.Continue = 2;
                GV.stageNumber = 0;
                GV.playerR[0].wonRound = 0;
                GV.playerR[1].wonRound = 0;
                GV.confirm1 = false;
                GV.confirm2 = false;
                GV.loadComplete = false;
                //end
                GV.WipeFull = false;
                GV.wipping = false;
                GV.callWipeOn = false;
                GV.WipeStarted = false;
            }

            // P is player two's versus-select confirm: the first fresh press sets confirmP2, the
            // next sets confirmedP2. It is checked after A, so A and P pressed in the same call
            // advance both players.
            if (keyboardinput.IsKeyDown(Keys.P) && previousKeyboardState.IsKeyUp(Keys.P) && GV.gameMode == "vsS")
            {
                if (!GV.confirmP2)
                {
                    GV.confirmP2 = true;
                    GV.soundMenuA = true;
                }
                else if (GV.confirmP2 && !GV.confirmedP2)
                {
                    GV.confirmedP2 = true;
                    GV.soundMenuA = true;
                }
            }

            // Saved on every call, with no disconnect check, so keyboard presses are always
            // compared with the state from the last call.
            previousKeyboardState = keyboardinput;
        }
    }
}
