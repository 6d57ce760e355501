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
                Assert.Contains(screen[x, 24], new[] { "B", "E" });
            }
            for (int y = 0; y < 25; y++)
            {
                Assert.Equal("B", screen[0, y]);
                Assert.Equal(y >= 11 && y <= 13 ? "E" : "B", screen[39, y]);
            }
            Assert.Equal("E", screen[20, 24]);
            Assert.Equal(1, Count(screen, "W"));
            Assert.Equal(3, Count(screen, "U"));
            Assert.InRange(Count(screen, "L"), 1, 3);
            int monsters = "1234567".Count(kind => Count(screen, kind.ToString()) == 1);
            Assert.InRange(monsters, 1, 4);
            Assert.Equal(monsters * 3, game.Monsters.Split(',').Length);
            Assert.Equal("P", screen[game.Get<int>("playerx"), game.Get<int>("playery")]);
            Assert.Equal(1, Count(screen, "P"));
            Assert.Contains("ROOM: 0 0" + Environment.NewLine + "NAME: Ranger" + Environment.NewLine + "HP: 100" + Environment.NewLine + "GOLD: 0", game.Status);
        }

        [Fact]
        public void ArrowHitsAWallAfterTheLastMonsterIsDead()
        {
            var game = new Game();
            game.EmptyRoom(5, 5);
            game.Key(Keys.Left);
            game.Tick();
            game.Key(Keys.Space);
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
            Assert.Equal(0, game.Get<int>("magicarrowfire"));
            Assert.Equal("B", game.Screen[0, 5]);
            game.Tick();
            Assert.Equal("B", game.Screen[0, 5]);
        }
    }
}
