/*
 * Drives a real myForm through the Game helper and checks what its handlers leave behind. Each
 * test builds a fresh Game with the form's timer stopped, so a tick runs only when the test calls
 * Tick. Tests reshape the 40 by 25 grid of cell codes and the monster list, then send keys, ticks
 * and paints and read back cells, fields, status text, sprites and clips.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono wants one UI thread, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dungeons.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Cast flattens the rectangular grid so each cell is compared once.
        /// </summary>
        static int Count(string[,] screen, string cell) => screen.Cast<string>().Count(c => c == cell);

        [Fact]
        public void StartBuildsTheFirstRoomAndStatus()
        {
            // Seeded: a wall from the top or bottom may cut the pool, and in this room none does.
            var game = new Game(new Random(2));
            var screen = game.Screen;
            for (int x = 0; x < 40; x++)
            {
                Assert.Equal("B", screen[x, 0]);
                // The bottom row may hold E cells besides B; column 20 is checked below.
                Assert.Contains(screen[x, 24], new[] { "B", "E" });
            }
            for (int y = 0; y < 25; y++)
            {
                Assert.Equal("B", screen[0, y]);
                // The right edge is wall except rows 11 to 13, which are E.
                Assert.Equal(y >= 11 && y <= 13 ? "E" : "B", screen[39, y]);
            }
            Assert.Equal("E", screen[20, 24]);
            Assert.Equal(1, Count(screen, "W"));
            Assert.Equal(3, Count(screen, "U"));
            Assert.InRange(Count(screen, "L"), 1, 3);
            // A kind counts as placed when its digit appears exactly once in the grid.
            int monsters = "1234567".Count(kind => Count(screen, kind.ToString()) == 1);
            Assert.InRange(monsters, 1, 4);
            // The monster string holds three comma-separated fields per monster (state, x, y), so
            // two monsters give six fields.
            Assert.Equal(monsters * 3, game.Monsters.Split(',').Length);
            Assert.Equal("P", screen[game.Get<int>("playerx"), game.Get<int>("playery")]);
            Assert.Equal(1, Count(screen, "P"));
            Assert.Contains("ROOM: 0 0" + Environment.NewLine + "NAME: Ranger" + Environment.NewLine + "HP: 100" + Environment.NewLine + "GOLD: 0", game.Status);
        }

        [Fact]
        public void ArrowKeysMoveOntoBlankCellsOnlyOncePerTick()
        {
            var game = new Game();
            game.EmptyRoom(5, 5);
            // The second Right in the same tick is ignored, so x goes from 5 to 6 once.
            game.Key(Keys.Right);
            game.Key(Keys.Right);
            Assert.Equal(6, game.Get<int>("playerx"));
            Assert.Equal(" ", game.Screen[5, 5]);
            Assert.Equal("P", game.Screen[6, 5]);

            // Wall to the right, U below and a monster to the left: no blank neighbour.
            game.Screen[7, 5] = "B";
            game.Screen[6, 6] = "U";
            game.Screen[5, 5] = "1";
            foreach (var key in new[] { Keys.Right, Keys.Down, Keys.Left })
            {
                game.Tick();
                game.Key(key);
                Assert.Equal(6, game.Get<int>("playerx"));
                Assert.Equal(5, game.Get<int>("playery"));
                Assert.Equal("P", game.Screen[6, 5]);
            }
        }

        [Fact]
        public void ChestGivesGoldAndHidesItsSprite()
        {
            var game = new Game();
            game.EmptyRoom(5, 5);
            game.Screen[6, 5] = "L";
            game.Paint();
            // Sprite boxes are indexed y * 40 + x, so cell (6, 5) is box 206.
            var chest = game.Get<PictureBox[]>("pb")[5 * 40 + 6];
            Assert.True(chest.Visible);

            game.Key(Keys.Right);
            int gold = game.Get<int>("playergold");
            Assert.InRange(gold, 5, 49);
            Assert.StartsWith("Found " + gold + " Gold!", game.Get<TextBox>("updatetextBox").Text);
            Assert.False(chest.Visible);
            Assert.Equal("P", game.Screen[6, 5]);
            // Status text is rebuilt only on a tick, so gold shows after this one.
            game.Tick();
            Assert.Contains("GOLD: " + gold, game.Status);
        }

        [Fact]
        public void DoorsLeadToTheNextRoomAndBackToTheSavedOne()
        {
            var game = new Game();
            // The player's cell is cleared before the snapshot so that, on return, only the P at
            // (38, 12) differs.
            game.Screen[game.Get<int>("playerx"), game.Get<int>("playery")] = " ";
            var saved = (string[,])game.Screen.Clone();
            string monsters = game.Monsters;
            game.Screen[38, 12] = "P";
            game.Set("playerx", 38);
            game.Set("playery", 12);

            game.Key(Keys.Right);
            // Changing room starts the timer; it is stopped to keep ticks under test control.
            Assert.True(game.Timer.Enabled);
            game.Timer.Stop();
            Assert.Equal(1, game.Get<int>("currentroomx"));
            Assert.Equal(1, game.Get<int>("playerx"));
            Assert.Equal(12, game.Get<int>("playery"));
            Assert.Equal("P", game.Screen[1, 12]);
            Assert.Equal("E", game.Screen[0, 12]);
            Assert.Contains("ROOM: 1 0", game.Status);

            game.Tick();
            game.Key(Keys.Left);
            game.Timer.Stop();
            Assert.Equal(0, game.Get<int>("currentroomx"));
            Assert.Equal(38, game.Get<int>("playerx"));
            saved[38, 12] = "P";
            // Grid and monster list come back unchanged, so the first room was kept, not rebuilt.
            Assert.Equal(saved, game.Screen);
            Assert.Equal(monsters, game.Monsters);
            Assert.Contains("ROOM: 0 0", game.Status);
        }

        [Fact]
        public void MagicArrowFliesAndKillsTheMonsterItHits()
        {
            var game = new Game();
            game.EmptyRoom(4, 5);
            // Stepping right moves the player to (5, 5) and sets the arrow's direction.
            game.Key(Keys.Right);
            game.Tick();
            game.Key(Keys.Space);
            Assert.Equal(1, game.Get<int>("magicarrowfire"));
            Assert.Equal("A", game.Screen[6, 5]);

            game.Tick();
            Assert.Equal(" ", game.Screen[6, 5]);
            Assert.Equal("A", game.Screen[7, 5]);

            // A monster boxed in by walls on the cell the arrow enters next.
            game.Monster(8, 5);
            // Walls on three sides and the arrow on the fourth keep the monster still, so the next
            // tick must hit it.
            game.Screen[9, 5] = game.Screen[8, 4] = game.Screen[8, 6] = "B";
            game.Paint();
            var sprite = game.Get<PictureBox>("vbatpictureBox");
            Assert.True(sprite.Visible);
            game.Tick();
            Assert.Equal(" ", game.Screen[8, 5]);
            Assert.Equal(" ", game.Screen[7, 5]);
            Assert.False(sprite.Visible);
            // A hit blanks both cells, removes the monster's triple and resets magicarrowfire.
            Assert.Equal("", game.Monsters);
            Assert.Equal(0, game.Get<int>("magicarrowfire"));
        }

        [Fact]
        public void ArrowHitsAWallAfterTheLastMonsterIsDead()
        {
            var game = new Game();
            game.EmptyRoom(5, 5);
            game.Key(Keys.Left);
            game.Tick();
            game.Key(Keys.Space);
            // The arrow starts at (3, 5); four ticks carry it into the wall at x = 0.
            game.Tick(4);
            Assert.Equal(0, game.Get<int>("magicarrowfire"));
            Assert.Equal("B", game.Screen[0, 5]);
            Assert.Equal(" ", game.Screen[1, 5]);
        }

        [Fact]
        public void SpaceLaunchesNoArrowOntoACellThatIsNotBlank()
        {
            var game = new Game();
            game.EmptyRoom(1, 5);
            game.Key(Keys.Left);
            Assert.Equal(1, game.Get<int>("playerx"));
            game.Tick();
            game.Key(Keys.Space);
            // With a wall on the launch cell no arrow is created and the wall stays.
            Assert.Equal(0, game.Get<int>("magicarrowfire"));
            Assert.Equal("B", game.Screen[0, 5]);
            game.Tick();
            Assert.Equal("B", game.Screen[0, 5]);
        }

        [Fact]
        public void MonstersNextToThePlayerHurtHim()
        {
            var game = new Game();
            game.EmptyRoom(5, 5);
            // Diagonal contact still counts as next to the player.
            game.Monster(6, 6);
            game.Tick();
            // One tick of contact costs 1 to 7 HP.
            Assert.InRange(game.Hp, 93, 99);
            Assert.Contains("HP: " + game.Hp, game.Status);
        }

        [Fact]
        public void MonstersKeepTheirStepAndRestEveryOtherTickBelow80Hp()
        {
            var game = new Game();
            game.EmptyRoom(20, 12);
            // State 1: the last step was to x+1, toward the player.
            game.Monster(10, 12, 1);
            // State 1 repeats the x + 1 step each tick: 10 to 11, then 12.
            game.Tick();
            Assert.Equal("1,11,12", game.Monsters);
            game.Tick();
            Assert.Equal("1,12,12", game.Monsters);

            // Below 80 HP it moves on alternate ticks: 13, stays at 13, then 14.
            game.Set("playerhp", 70);
            game.Tick();
            Assert.Equal("1,13,12", game.Monsters);
            game.Tick();
            Assert.Equal("1,13,12", game.Monsters);
            game.Tick();
            Assert.Equal("1,14,12", game.Monsters);
            Assert.Equal("1", game.Screen[14, 12]);
            Assert.Equal(" ", game.Screen[13, 12]);
        }

        [Fact]
        public void MonsterGoesAroundAWallToThePlayer()
        {
            var game = new Game();
            game.EmptyRoom(20, 12);
            for (int y = 9; y <= 15; y++) game.Screen[11, y] = "B";
            game.Monster(10, 12);
            // Stops at the first hit; 60 ticks bound the wait so a stuck monster fails instead of
            // hanging.
            for (int i = 0; i < 60 && game.Hp == 100; i++) game.Tick();
            Assert.True(game.Hp < 100);
        }

        [Fact]
        public void DeathStopsTheTimerAndSaysSo()
        {
            var game = new Game();
            game.EmptyRoom(5, 5);
            game.Monster(5, 6);
            game.Set("playerhp", 0);
            game.Timer.Start();
            // Armed first because the box is modal: Tick doesn't return until it closes.
            game.AnswerMessageBox();
            game.Tick();
            Assert.True(game.Hp < 0);
            Assert.Equal("You died.", game.BoxText);
            // The timer was already stopped when the box showed, and stays stopped.
            Assert.False(game.TimerRanBehindBox);
            Assert.False(game.Timer.Enabled);
            // Each sound is played by setting the URL of its own player field.
            Assert.Equal("sounds\\Die.mp3", game.Clip("Die"));
        }

        [Fact]
        public void PaintPlacesSpritesOnTheirCellsAndWallsOncePerRoom()
        {
            var game = new Game();
            game.EmptyRoom(5, 6);
            game.Monster(10, 11);
            game.Screen[15, 16] = "L";
            // renderwalls 0 makes the next Paint lay out the wall sprites.
            game.Set("renderwalls", 0);
            game.Paint();
            var player = game.Get<PictureBox>("playerpictureBox");
            var monster = game.Get<PictureBox>("vbatpictureBox");
            var pb = game.Get<PictureBox[]>("pb");
            Assert.True(player.Visible && monster.Visible && pb[16 * 40 + 15].Visible && pb[39].Visible);
            // Cells are 32 pixels square: (5, 6) maps to (160, 192), (15, 16) to (480, 512).
            Assert.Equal(new Point(160, 192), player.Location);
            Assert.Equal(new Point(320, 352), monster.Location);
            Assert.Equal(new Point(480, 512), pb[16 * 40 + 15].Location);
            Assert.Equal(new Point(39 * 32, 0), pb[39].Location);

            // Painting again leaves it hidden, so walls aren't laid out twice per room.
            pb[39].Visible = false;
            game.Paint();
            Assert.False(pb[39].Visible);
        }

        [Fact]
        public void SoundGateDropsVoiceLinesForTenTicksButNotWarnings()
        {
            // The greeting has closed the gate.
            var game = new Game();
            game.EmptyRoom(4, 5);
            game.Screen[7, 5] = "B";
            game.Key(Keys.Right);
            game.Tick();
            game.Key(Keys.Space);
            // The greeting's gate is still closed, so the arrow sound is dropped, not queued.
            Assert.Null(game.Clip("MagicArrowFire"));
            // The earlier Tick plus these nine make ten, which reopens the gate.
            game.Tick(9);
            game.Key(Keys.Space);
            Assert.Equal("sounds\\MagicArrowFire.mp3", game.Clip("MagicArrowFire"));

            game.Monster(6, 6);
            game.Set("playerhp", 55);
            game.Tick();
            // The second arrow sound closed the gate again, so Oh and UhUh are dropped.
            Assert.Null(game.Clip("Oh") ?? game.Clip("UhUh"));
            // The low-HP warning at 55 HP plays despite the gate.
            Assert.Equal("sounds\\YourLifeForceRunningOut.mp3", game.Clip("YourLifeForceRunningOut"));
        }

        [Fact]
        public void InfoKeyShowsTheMoveStateWithTheTimerStopped()
        {
            var game = new Game();
            game.Timer.Start();
            game.AnswerMessageBox();
            game.Key(Keys.I);
            Assert.Equal("MonsteersAlive: 1", game.BoxText);
            Assert.False(game.TimerRanBehindBox);
            Assert.True(game.Timer.Enabled);
            game.Timer.Stop();
        }

        [Fact]
        public void ClosingTheFormStopsTheTimer()
        {
            var game = new Game();
            game.Timer.Start();
            game.Form.Close();
            Assert.False(game.Timer.Enabled);
        }
    }
}
