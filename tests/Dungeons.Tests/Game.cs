using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dungeons.Tests
{
    /// <summary>
    /// A real myForm shown as Program shows it, which runs myForm_Load, then driven through its
    /// private handlers. Its timer is stopped after load, so ticks run only when a test calls Tick.
    /// Each new game closes the one before it.
    /// </summary>
    class Game
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static Game last;
        public readonly myForm Form = new myForm();
        public string BoxText;
        public bool TimerRanBehindBox;

        public Game(Random rand = null)
        {
            last?.Form.Dispose();
            last = this;
            if (rand != null) Set("rand", rand);
            Form.Show();
            Timer.Stop();
        }

        public T Get<T>(string field) => (T)typeof(myForm).GetField(field, Private).GetValue(Form);
        public void Set(string field, object value) => typeof(myForm).GetField(field, Private).SetValue(Form, value);
        void Call(string handler, EventArgs e) => typeof(myForm).GetMethod(handler, Private).Invoke(Form, new object[] { Form, e });

        public void Key(Keys key) => Call("myForm_KeyDown", new KeyEventArgs(key));
        public void Tick(int count = 1)
        {
            for (int i = 0; i < count; i++) Call("myTimer_Tick", EventArgs.Empty);
        }
        public void Paint()
        {
            using (var bitmap = new Bitmap(1280, 800))
            using (var g = Graphics.FromImage(bitmap))
                Call("myForm_Paint", new PaintEventArgs(g, new Rectangle(0, 0, 1280, 800)));
        }

        public string[,] Screen => Get<string[,]>("screenarray");
        public Timer Timer => Get<Timer>("myTimer");
        public int Hp => Get<int>("playerhp");
        public string Status => Get<TextBox>("statustextBox").Text;
        public string Clip(string player) => Get<WMPLib.WindowsMediaPlayer>(player).URL;
        public string Monsters
        {
            get { return Get<string[,]>("monsterarray")[Get<int>("currentroomx"), Get<int>("currentroomy")]; }
            set { Get<string[,]>("monsterarray")[Get<int>("currentroomx"), Get<int>("currentroomy")] = value; }
        }

        /// <summary>
        /// Makes the current room a bordered empty floor with the player at (x, y) and no monsters.
        /// </summary>
        public void EmptyRoom(int x, int y)
        {
            for (int yy = 0; yy < 25; yy++)
                for (int xx = 0; xx < 40; xx++)
                    Screen[xx, yy] = xx == 0 || yy == 0 || xx == 39 || yy == 24 ? "B" : " ";
            Screen[x, y] = "P";
            Set("playerx", x);
            Set("playery", y);
            Monsters = "";
        }

        /// <summary>
        /// Puts monster kind 1 at (x, y) with the given move state as the room's only monster.
        /// </summary>
        public void Monster(int x, int y, int state = 0)
        {
            Screen[x, y] = "1";
            Monsters = state + "," + x + "," + y;
        }

        /// <summary>
        /// Closes the next modal box that opens on this thread, keeping its text and whether the
        /// game's timer was running behind it.
        /// </summary>
        public void AnswerMessageBox()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (!box.Modal) continue;
                    timer.Stop();
                    BoxText = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                    TimerRanBehindBox = Timer.Enabled;
                    box.Close();
                    return;
                }
            };
            timer.Start();
        }
    }
}
