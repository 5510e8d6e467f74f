/*
 * Fight tests start a story round, set fighters' fields directly, such as frame, position, hit
 * points or shot, and step frames to check how the game settles the fight. The two internal
 * helpers each hold the setup and the check of one case.
 */
using Microsoft.Xna.Framework;
using PirateCubes;
using Xunit;

public class FightTests
{
    [Fact]
    public void SpecialsThatMeetAreSettledWithoutEndlessRecursion()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(6);
            MeetInSpecials(driver);
        }
    }

    /// <summary>Both fighters in their specials, overlapping, for one frame: someone is hit.</summary>
    internal static void MeetInSpecials(GameDriver driver)
    {
        Player one = driver.GV.playerOne, two = driver.GV.playerTwo;
        // Player two sits 10 up and to the left of player one so the two overlap, and both are put
        // on the ground in frame 3, the special, with the attack frame on.
        two.position = one.position - new Vector2(10, 10);
        one.jumping = two.jumping = false;
        one.currentFrame = two.currentFrame = 3;
        one.attackFrame = two.attackFrame = true;
        driver.Frames(1);
        Assert.True(one.hitpoints < 100 || two.hitpoints < 100);
    }

    [Fact]
    public void CharacterNineFacingRightTeleportsToTheMirroredX()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(9);
            Player cpu = driver.GV.playerTwo;
            TeleportFacingRightFrom300(driver, cpu);
            Assert.Equal(1280 - 300, cpu.position.X);
        }
    }

    /// <summary>Character 9 at X 300, facing right, steps into the teleport of its special.</summary>
    internal static void TeleportFacingRightFrom300(GameDriver driver, Player nine)
    {
        nine.jumping = false;
        nine.facingDir = false;
        nine.currentFrame = 3;
        // The counter starts halfway through frame 3, and the one stepped frame is expected to
        // carry the teleport: facing right at X 300, the fighter lands at 1280 - 300 = 980.
        nine.frameCounter = nine.frameDuration[3] / 2;
        nine.teleportComplete = false;
        nine.position.X = 300;
        driver.Frames(1);
        Assert.True(nine.teleportComplete);
    }

    [Fact]
    public void AShotInFlightAtTheEndOfAStageDoesNotFollowTheNextOpponent()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            gameVariables GV = driver.GV;
            // Player one already holds a round, so the CPU's knockout ends the stage while its
            // shot is still in flight with a counter of 250. After opponent 9 is loaded, 250 more
            // frames must leave the story running.
            GV.playerR[0].wonRound = 1;
            GV.playerTwo.hitpoints = 0;
            GV.playerTwo.projectileAlive = true;
            GV.playerTwo.pojectileCounter = 250;
            Assert.True(driver.Until(() => GV.stageNumber == 1 && GV.playerTwo.Character == 9));
            driver.Frames(250);
            Assert.Equal("story", GV.gameMode);
        }
    }

    [Fact]
    public void TheCpuMovesAgainAfterItsJumpEnds()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            Player one = driver.GV.playerOne, cpu = driver.GV.playerTwo;
            bool jumped = false, landed = false, movedAfter = false;
            // Player one is topped up every frame so the round cannot end. The flags latch in
            // order: a jump, then a moving counter of 0 after it, then a move left or right.
            for (int i = 0; i < 1500 && !movedAfter; i++)
            {
                one.hitpoints = 100;
                driver.Frames(1);
                jumped |= cpu.AIjump;
                landed |= jumped && cpu.AImovingCounter == 0;
                movedAfter |= landed && (cpu.movingL || cpu.movingR);
            }
            Assert.True(landed);
            Assert.True(movedAfter);
        }
    }

    [Fact]
    public void PlayerTwosCharacterThreeShotHitsWithItsWholeBox()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(3);
            Player one = driver.GV.playerOne, two = driver.GV.playerTwo;
            Assert.Equal(3, two.Character);
            one.currentFrame = 0;
            one.updateHitBox();
            two.projectileAlive = true;
            two.pojectileCounter = 250;
            // The shot's position is 20 left of the standing box and 20 below its top, so it lies
            // outside the box, yet one frame must cost player one hit points.
            two.projectilePos = new Vector2(one.hitBox[0].Left - 20, one.hitBox[0].Top + 20);
            int before = one.hitpoints;
            driver.Frames(1);
            Assert.True(one.hitpoints < before);
        }
    }
}
