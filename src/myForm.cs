/*
 * A tile-based dungeon game runs on one WinForms form, with each room held as a 40×25 grid of
 * one-character cell codes in screenarray. myTimer_Tick moves the monsters, advances the magic
 * arrow, steps the animation counters and calls Invalidate, and myForm_Paint then turns the cell
 * codes into colored rectangles and positioned PictureBox sprites. myForm_KeyDown moves the
 * player, picks up chests and fires the arrow. When the player steps onto an exit cell, it saves
 * the room as a comma string in roomsarray under its room coordinates, and Clear either restores
 * the next room from that store or has NewRoom generate it. Monster positions for each room live
 * in monsterarray as state,x,y triples, and voice clips play through Windows Media Player objects
 * gated by the playsoundnow countdown. myForm_Load must allocate the arrays and call NewRoom
 * before it starts the timer, because Tick and Paint both read screenarray and the current room's
 * monster list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WMPLib;
using System.Media;

namespace Dungeons
{
    public partial class myForm : Form
    {
        #region regionGlobal

        /// <summary>
        /// Pool of 1000 boxes, one for each cell of the 40×25 grid, at index y*40+x. For example,
        /// cell (5,3) uses slot 125 and the last cell (39,24) uses slot 999. Paint uses these slots
        /// for wall and chest sprites, and KeyDown hides a chest's slot by the same formula.
        /// </summary>
        PictureBox[] pb;
        /// <summary>
        /// Grid of the current room, indexed [x,y]. Blank " " is the only cell anything can move or
        /// launch into. "B" is wall, "E" is an exit, "W" is the pool's top-left cell and "U" its
        /// other three cells, "L" is a chest, "P" the player, "A" the arrow, and "1"–"7" are
        /// monster ids.
        /// </summary>
        string[,] screenarray;
        /// <summary>
        /// Monster list for each room, indexed by room coordinates: a comma string of state,x,y
        /// triples. An entry is filled when NewRoom builds that room and becomes "" once the last
        /// monster in it is removed.
        /// </summary>
        string[,] monsterarray;
        /// <summary>
        /// Saved grid for each room as 1000 comma-terminated cell codes. An empty string marks a
        /// room that was never left, and Clear uses that to choose between restoring the room and
        /// generating it.
        /// </summary>
        string[,] roomsarray;
        string[,] lootarray;
        string[,] waterarray;
        /// <summary>
        /// Working string for building a monster list in NewRoom and Tick; the lasting copy is the
        /// entry written back into monsterarray.
        /// </summary>
        string monsterlist;

        int startstop = 1;

        /// <summary>
        /// Sprite size in pixels; with xtransform and ytransform as the cell pitch, cell (x,y) is
        /// drawn at pixel (32x, 32y). The 40 columns span 1280 pixels, left of the text boxes
        /// placed at x = 1285.
        /// </summary>
        int charsizex = 32;
        int charsizey = 32;
        int xtransform = 32;
        int ytransform = 32;
        /// <summary>
        /// 0 makes the next Paint place the wall sprites. Paint sets it to 1 after one pass, so
        /// walls are placed once per room, and Clear sets it back to 0 on each room change.
        /// </summary>
        int renderwalls = 0;

        /// <summary>
        /// Monsters move only on ticks when this is 1. Values 3 and 2 are a short countdown that
        /// Tick uses to slow monsters while the player is hurt.
        /// </summary>
        int monstersalive = 1;

        /// <summary>
        /// Frame counters, each cycled by Tick through 1..frame count and read by Paint to pick the
        /// image for that sprite.
        /// </summary>
        int wateranim = 1;
        int tchestanim = 1;

        int abatanim = 1;
        int vbatanim = 1;
        int nbatanim = 1;
        int sbatanim = 1;
        int wraithanim = 1;
        int ghostanim = 1;
        int grimreaperanim = 1;
        int playeranim = 1;
        int magicanim = 1;

        /// <summary>
        /// Paint uses left-facing frames when the value is 0 and right-facing frames for any other
        /// value.
        /// </summary>
        int ghostdirection = 0;
        int grimreaperdirection = 0;

        /// <summary>
        /// Coordinates of the current room in roomsarray and monsterarray. Play starts in room
        /// (0,0), and NewRoom adds a left or top door only when the coordinate is above 0, so doors
        /// never lead below 0.
        /// </summary>
        int currentroomx = 0;
        int currentroomy = 0;
        /// <summary>
        /// The room being left; KeyDown uses it as the key for saving the room before the current
        /// coordinates change.
        /// </summary>
        int oldcurrentroomx = 0;
        int oldcurrentroomy = 0;
        /// <summary>
        /// Bounds of the per-room arrays, set to 2000×2000 in myForm_Load.
        /// </summary>
        int roomsizex = 0;
        int roomsizey = 0;
        /// <summary>
        /// Cells per room, 40 columns by 25 rows. The border and exit code in NewRoom and KeyDown
        /// also use the literal edges 24 and 39, which match these sizes.
        /// </summary>
        int roommaxx = 0;
        int roommaxy = 0;

        /// <summary>
        /// Player cell in screenarray; the old pair holds the cell before a step so KeyDown can
        /// blank it or move back to it.
        /// </summary>
        int playerx = 0;
        int playery = 0;
        int playerxold = 0;
        int playeryold = 0;
        /// <summary>
        /// Last step direction: 1 right, 2 up, 3 left, 4 down. This is the same coding as
        /// magicarrowdir and the monster states, and the value stays 0 until the first move.
        /// </summary>
        int playerlastmove = 0;
        /// <summary>
        /// Entry cell for the next room. The value 99 makes NewRoom pick a random blank spot, which
        /// only happens for the first room; after that KeyDown sets the pair from the exit used.
        /// </summary>
        int playerxnewroom = 99;
        int playerynewroom = 99;
        /// <summary>
        /// Starts at 100. Monster hits lower it and potions raise it, possibly above 100. Tick ends
        /// the game only when it drops below 0.
        /// </summary>
        int playerhp = 100;
        int playergold = 0;

        /// <summary>
        /// Set to 1 by any event that changes the shown stats; Tick then rebuilds the status box
        /// once and resets the flag.
        /// </summary>
        int updateplayerstats = 0;

        /// <summary>
        /// Arrow cell, and in the old pair its previous cell, so that Tick can blank the cell it
        /// left.
        /// </summary>
        int magicarrowx = 0;
        int magicarrowy = 0;
        int oldmagicarrowx = 0;
        int oldmagicarrowy = 0;
        /// <summary>
        /// 1 while an arrow is in flight. Space only launches when this is 0, so at most one arrow
        /// exists at a time.
        /// </summary>
        int magicarrowfire = 0;
        int magicarrowdir = 0;

        /// <summary>
        /// Tick resets this to 0 and the first KeyDown sets it to 1, so at most one key is acted on
        /// per tick.
        /// </summary>
        int keytest = 0;

        Random rand = new Random();

        /// <summary>
        /// One player object per clip; each Play method below assigns its URL when the clip is
        /// wanted.
        /// </summary>
        WMPLib.WindowsMediaPlayer DLStart = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer BatsLoop = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer BetterHurry = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer BetterLuckNextTime = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer BewareTheDemon = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer CanYouMakeIt = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Die = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer DLTaDa = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer DnDBackground = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer FindHiddenPotion = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer FooledYou = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Ghost1 = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Ghost2 = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Ghost3 = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer IsAboutToDie = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer IveNotSeeSuchBravery = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer JustKidding = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer LetsSeeYouGetOutOfHere = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer LooksLikeYouLoose = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer MagicArrowFire = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer NeedsFoodBadly = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Oh = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer ThatWasAHeroicEffort = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer TimeIsOnMySide = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer TimesRunningOut = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer TreasureChest = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer TryFindWayOut = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer TryThisLevelNow = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer UhUh = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Welcome = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer WelcomeTreasureRoom = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer Wizard = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer YourLifeForceRunningOut = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer treasure1 = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer treasure2 = new WMPLib.WindowsMediaPlayer();
        WMPLib.WindowsMediaPlayer treasure3 = new WMPLib.WindowsMediaPlayer();

        /// <summary>
        /// 0 lets a gated clip start. Starting a clip sets it to 1, and Tick counts it up and back
        /// to 0, so gated clips are spaced at least about ten ticks apart.
        /// </summary>
        int playsoundnow = 0;

        #endregion

        #region MyCode

        /// <summary>
        /// Only builds the designer controls; the game state is created in myForm_Load.
        /// </summary>
        public myForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the room sizes, allocates the grids and the sprite pool, builds room (0,0), plays
        /// one greeting and finally starts the timer that drives the game.
        /// </summary>
        private void myForm_Load(object sender, EventArgs e)
        {
            // These sizes must be set before the allocations below, which use them as array
            // bounds.
            roomsizex = 2000;
            roomsizey = 2000;
            roommaxx = 40;
            roommaxy = 25;
            screenarray = new string[roommaxx, roommaxy];
            roomsarray = new string[roomsizex, roomsizey];
            monsterarray = new string[roomsizex, roomsizey];
            lootarray = new string[roomsizex, roomsizey];
            waterarray = new string[roomsizex, roomsizey];
            UpdateStatus();
            // 1000 slots = 40 columns × 25 rows. The boxes are created hidden and are not added to
            // Controls here; Paint adds each one the first time it uses it.
            pb = new PictureBox[1000];
            for (int ii = 0; ii < 1000; ii++)
            {
                pb[ii] = new PictureBox();
                pb[ii].Location = new Point(0, 0);
                pb[ii].Name = "pb" + ii.ToString();
                // 32×32, matching the cell pitch, so a box exactly covers its cell.
                pb[ii].Size = new Size(charsizex, charsizey);
                pb[ii].Visible = false;
            }
            // Every roomsarray entry starts as "". Both loops run to roomsizex, which equals
            // roomsizey here, so the whole array is covered. Clear reads Length on these entries,
            // which needs them to be non-null.
            for (int i = 0; i < roomsizex; i++)
            {
                for (int ii = 0; ii < roomsizex; ii++)
                {
                    roomsarray[ii, i] = "";
                }
            }
            // Builds room (0,0). Because playerxnewroom is still 99, the player gets a random
            // blank cell. This call must come before the timer starts, since Tick reads
            // monsterarray[0,0].
            NewRoom();

            // One of three greetings, chosen at random; each one goes through the playsoundnow
            // gate, which is still 0 here.
            int DLLoad = rand.Next(3);
            if (DLLoad == 0)
            {
                PlayDLStart();
            }
            if (DLLoad == 1)
            {
                PlayWelcome();
            }
            if (DLLoad == 2)
            {
                PlayWelcomeTreasureRoom();
            }

            // Blocks the UI thread for 2 seconds before the first tick. Load runs before the form
            // is first shown, so the window appears only after this pause.
            System.Threading.Thread.Sleep(2000);
            myTimer.Start();
        }

        #region region_Sounds

        /// <summary>
        /// Gated clip pattern: while playsoundnow is nonzero the call does nothing, so a clip asked
        /// for within about ten ticks of another is dropped rather than queued. Assigning URL
        /// starts playback under the player's default autoStart setting, and volume runs from 0 to
        /// 100.
        /// </summary>
        private void PlayDLStart()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                DLStart.URL = "sounds\\dlstart.mp3";
                DLStart.settings.setMode("play", true);
                DLStart.settings.volume = 100;
            }
        }
        /// <summary>
        /// Not gated and does not touch playsoundnow, so it can play over any other clip; it sets
        /// loop mode and half volume.
        /// </summary>
        private void PlayBatsLoop()
        {
            BatsLoop.URL = "sounds\\BatsLoop.mp3";
            BatsLoop.settings.setMode("loop", true);
            BatsLoop.settings.volume = 50;
        }
        private void PlayBetterHurry()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                BetterHurry.URL = "sounds\\BetterHurry.mp3";
                BetterHurry.settings.setMode("play", true);
                BetterHurry.settings.volume = 100;
            }
        }
        private void PlayBetterLuckNextTime()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                BetterLuckNextTime.URL = "sounds\\BetterLuckNextTime.mp3";
                BetterLuckNextTime.settings.setMode("play", true);
                BetterLuckNextTime.settings.volume = 100;
            }
        }
        private void PlayBewareTheDemon()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                BewareTheDemon.URL = "sounds\\BewareTheDemon.mp3";
                BewareTheDemon.settings.setMode("play", true);
                BewareTheDemon.settings.volume = 100;
            }
        }
        private void PlayCanYouMakeIt()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                CanYouMakeIt.URL = "sounds\\CanYouMakeIt.mp3";
                CanYouMakeIt.settings.setMode("play", true);
                CanYouMakeIt.settings.volume = 100;
            }
        }
        /// <summary>
        /// Not gated, so it always plays; it still sets playsoundnow so that no gated clip starts
        /// over it.
        /// </summary>
        private void PlayDie()
        {
            playsoundnow = 1;
            Die.URL = "sounds\\Die.mp3";
            Die.settings.setMode("play", true);
            Die.settings.volume = 100;
        }
        private void PlayDLTaDa()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                DLTaDa.URL = "sounds\\DLTaDa.mp3";
                DLTaDa.settings.setMode("play", true);
                DLTaDa.settings.volume = 100;
            }
        }
        /// <summary>
        /// Not gated and does not touch playsoundnow; it plays at 75 volume.
        /// </summary>
        private void PlayDnDBackground()
        {
            DnDBackground.URL = "sounds\\DnDBackground.mp3";
            DnDBackground.settings.setMode("play", true);
            DnDBackground.settings.volume = 75;
        }
        private void PlayFindHiddenPotion()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                FindHiddenPotion.URL = "sounds\\FindHiddenPotion.mp3";
                FindHiddenPotion.settings.setMode("play", true);
                FindHiddenPotion.settings.volume = 100;
            }
        }
        private void PlayFooledYou()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                FooledYou.URL = "sounds\\FooledYou.mp3";
                FooledYou.settings.setMode("play", true);
                FooledYou.settings.volume = 100;
            }
        }
        private void PlayGhost1()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                Ghost1.URL = "sounds\\Ghost1.mp3";
                Ghost1.settings.setMode("play", true);
                Ghost1.settings.volume = 100;
            }
        }
        private void PlayGhost2()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                Ghost2.URL = "sounds\\Ghost2.mp3";
                Ghost2.settings.setMode("play", true);
                Ghost2.settings.volume = 100;
            }
        }
        private void PlayGhost3()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                Ghost3.URL = "sounds\\Ghost3.mp3";
                Ghost3.settings.setMode("play", true);
                Ghost3.settings.volume = 100;
            }
        }
        /// <summary>
        /// Ungated health warning used by the attack code; it starts even while another clip holds
        /// the gate, and it restarts the gate countdown.
        /// </summary>
        private void PlayIsAboutToDie()
        {
            playsoundnow = 1;
            IsAboutToDie.URL = "sounds\\IsAboutToDie.mp3";
            IsAboutToDie.settings.setMode("play", true);
            IsAboutToDie.settings.volume = 100;
        }
        private void PlayIveNotSeeSuchBravery()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                IveNotSeeSuchBravery.URL = "sounds\\IveNotSeeSuchBravery.mp3";
                IveNotSeeSuchBravery.settings.setMode("play", true);
                IveNotSeeSuchBravery.settings.volume = 100;
            }
        }
        private void PlayJustKidding()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                JustKidding.URL = "sounds\\JustKidding.mp3";
                JustKidding.settings.setMode("play", true);
                JustKidding.settings.volume = 100;
            }
        }
        private void PlayLetsSeeYouGetOutOfHere()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                LetsSeeYouGetOutOfHere.URL = "sounds\\LetsSeeYouGetOutOfHere.mp3";
                LetsSeeYouGetOutOfHere.settings.setMode("play", true);
                LetsSeeYouGetOutOfHere.settings.volume = 100;
            }
        }
        private void PlayLooksLikeYouLoose()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                LooksLikeYouLoose.URL = "sounds\\LooksLikeYouLoose.mp3";
                LooksLikeYouLoose.settings.setMode("play", true);
                LooksLikeYouLoose.settings.volume = 100;
            }
        }
        private void PlayMagicArrowFire()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                MagicArrowFire.URL = "sounds\\MagicArrowFire.mp3";
                MagicArrowFire.settings.setMode("play", true);
                MagicArrowFire.settings.volume = 100;
            }
        }
        /// <summary>
        /// Ungated health warning for the middle health band; it also restarts the gate countdown.
        /// </summary>
        private void PlayNeedsFoodBadly()
        {
            playsoundnow = 1;
            NeedsFoodBadly.URL = "sounds\\NeedsFoodBadly.mp3";
            NeedsFoodBadly.settings.setMode("play", true);
            NeedsFoodBadly.settings.volume = 100;
        }
        private void PlayOh()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                Oh.URL = "sounds\\Oh.mp3";
                Oh.settings.setMode("play", true);
                Oh.settings.volume = 100;
            }
        }
        private void PlayThatWasAHeroicEffort()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                ThatWasAHeroicEffort.URL = "sounds\\ThatWasAHeroicEffort.mp3";
                ThatWasAHeroicEffort.settings.setMode("play", true);
                ThatWasAHeroicEffort.settings.volume = 100;
            }
        }
        private void PlayTimeIsOnMySide()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                TimeIsOnMySide.URL = "sounds\\TimeIsOnMySide.mp3";
                TimeIsOnMySide.settings.setMode("play", true);
                TimeIsOnMySide.settings.volume = 100;
            }
        }
        private void PlayTreasureChest()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                TreasureChest.URL = "sounds\\TreasureChest.mp3";
                TreasureChest.settings.setMode("play", true);
                TreasureChest.settings.volume = 100;
            }
        }
        private void PlayTimesRunningOut()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                TimesRunningOut.URL = "sounds\\TimesRunningOut.mp3";
                TimesRunningOut.settings.setMode("play", true);
                TimesRunningOut.settings.volume = 100;
            }
        }
        private void PlayTryFindWayOut()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                TryFindWayOut.URL = "sounds\\TryFindWayOut.mp3";
                TryFindWayOut.settings.setMode("play", true);
                TryFindWayOut.settings.volume = 100;
            }
        }
        private void PlayTryThisLevelNow()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                TryThisLevelNow.URL = "sounds\\TryThisLevelNow.mp3";
                TryThisLevelNow.settings.setMode("play", true);
                TryThisLevelNow.settings.volume = 100;
            }
        }
        private void PlayUhUh()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                UhUh.URL = "sounds\\UhUh.mp3";
                UhUh.settings.setMode("play", true);
                UhUh.settings.volume = 100;
            }
        }
        private void PlayWelcome()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                Welcome.URL = "sounds\\Welcome.mp3";
                Welcome.settings.setMode("play", true);
                Welcome.settings.volume = 100;
            }
        }
        private void PlayWelcomeTreasureRoom()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                WelcomeTreasureRoom.URL = "sounds\\WelcomeTreasureRoom.mp3";
                WelcomeTreasureRoom.settings.setMode("play", true);
                WelcomeTreasureRoom.settings.volume = 100;
            }
        }
        private void PlayWizard()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                Wizard.URL = "sounds\\Wizard.mp3";
                Wizard.settings.setMode("play", true);
                Wizard.settings.volume = 100;
            }
        }
        /// <summary>
        /// Ungated health warning for the highest warned band; like the other warnings it resets
        /// playsoundnow to 1.
        /// </summary>
        private void PlayYourLifeForceRunningOut()
        {
            playsoundnow = 1;
            YourLifeForceRunningOut.URL = "sounds\\YourLifeForceRunningOut.mp3";
            YourLifeForceRunningOut.settings.setMode("play", true);
            YourLifeForceRunningOut.settings.volume = 100;
        }
        private void PlayTreasure1()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                treasure1.URL = "sounds\\treasure1.mp3";
                treasure1.settings.setMode("play", true);
                treasure1.settings.volume = 100;
            }
        }
        private void PlayTreasure2()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                treasure2.URL = "sounds\\treasure2.mp3";
                treasure2.settings.setMode("play", true);
                treasure2.settings.volume = 100;
            }
        }
        private void PlayTreasure3()
        {
            if (playsoundnow == 0)
            {
                playsoundnow = 1;
                treasure3.URL = "sounds\\treasure3.mp3";
                treasure3.settings.setMode("play", true);
                treasure3.settings.volume = 100;
            }
        }
        #endregion

        #region MyCode

        /// <summary>
        /// Rebuilds the whole status box from the current room coordinates, hp and gold. It is
        /// called from Load, after each room change, and from Tick when updateplayerstats is set.
        /// </summary>
        private void UpdateStatus()
        {
            // Clearing first makes the box show only the current values instead of an ever-growing
            // log.
            statustextBox.Clear();

            statustextBox.AppendText("Dungeons" + Environment.NewLine);
            statustextBox.AppendText("by Alex Doran" + Environment.NewLine);

            statustextBox.AppendText("===========" + Environment.NewLine);
            statustextBox.AppendText("ROOM: " + currentroomx.ToString() + " " + currentroomy.ToString() + Environment.NewLine);
            statustextBox.AppendText("NAME: Ranger" + Environment.NewLine);
            statustextBox.AppendText("HP: " + playerhp.ToString() + Environment.NewLine);
            statustextBox.AppendText("GOLD: " + playergold.ToString() + Environment.NewLine);

        }

        /// <summary>
        /// Room switch step, called by KeyDown after it has saved the old room and moved
        /// currentroomx/currentroomy. It hides every sprite left from the previous room, then
        /// either generates the new room or restores it from roomsarray and places the player at
        /// the entry cell.
        /// </summary>
        private void Clear()
        {
            magicarrowpictureBox.Visible = false;
            vbatpictureBox.Visible = false;
            abatpictureBox.Visible = false;
            nbatpictureBox.Visible = false;
            sbatpictureBox.Visible = false;
            wraithpictureBox.Visible = false;
            ghostpictureBox.Visible = false;
            grimreaperpictureBox.Visible = false;
            magicarrowpictureBox.Visible = false;

            // Hiding the whole pool removes the previous room's walls and chests; Paint shows
            // again only the slots the new grid needs.
            for (int ii = 0; ii < 1000; ii++)
            {
                pb[ii].Visible = false;
            }

            // Forces the next Paint to place the new room's wall sprites.
            renderwalls = 0;
            // An unvisited room holds "", while a saved one holds about 2000 characters (1000
            // cells plus commas), so a length under 5 picks generation.
            string savedroom = roomsarray[currentroomx, currentroomy];
            //if no room has been created
            if (savedroom.Length < 5)
            {
                NewRoom();
            }
            else
            {
                // Blanks the grid before the saved cells are copied in.
                for (int y = 0; y < roommaxy; y++)
                {
                    for (int x = 0; x < roommaxx; x++)
                    {
                        screenarray[x, y] = " ";
                    }
                }
                // The saved string ends with a comma, so Split gives 1001 pieces and the last,
                // empty piece is never read. The copy runs y-outer and x-inner, the same order
                // KeyDown used when saving, and ii runs from 0 to 999.
                string[] savedcells = savedroom.Split(',');
                int ii = 0;

                for (int y = 0; y < roommaxy; y++)
                {
                    for (int x = 0; x < roommaxx; x++)
                    {
                        screenarray[x, y] = savedcells[ii];
                        ii++;
                    }
                }

                // The entry cell comes from the exit used. It is overwritten with "P" whatever it
                // held, and since the player's old cell was saved as blank, the grid holds one
                // "P".
                playerx = playerxnewroom;
                playery = playerynewroom;
                screenarray[playerx, playery] = "P";

                // KeyDown stopped the timer before the switch. This path restarts it, and KeyDown
                // restarts it again after Clear for both paths.
                myTimer.Start();

            }
        }

        /// <summary>
        /// Builds a fresh room in screenarray in this order: blank fill, one water pool, border,
        /// exits, up to eight random wall spurs, chests, monsters and finally the player. Chests,
        /// monsters and a random player spot only take blank cells, while border, exit and wall
        /// writes overwrite whatever is there. It also stores the new monster list under the
        /// current room.
        /// </summary>
        private void NewRoom()
        {
            for (int yy = 0; yy < roommaxy; yy++)
            {
                for (int xx = 0; xx < roommaxx; xx++)
                {
                    screenarray[xx, yy] = " ";
                }
            }


            //RANDOM PLACEMENT OF A 2X2 WATER POOL
            int poolx = rand.Next(3, 37);
            // The pool's top-left lands at x 3..36 and y 3..19, so the whole 2×2 block, reaching
            // at most (37,20), stays inside the border.
            int pooly = rand.Next(3, 20);
            int poolyn = rand.Next(0, 6);
            // Set to 1 after the draw, so every new room gets exactly one pool.
            poolyn = 1;
            if (poolyn == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    poolx = rand.Next(3, 37);
                    pooly = rand.Next(3, 20);
                    // Only the top-left cell is tested. The grid is still all blank at this point,
                    // so the first try succeeds.
                    if (screenarray[poolx, pooly] == " ")
                    {
                        // "W" is the anchor where Paint places the 64×64 water sprite. The three
                        // "U" cells get no drawing of their own but block movement because they
                        // are not blank.
                        screenarray[poolx, pooly] = "W";
                        screenarray[poolx + 1, pooly] = "U";
                        screenarray[poolx, pooly + 1] = "U";
                        screenarray[poolx + 1, pooly + 1] = "U";
                        flipflop = 1;
                    }
                }
            }

            //BORDERS
            for (int yy = 0; yy < roommaxy; yy++)
            {
                for (int xx = 0; xx < roommaxx; xx++)
                {
                    // Rows 0 and 24 and columns 0 and 39 become "B". This closed ring keeps every
                    // ±1 neighbour lookup by monsters, the arrow and the player in range, because
                    // anything moving stops at a non-blank edge cell first.
                    screenarray[xx, 0] = "B";
                    screenarray[xx, 24] = "B";
                }
            }
            for (int yy = 0; yy < roommaxy; yy++)
            {
                for (int xx = 0; xx < roommaxx; xx++)
                {
                    screenarray[0, yy] = "B";
                    screenarray[39, yy] = "B";
                }
            }
            //DOOR EXITS"
            if (currentroomx > 0)
            {
                //left wall door
                screenarray[0, (roommaxy / 2) - 1] = "E";
                // With 25 rows, roommaxy/2 is 12, so side exits take rows 11–13; top and bottom
                // exits take columns 19–21, since roommaxx/2 is 20. Rooms with x = 0 get no left
                // exit.
                screenarray[0, roommaxy / 2] = "E";
                screenarray[0, (roommaxy / 2) + 1] = "E";
            }
            // Compared with roomsizex (2000); a room with a lower x gets the right exit.
            if (currentroomx < roomsizex)
            {
                //right wall door
                screenarray[roommaxx - 1, (roommaxy / 2) - 1] = "E";
                screenarray[roommaxx - 1, roommaxy / 2] = "E";
                screenarray[roommaxx - 1, (roommaxy / 2) + 1] = "E";
            }
            // Rooms with y = 0 get no top exit, so currentroomy cannot go below 0 through a door.
            if (currentroomy > 0)
            {
                //top wall door
                screenarray[(roommaxx / 2) - 1, 0] = "E";
                screenarray[roommaxx / 2, 0] = "E";
                screenarray[(roommaxx / 2) + 1, 0] = "E";
            }
            if (currentroomy < roomsizey)
            {
                //bottom wall door
                screenarray[(roommaxx / 2) - 1, roommaxy - 1] = "E";
                screenarray[roommaxx / 2, roommaxy - 1] = "E";
                screenarray[(roommaxx / 2) + 1, roommaxy - 1] = "E";
            }

            //WALLS FROM THE TOP
            int dvar = rand.Next(2);
            // Each of four column bands gets a top spur with a 50% chance: columns 5–9, 11–19,
            // 21–29 and 31–39. The loop redraws the column until the row-1 test passes, then draws
            // the wall from row 0 down for 3 to 11 cells.
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(5, 10);
                    // Needs row 1 blank at the column and both neighbours. For column 39 the first
                    // test already fails on the border cell, so && stops before column 40 is read,
                    // and the loop draws again.
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 0; ii < wallwidth; ii++)
                        {
                            // Starts at row 0, which is already border, so the spur joins the top
                            // wall. For example, a wallwidth of 5 fills rows 0 to 4.
                            screenarray[wallx, ii] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            // Band of columns 11–19; a spur in column 19 also covers the top exit cell there.
            dvar = rand.Next(2);
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(11, 20);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 0; ii < wallwidth; ii++)
                        {
                            screenarray[wallx, ii] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            // Band of columns 21–29, with the same row-1 test and spur length as the first band.
            dvar = rand.Next(2);
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(21, 30);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 0; ii < wallwidth; ii++)
                        {
                            screenarray[wallx, ii] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            // Band of columns 31–39; columns 38 and 39 always fail the test against the border, so
            // only 31–37 are ever drawn.
            dvar = rand.Next(2);
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(31, 40);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 0; ii < wallwidth; ii++)
                        {
                            screenarray[wallx, ii] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            //WALLS FROM THE BOTTOM
            dvar = rand.Next(2);
            // Bottom spurs use the same 50% chance and bands, with the last band narrowed to
            // columns 31–34. The free-space test still reads row 1, so a column next to a top spur
            // in that band is rejected and redrawn.
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(5, 10);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 1; ii < wallwidth; ii++)
                        {
                            // ii runs from 1 to wallwidth-1, filling rows 24 upward. For example,
                            // wallwidth 3 fills rows 24 and 23, and wallwidth 11 fills rows 24 to
                            // 15.
                            screenarray[wallx, (roommaxy - ii)] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            dvar = rand.Next(2);
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(11, 20);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 1; ii < wallwidth; ii++)
                        {
                            screenarray[wallx, (roommaxy - ii)] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            dvar = rand.Next(2);
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(21, 30);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 1; ii < wallwidth; ii++)
                        {
                            screenarray[wallx, (roommaxy - ii)] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }
            dvar = rand.Next(2);
            if (dvar == 1)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int wallx = rand.Next(31, 35);
                    if (screenarray[wallx, 1] == " " && screenarray[wallx - 1, 1] == " " && screenarray[wallx + 1, 1] == " ")
                    {
                        int wallwidth = rand.Next(3, 12);
                        for (int ii = 1; ii < wallwidth; ii++)
                        {
                            screenarray[wallx, (roommaxy - ii)] = "B";
                            flipflop = 1;
                        }
                    }
                }
            }

            //INSERT TREASURE "L"
            int lootcount = rand.Next(1, 4);
            // 1 to 3 chests, each on a blank cell with x 3..36 and y 4..17, so none lands on a
            // wall, the pool or another chest.
            for (int ii = 0; ii < lootcount; ii++)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int lootx = rand.Next(3, 37);
                    int looty = rand.Next(4, 18);
                    if (screenarray[lootx, looty] == " ")
                    {
                        flipflop = 1;
                        screenarray[lootx, looty] = "L";
                    }
                }
            }
            //INSERT MONSTERS
            int monstercount = rand.Next(1, 5);
            // Ids already used in this room. Unfilled slots stay 0, and ids start at 1, so those
            // slots never match. Each id appears at most once per room, which Paint relies on
            // because each id has a single sprite box; monstercount is 1..4, so the four slots are
            // enough.
            int[] monsterid = new int[4];
            int tmpmonsterid = 0;
            // The list is built as "0," followed by "x,y, 0," for each monster. Two monsters at
            // (5,6) and (10,7) give "0,5,6, 0,10,7, 0,". Every monster starts in state 0.
            monsterlist = "0,";

            for (int im = 0; im < monstercount; im++)
            {
                int flipflop = 0;
                while (flipflop == 0)
                {
                    int monsterx = rand.Next(3, 37);
                    int monstery = rand.Next(4, 18);
                    if (screenarray[monsterx, monstery] == " ")
                    {
                        flipflop = 1;
                        int flop = 0;
                        while (flop == 0)
                        {
                            // Redraws until the id is unused. At most 3 of the 7 ids are taken, so
                            // the loop ends.
                            tmpmonsterid = rand.Next(1, 8);
                            flop = 1;

                            for (int iq = 0; iq < monsterid.Length; iq++)
                            {
                                if (tmpmonsterid == monsterid[iq])
                                {
                                    flop = 0;
                                }
                            }
                        }
                        monsterid[im] = tmpmonsterid;
                        screenarray[monsterx, monstery] = tmpmonsterid.ToString();
                        monsterlist = monsterlist + monsterx.ToString() + "," + monstery.ToString() + ", 0,";
                    }
                }
            }
            // Drops the trailing ", 0," (4 characters), so the example above becomes "0,5,6,
            // 0,10,7", with exactly one state,x,y triple per monster.
            monsterlist = monsterlist.Remove(monsterlist.Length - 4);
            monsterarray[currentroomx, currentroomy] = monsterlist;

            //RANDOM PLACEMENT -c FOR PLAYER
            if (playerxnewroom == 99)
            {
                // Only when playerxnewroom is 99, which is the first room only. The player gets a
                // blank cell with x 1..37 and y 1..22.
                int flipflop = 0;
                while (flipflop == 0)
                {
                    playerxnewroom = rand.Next(1, 38);
                    playerynewroom = rand.Next(1, 23);
                    if (screenarray[playerxnewroom, playerynewroom] == " ") flipflop = 1;
                }
            }

            // The door-derived entry cell is not tested; it is overwritten with "P".
            playerx = playerxnewroom;
            playery = playerynewroom;
            screenarray[playerx, playery] = "P";
        }
        #endregion

        /// <summary>
        /// Stops ticks while the form is being torn down.
        /// </summary>
        private void myForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            myTimer.Stop();
        }

        /// <summary>
        /// For each cell, draws a colored rectangle on the form and moves the matching sprite box
        /// over it. Cells coded " ", "E" and "U" draw nothing. The rectangles lie under the child
        /// controls, so they show only where no sprite covers them.
        /// </summary>
        private void myForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The brushes are created on each paint and disposed at the end of the pass.
            Brush ScreenBackground = new SolidBrush(Color.DarkGray);
            Brush WaterB = new SolidBrush(Color.Blue);
            Brush PlayerB = new SolidBrush(Color.White);
            Brush VBatB = new SolidBrush(Color.Red);
            Brush LootB = new SolidBrush(Color.Yellow);
            Brush ArrowB = new SolidBrush(Color.Green);
            int ii = 0;

            for (int yy = 0; yy < roommaxy; yy++)
            {
                for (int xx = 0; xx < roommaxx; xx++)
                {
                    // Walls are only placed on a pass where renderwalls is 0. Later passes leave
                    // those boxes where they are, and they stay visible as controls until Clear
                    // hides them.
                    if (screenarray[xx, yy] == "B" && renderwalls == 0)
                    {
                        //Redraw Stone
                        g.FillRectangle(ScreenBackground, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // Same slot formula as the pool setup, so each cell has its own box; for
                        // example, (12,2) uses slot 92.
                        ii = yy * roommaxx + xx;
                        pb[ii].Image = Dungeons.Properties.Resources.stonewall;
                        pb[ii].Visible = true;
                        pb[ii].BringToFront();
                        pb[ii].Location = new Point(xx * xtransform, yy * ytransform);
                        // Adds the slot to the form the first time it is used.
                        Controls.Add(pb[ii]);
                    }

                    if (screenarray[xx, yy] == "W")
                    {
                        //Redraw Water
                        g.FillRectangle(WaterB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // Picks one of 60 frames from wateranim, which Tick cycles from 1 to 60.
                        if (wateranim == 1) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_1;
                        if (wateranim == 2) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_2;
                        if (wateranim == 3) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_3;
                        if (wateranim == 4) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_4;
                        if (wateranim == 5) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_5;
                        if (wateranim == 6) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_6;
                        if (wateranim == 7) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_7;
                        if (wateranim == 8) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_8;
                        if (wateranim == 9) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_9;
                        if (wateranim == 10) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_10;
                        if (wateranim == 11) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_11;
                        if (wateranim == 12) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_12;
                        if (wateranim == 13) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_13;
                        if (wateranim == 14) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_14;
                        if (wateranim == 15) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_15;
                        if (wateranim == 16) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_16;
                        if (wateranim == 17) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_17;
                        if (wateranim == 18) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_18;
                        if (wateranim == 19) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_19;
                        if (wateranim == 20) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_20;
                        if (wateranim == 21) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_21;
                        if (wateranim == 22) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_22;
                        if (wateranim == 23) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_23;
                        if (wateranim == 24) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_24;
                        if (wateranim == 25) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_25;
                        if (wateranim == 26) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_26;
                        if (wateranim == 27) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_27;
                        if (wateranim == 28) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_28;
                        if (wateranim == 29) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_29;
                        if (wateranim == 30) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_30;
                        if (wateranim == 31) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_31;
                        if (wateranim == 32) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_32;
                        if (wateranim == 33) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_33;
                        if (wateranim == 34) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_34;
                        if (wateranim == 35) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_35;
                        if (wateranim == 36) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_36;
                        if (wateranim == 37) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_37;
                        if (wateranim == 38) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_38;
                        if (wateranim == 39) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_39;
                        if (wateranim == 40) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_40;
                        if (wateranim == 41) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_41;
                        if (wateranim == 42) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_42;
                        if (wateranim == 43) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_43;
                        if (wateranim == 44) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_44;
                        if (wateranim == 45) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_45;
                        if (wateranim == 46) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_46;
                        if (wateranim == 47) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_47;
                        if (wateranim == 48) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_48;
                        if (wateranim == 49) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_49;
                        if (wateranim == 50) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_50;
                        if (wateranim == 51) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_51;
                        if (wateranim == 52) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_52;
                        if (wateranim == 53) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_53;
                        if (wateranim == 54) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_54;
                        if (wateranim == 55) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_55;
                        if (wateranim == 56) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_56;
                        if (wateranim == 57) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_57;
                        if (wateranim == 58) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_58;
                        if (wateranim == 59) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_59;
                        if (wateranim == 60) waterpictureBox.Image = Dungeons.Properties.Resources.water64x64_60;

                        // There is one water box and one "W" cell per room. The 64×64 image
                        // anchored at "W" covers the pool's four cells.
                        waterpictureBox.Visible = true;
                        waterpictureBox.BringToFront();
                        waterpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "P")
                    {
                        //Redraw Player
                        g.FillRectangle(PlayerB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // Four frames, cycled by playeranim.
                        if (playeranim == 1) playerpictureBox.Image = Dungeons.Properties.Resources.wizard1;
                        if (playeranim == 2) playerpictureBox.Image = Dungeons.Properties.Resources.wizard2;
                        if (playeranim == 3) playerpictureBox.Image = Dungeons.Properties.Resources.wizard3;
                        if (playeranim == 4) playerpictureBox.Image = Dungeons.Properties.Resources.wizard4;

                        playerpictureBox.Visible = true;
                        playerpictureBox.BringToFront();
                        playerpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "L")
                    {
                        //Redraw Loot
                        g.FillRectangle(LootB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // The chest uses the pool slot of its own cell, which is the slot KeyDown
                        // hides when the chest is taken.
                        ii = yy * roommaxx + xx;
                        if (tchestanim == 1) pb[ii].Image = Dungeons.Properties.Resources.tchest1;
                        if (tchestanim == 2) pb[ii].Image = Dungeons.Properties.Resources.tchest2;
                        if (tchestanim == 3) pb[ii].Image = Dungeons.Properties.Resources.tchest3;
                        pb[ii].Visible = true;
                        pb[ii].BringToFront();
                        pb[ii].Location = new Point(xx * xtransform, yy * ytransform);
                        Controls.Add(pb[ii]);
                    }

                    if (screenarray[xx, yy] == "A")
                    {
                        //draw arrow
                        g.FillRectangle(ArrowB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // Six frames, cycled by magicanim.
                        if (magicanim == 1) magicarrowpictureBox.Image = Dungeons.Properties.Resources.magic1;
                        if (magicanim == 2) magicarrowpictureBox.Image = Dungeons.Properties.Resources.magic2;
                        if (magicanim == 3) magicarrowpictureBox.Image = Dungeons.Properties.Resources.magic3;
                        if (magicanim == 4) magicarrowpictureBox.Image = Dungeons.Properties.Resources.magic4;
                        if (magicanim == 5) magicarrowpictureBox.Image = Dungeons.Properties.Resources.magic5;
                        if (magicanim == 6) magicarrowpictureBox.Image = Dungeons.Properties.Resources.magic6;

                        magicarrowpictureBox.Visible = true;
                        magicarrowpictureBox.BringToFront();
                        magicarrowpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    // Each monster id has one dedicated box. Ids are unique within a room, so a
                    // single box per id is enough, and all ids share the red backing brush.
                    if (screenarray[xx, yy] == "1")
                    {
                        //Redraw VBat
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        if (vbatanim == 1) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat1;
                        if (vbatanim == 2) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat2;
                        if (vbatanim == 3) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat3;
                        if (vbatanim == 4) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat4;
                        if (vbatanim == 5) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat5;
                        if (vbatanim == 6) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat6;
                        if (vbatanim == 7) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat7;
                        if (vbatanim == 8) vbatpictureBox.Image = Dungeons.Properties.Resources.vbat8;

                        vbatpictureBox.Visible = true;
                        vbatpictureBox.BringToFront();
                        vbatpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "2")
                    {
                        //abat
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        if (abatanim == 1) abatpictureBox.Image = Dungeons.Properties.Resources.bat1;
                        if (abatanim == 2) abatpictureBox.Image = Dungeons.Properties.Resources.bat2;
                        if (abatanim == 3) abatpictureBox.Image = Dungeons.Properties.Resources.bat3;
                        if (abatanim == 4) abatpictureBox.Image = Dungeons.Properties.Resources.bat4;
                        if (abatanim == 5) abatpictureBox.Image = Dungeons.Properties.Resources.bat5;

                        abatpictureBox.Visible = true;
                        abatpictureBox.BringToFront();
                        abatpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "3")
                    {
                        //nbat
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        if (nbatanim == 1) nbatpictureBox.Image = Dungeons.Properties.Resources.nbat1;
                        if (nbatanim == 2) nbatpictureBox.Image = Dungeons.Properties.Resources.nbat2;

                        nbatpictureBox.Visible = true;
                        nbatpictureBox.BringToFront();
                        nbatpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "4")
                    {
                        //sbat
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        if (sbatanim == 1) sbatpictureBox.Image = Dungeons.Properties.Resources.sbat1;
                        if (sbatanim == 2) sbatpictureBox.Image = Dungeons.Properties.Resources.sbat2;

                        sbatpictureBox.Visible = true;
                        sbatpictureBox.BringToFront();
                        sbatpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "5")
                    {
                        //wraith
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        if (wraithanim == 1) wraithpictureBox.Image = Dungeons.Properties.Resources.wraith1;
                        if (wraithanim == 2) wraithpictureBox.Image = Dungeons.Properties.Resources.wraith2;

                        wraithpictureBox.Visible = true;
                        wraithpictureBox.BringToFront();
                        wraithpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "6")
                    {
                        //ghost
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // ghostdirection picks the left or right frame set; both sets have 8
                        // frames, matching ghostanim's cycle.
                        if (ghostdirection == 0)
                        {
                            if (ghostanim == 1) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft1;
                            if (ghostanim == 2) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft2;
                            if (ghostanim == 3) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft3;
                            if (ghostanim == 4) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft4;
                            if (ghostanim == 5) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft5;
                            if (ghostanim == 6) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft6;
                            if (ghostanim == 7) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft7;
                            if (ghostanim == 8) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostleft8;
                        }
                        else
                        {
                            if (ghostanim == 1) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright1;
                            if (ghostanim == 2) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright2;
                            if (ghostanim == 3) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright3;
                            if (ghostanim == 4) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright4;
                            if (ghostanim == 5) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright5;
                            if (ghostanim == 6) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright6;
                            if (ghostanim == 7) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright7;
                            if (ghostanim == 8) ghostpictureBox.Image = Dungeons.Properties.Resources.ghostright8;
                        }

                        ghostpictureBox.Visible = true;
                        ghostpictureBox.BringToFront();
                        ghostpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }

                    if (screenarray[xx, yy] == "7")
                    {
                        //grim reaper
                        g.FillRectangle(VBatB, xx * xtransform, yy * ytransform, charsizex, charsizey);

                        // Four frames in each direction, matching grimreaperanim's 1..4 cycle.
                        if (grimreaperdirection == 0)
                        {
                            if (grimreaperanim == 1) grimreaperpictureBox.Image = Dungeons.Properties.Resources.grimreaperleft1;
                            if (grimreaperanim == 2) grimreaperpictureBox.Image = Dungeons.Properties.Resources.grimreaperleft2;
                            if (grimreaperanim == 3) grimreaperpictureBox.Image = Dungeons.Properties.Resources.grimreaperleft3;
                            if (grimreaperanim == 4) grimreaperpictureBox.Image = Dungeons.Properties.Resources.grimreaperleft4;
                        }
                        else
                        {
                            if (grimreaperanim == 1) grimreaperpictureBox.Image = Dungeons.Properties.Resources.ghostright1;
                            if (grimreaperanim == 2) grimreaperpictureBox.Image = Dungeons.Properties.Resources.ghostright2;
                            if (grimreaperanim == 3) grimreaperpictureBox.Image = Dungeons.Properties.Resources.ghostright3;
                            if (grimreaperanim == 4) grimreaperpictureBox.Image = Dungeons.Properties.Resources.ghostright4;
                        }

                        grimreaperpictureBox.Visible = true;
                        grimreaperpictureBox.BringToFront();
                        grimreaperpictureBox.Location = new Point(xx * xtransform, yy * ytransform);
                    }
                }
            }
            // Walls stay placed for later passes until Clear resets this.
            renderwalls = 1;
            ScreenBackground.Dispose();
            WaterB.Dispose();
            PlayerB.Dispose();
            VBatB.Dispose();
            LootB.Dispose();
            ArrowB.Dispose();
        }

        /// <summary>
        /// One game step. It reopens the key gate, maybe plays a random voice line, moves monsters
        /// and applies hits, updates the monster speed countdown, advances the arrow, cycles the
        /// frame counters, refreshes stats, checks for death and counts down the sound gate, then
        /// calls Invalidate for a repaint. Monsters move before the arrow, so the arrow's hit test
        /// sees this tick's positions.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            keytest = 0;

            // 100,000 out of 10,000,000 is a 1% chance per tick, about once every 10 seconds at
            // 100 ms ticks. Each of the 10 clips is gated.
            int playsound1 = rand.Next(0, 10000000);
            if (playsound1 < 100000)
            {
                int playsound11 = rand.Next(10);
                if (playsound11 == 0) PlayTryFindWayOut();
                if (playsound11 == 1) PlayTryThisLevelNow();
                if (playsound11 == 2) PlayBetterHurry();
                if (playsound11 == 3) PlayFindHiddenPotion();
                if (playsound11 == 4) PlayBewareTheDemon();
                if (playsound11 == 5) PlayCanYouMakeIt();
                if (playsound11 == 6) PlayLetsSeeYouGetOutOfHere();
                if (playsound11 == 7) PlayTimeIsOnMySide();
                if (playsound11 == 8) PlayTimesRunningOut();
                if (playsound11 == 9) PlayLooksLikeYouLoose();
            }

            // Skips when monsters are paused or the list is empty. The list is "" once every
            // monster is gone, and the shortest real list, such as "0,5,6", is longer than 3.
            if (monstersalive == 1 && monsterarray[currentroomx, currentroomy].Length > 3)
            {
                string monsterlistnew = "";
                // Each monster is three consecutive pieces. A state stored as " 0" keeps its
                // leading space, which Convert.ToInt32 accepts as surrounding white space.
                string[] monstergrid = monsterarray[currentroomx, currentroomy].Split(',');

                for (int ii = 0; ii < monstergrid.Length; ii = ii + 3)
                {
                    int godown = 0;
                    int goup = 0;
                    int goright = 0;
                    int goleft = 0;
                    int gos = 0;

                    int monsterstate = Convert.ToInt32(monstergrid[ii + 0]);
                    int monsterposx = Convert.ToInt32(monstergrid[ii + 1]);
                    int monsterposy = Convert.ToInt32(monstergrid[ii + 2]);
                    // The destination starts at the current cell and is what the move loop
                    // changes; posx/posy keep the old cell so it can be blanked.
                    int monsterdestx = Convert.ToInt32(monstergrid[ii + 1]);
                    int monsterdesty = Convert.ToInt32(monstergrid[ii + 2]);
                    // The id digit at the monster's cell, carried over to the new cell.
                    string monstercell = screenarray[monsterdestx, monsterdesty];
                    // A positive xdr or ydr means the player is at a higher x or y.
                    int xdr = playerx - monsterdestx;
                    int ydr = playery - monsterdesty;

                    // The monster chases along the axis with the larger gap. For example, a
                    // monster at (10,5) with the player at (4,7) has xdr -6 and ydr 2, so goleft
                    // is set. With equal gaps, diagonals included, no chase flag is set and only
                    // the stored state moves it.
                    if (Math.Abs(xdr) > Math.Abs(ydr))
                    {
                        //left
                        if (xdr < 0) goleft = 1;
                        //right
                        if (xdr > 0) goright = 1;
                    }
                    if (Math.Abs(xdr) < Math.Abs(ydr))
                    {
                        //up
                        if (ydr < 0) goup = 1;
                        //down
                        if (ydr > 0) godown = 1;
                    }

                    //DOES MONSTER SEE PLAYER DEATH?
                    int seeplayerx = playerx;
                    int seeplayerxp = playerx + 1;
                    int seeplayerxm = playerx - 1;
                    int seeplayery = playery;
                    int seeplayeryp = playery + 1;
                    int seeplayerym = playery - 1;
                    int getpbymon = 0;

                    // These three checks set getpbymon when the monster is within one cell of the
                    // player on both axes, the 3×3 block around the player with diagonals
                    // included. The test uses the position before this tick's move.
                    if (monsterdestx == seeplayerx)
                    {
                        if (monsterdesty == seeplayery) getpbymon = 1;
                        if (monsterdesty == seeplayeryp) getpbymon = 1;
                        if (monsterdesty == seeplayerym) getpbymon = 1;
                    }
                    if (monsterdestx == seeplayerxp)
                    {
                        if (monsterdesty == seeplayery) getpbymon = 1;
                        if (monsterdesty == seeplayeryp) getpbymon = 1;
                        if (monsterdesty == seeplayerym) getpbymon = 1;
                    }
                    if (monsterdestx == seeplayerxm)
                    {
                        if (monsterdesty == seeplayery) getpbymon = 1;
                        if (monsterdesty == seeplayeryp) getpbymon = 1;
                        if (monsterdesty == seeplayerym) getpbymon = 1;
                    }

                    if (getpbymon == 1)
                    {
                        //ATTACK
                        playerhp = playerhp - rand.Next(1, 8);
                        // Each adjacent monster takes 1 to 7 hp on every tick that monsters move,
                        // so several neighbours hit several times per tick. The warnings cover hp
                        // 2–19, 21–44 and 46–59, and they are ungated, so they can follow the
                        // gated cry in the same tick.
                        int whatsaid = rand.Next(2);
                        if (whatsaid == 0) PlayOh();
                        if (whatsaid == 1) PlayUhUh();
                        if (playerhp > 1 && playerhp < 20) PlayIsAboutToDie();
                        if (playerhp > 20 && playerhp < 45) PlayNeedsFoodBadly();
                        if (playerhp > 45 && playerhp < 60) PlayYourLifeForceRunningOut();
                        updateplayerstats = 1;
                    }

                    // State 0 means a new monster, or one that was boxed in last tick; it gets a
                    // random direction from 1 to 4.
                    if (monsterstate == 0)
                    {
                        //RANDOM MOVEMENT
                        monsterstate = rand.Next(1, 5);
                    }
                    // The stored state adds the last step's direction on top of the chase flags:
                    // 1 sets goright, 2 goup, 3 goleft, 4 godown.
                    if (monsterstate == 1) goright = 1;
                    if (monsterstate == 2) goup = 1;
                    if (monsterstate == 3) goleft = 1;
                    if (monsterstate == 4) godown = 1;

                    // Each pass tries goright, goleft, goup and godown in that order, and a
                    // successful step does not end the pass. A later flag still at 1 can move the
                    // monster again in the same pass. A blocked direction is marked 2 and never
                    // retried. After a block, one of the two crosswise directions not yet marked
                    // is chosen at random. The reverse direction is tried once both crosswise ones
                    // are marked. When that is marked too, the state becomes 0 and the monster
                    // stays put.
                    while (gos == 0)
                    {
                        if (goright == 1)
                        {
                            // Reading x+1 is in range because the monster stands inside the border
                            // ring, and the ring's cells are never blank.
                            if (screenarray[monsterdestx + 1, monsterdesty] == " ")
                            {
                                gos = 1;
                                monsterstate = 1;
                                monsterdestx++;
                            }
                            else
                            {
                                goright = 2;
                                int stopcheck = rand.Next(2);
                                if (stopcheck == 0 && goup != 2)
                                {
                                    goup = 1;
                                }
                                else
                                {
                                    stopcheck = 1;
                                }
                                if (stopcheck == 1 && godown != 2)
                                {
                                    godown = 1;
                                }
                                else
                                {
                                    if (goup != 2) goup = 1;
                                }
                                if (goup == 2 && godown == 2)
                                {
                                    if (goleft != 2)
                                    {
                                        goleft = 1;
                                    }
                                    else
                                    {
                                        monsterstate = 0;
                                        gos = 1;
                                    }
                                }


                            }
                        }
                        if (goleft == 1)
                        {
                            if (screenarray[monsterdestx - 1, monsterdesty] == " ")
                            {
                                gos = 1;
                                monsterstate = 3;
                                monsterdestx--;
                            }
                            else
                            {
                                goleft = 2;
                                int stopcheck = rand.Next(2);
                                if (stopcheck == 0 && goup != 2)
                                {
                                    goup = 1;
                                }
                                else
                                {
                                    stopcheck = 1;
                                }
                                if (stopcheck == 1 && godown != 2)
                                {
                                    godown = 1;
                                }
                                else
                                {
                                    if (goup != 2) goup = 1;
                                }
                                if (goup == 2 && godown == 2)
                                {
                                    if (goright != 2)
                                    {
                                        goright = 1;
                                    }
                                    else
                                    {
                                        monsterstate = 0;
                                        gos = 1;
                                    }
                                }
                            }
                        }
                        if (goup == 1)
                        {
                            if (screenarray[monsterdestx, monsterdesty - 1] == " ")
                            {
                                gos = 1;
                                monsterstate = 2;
                                monsterdesty--;
                            }
                            else
                            {
                                goup = 2;
                                int stopcheck = rand.Next(2);
                                if (stopcheck == 0 && goleft != 2)
                                {
                                    goleft = 1;
                                }
                                else
                                {
                                    stopcheck = 1;
                                }
                                if (stopcheck == 1 && goright != 2)
                                {
                                    goright = 1;
                                }
                                else
                                {
                                    if (goleft != 2) goleft = 1;
                                }
                                if (goleft == 2 && goright == 2)
                                {
                                    if (godown != 2)
                                    {
                                        godown = 1;
                                    }
                                    else
                                    {
                                        monsterstate = 0;
                                        gos = 1;
                                    }
                                }
                            }
                        }
                        if (godown == 1)
                        {
                            if (screenarray[monsterdestx, monsterdesty + 1] == " ")
                            {
                                gos = 1;
                                monsterstate = 4;
                                monsterdesty++;
                            }
                            else
                            {
                                godown = 2;
                                int stopcheck = rand.Next(2);
                                if (stopcheck == 0 && goleft != 2)
                                {
                                    goleft = 1;
                                }
                                else
                                {
                                    stopcheck = 1;
                                }
                                if (stopcheck == 1 && goright != 2)
                                {
                                    goright = 1;
                                }
                                else
                                {
                                    if (goleft != 2) goleft = 1;
                                }
                                if (goleft == 2 && goright == 2)
                                {
                                    if (goup != 2)
                                    {
                                        goup = 1;
                                    }
                                    else
                                    {
                                        monsterstate = 0;
                                        gos = 1;
                                    }
                                }
                            }
                        }
                    }

                    // Blank first, then write. A monster that did not move has the same old and
                    // new cell, so reversing these lines would erase it.
                    screenarray[monsterposx, monsterposy] = " ";
                    screenarray[monsterdestx, monsterdesty] = monstercell;

                    // The saved state is the direction just taken, or 0 if boxed in. It becomes
                    // next tick's extra direction flag.
                    monsterlistnew = monsterlistnew + monsterstate.ToString() + "," + monsterdestx.ToString() + "," + monsterdesty.ToString() + ",";

                }
                // Removes the trailing comma; the monster count is unchanged by movement.
                monsterlist = monsterlistnew.Remove(monsterlistnew.Length - 1);
                monsterarray[currentroomx, currentroomy] = monsterlist;
            }

            // Paces monsters while hp is under 80. A tick where monsters move ends with this at 3,
            // then 2; the next tick skips movement and drops it to 1; so they move every other
            // tick. Above 99 hp, it returns to 1 and they move every tick.
            if (playerhp < 80 && monstersalive == 1) monstersalive = 3;
            if (playerhp > 99) monstersalive = 1;
            if (monstersalive > 1) monstersalive--;

            //MAGIC ARROW INTERACTION

            if (magicarrowfire == 1)
            {
                // The previous cell is kept so the in-air branch can blank it and the hit branch
                // can remove the last "A".
                oldmagicarrowx = magicarrowx;
                oldmagicarrowy = magicarrowy;

                // Same direction coding as playerlastmove: 1 right, 2 up, 3 left, 4 down.
                if (magicarrowdir == 1) magicarrowx++;
                if (magicarrowdir == 2) magicarrowy--;
                if (magicarrowdir == 3) magicarrowx--;
                if (magicarrowdir == 4) magicarrowy++;

                // The arrow advances one cell per tick, which is 10 cells a second at the timer's
                // default 100 ms interval. Any non-blank cell stops it. Walls, water, chests and
                // exits end its flight with no other effect, while a digit cell is blanked and
                // then loses its sprite. Hiding a sprite may repaint the form at once (Mono does),
                // and that paint must no longer find the digit, or it shows the sprite again.
                if (screenarray[magicarrowx, magicarrowy] == " ")
                {
                    //arrow is in the air
                    screenarray[oldmagicarrowx, oldmagicarrowy] = " ";
                    screenarray[magicarrowx, magicarrowy] = "A";
                }
                else
                {
                    //bullet hit something
                    if (screenarray[magicarrowx, magicarrowy] == "1")
                    {
                        //1
                        screenarray[magicarrowx, magicarrowy] = " ";
                        vbatpictureBox.Visible = false;
                    }
                    if (screenarray[magicarrowx, magicarrowy] == "2")
                    {
                        //2
                        screenarray[magicarrowx, magicarrowy] = " ";
                        abatpictureBox.Visible = false;
                    }
                    if (screenarray[magicarrowx, magicarrowy] == "3")
                    {
                        //3
                        screenarray[magicarrowx, magicarrowy] = " ";
                        nbatpictureBox.Visible = false;
                    }
                    if (screenarray[magicarrowx, magicarrowy] == "4")
                    {
                        //4
                        screenarray[magicarrowx, magicarrowy] = " ";
                        sbatpictureBox.Visible = false;
                    }
                    if (screenarray[magicarrowx, magicarrowy] == "5")
                    {
                        //5
                        screenarray[magicarrowx, magicarrowy] = " ";
                        wraithpictureBox.Visible = false;
                    }
                    if (screenarray[magicarrowx, magicarrowy] == "6")
                    {
                        //6
                        screenarray[magicarrowx, magicarrowy] = " ";
                        ghostpictureBox.Visible = false;
                    }
                    if (screenarray[magicarrowx, magicarrowy] == "7")
                    {
                        //7
                        screenarray[magicarrowx, magicarrowy] = " ";
                        grimreaperpictureBox.Visible = false;
                    }

                    //delete out of arrays
                    string monstergridout = "";
                    // This drops whichever entry sits on the arrow's cell, which only a monster
                    // can occupy. It runs after the movement block of the same tick, so list
                    // positions and screen cells agree. Like the movement block, it skips a
                    // list emptied by the last kill.
                    string s = monsterarray[currentroomx, currentroomy];
                    string[] monstergrid = monsterarray[currentroomx, currentroomy].Split(',');
                    for (int ii = 0; s.Length > 3 && ii < monstergrid.Length; ii = ii + 3)
                    {
                        string monsterstate = monstergrid[ii + 0];
                        string monsterposx = monstergrid[ii + 1];
                        string monsterposy = monstergrid[ii + 2];
                        if (Convert.ToInt32(monsterposx) != magicarrowx || Convert.ToInt32(monsterposy) != magicarrowy)
                        {
                            monstergridout = monstergridout + monsterstate + "," + monsterposx + "," + monsterposy + ",";
                        }
                    }
                    // Removes the last comma. When the last monster is removed, the list becomes
                    // "", and the movement block and this loop skip it afterwards.
                    monstergridout = monstergridout.TrimEnd(',');
                    monsterarray[currentroomx, currentroomy] = monstergridout;

                    // Removes the arrow's last drawn cell. The hit cell itself was never set to
                    // "A"; a monster's cell has already been blanked above.
                    screenarray[oldmagicarrowx, oldmagicarrowy] = " ";
                    magicarrowpictureBox.Visible = false;
                    // Lets the next Space press launch a new arrow.
                    magicarrowfire = 0;
                }

            }

            //ANIMATE LOOP
            abatanim++;
            // Each counter wraps right after its last frame in Paint, for example abatanim 5 → 6 →
            // 1 for 5 frames. The other limits match their frame counts: vbat 8, sbat 2, nbat 2,
            // ghost 8, reaper 4, wraith 2, player 4, chest 3, water 60, arrow 6.
            if (abatanim == 6)
            {
                abatanim = 1;
            }
            vbatanim++;
            if (vbatanim == 9)
            {
                vbatanim = 1;
            }
            sbatanim++;
            if (sbatanim == 3)
            {
                sbatanim = 1;
            }
            nbatanim++;
            if (nbatanim == 3)
            {
                nbatanim = 1;
            }
            ghostanim++;
            if (ghostanim == 9)
            {
                ghostanim = 1;
            }
            grimreaperanim++;
            if (grimreaperanim == 5)
            {
                grimreaperanim = 1;
            }
            wraithanim++;
            if (wraithanim == 3)
            {
                wraithanim = 1;
            }
            playeranim++;
            if (playeranim == 5)
            {
                playeranim = 1;
            }
            tchestanim++;
            if (tchestanim == 4)
            {
                tchestanim = 1;
            }
            wateranim++;
            // Sixty water frames give a loop of about 6 seconds at 100 ms ticks.
            if (wateranim == 61)
            {
                wateranim = 1;
            }
            magicanim++;
            if (magicanim == 7)
            {
                magicanim = 1;
            }
            //ANIMATE LOOP


            if (updateplayerstats == 1)
            {
                // Clears the flag first, so one refresh covers every change made since the last
                // one.
                updateplayerstats = 0;
                UpdateStatus();
            }

            // Only a value below 0 ends the game; hp of exactly 0 keeps playing. The timer is
            // stopped before the modal box, so no tick runs while it is shown.
            if (playerhp < 0)
            {
                //PLAYER DIED
                PlayDie();
                myTimer.Stop();
                MessageBox.Show("You died.", "Alert");
            }


            // Countdown for the clip gate. After a clip sets it to 1, ticks take it through 2..11,
            // and at 11 it resets to 0, about 10 ticks or 1 second at 100 ms.
            if (playsoundnow > 0)
            {
                playsoundnow++;
                if (playsoundnow > 10)
                {
                    playsoundnow = 0;
                }
            }
            // Requests a repaint, so myForm_Paint draws this tick's grid.
            Invalidate();
        }

        private void myForm_KeyDown(object sender, KeyEventArgs e)
        {

            // Lets pending window messages run before the key is handled; these can include a
            // timer tick or a paint.
            Application.DoEvents();

            if (keytest == 0)
            {
                keytest = 1;
                if (e.KeyCode == Keys.Space && magicarrowfire == 0)
                {
                    // The arrow goes in the last step's direction. Before the first move,
                    // playerlastmove is 0, no branch below sets a target, and the target stays
                    // (0,0), a border wall, so nothing launches.
                    magicarrowdir = playerlastmove;

                    if (magicarrowdir == 1)
                    {
                        magicarrowx = playerx + 1;
                        magicarrowy = playery;
                    }
                    if (magicarrowdir == 2)
                    {
                        magicarrowx = playerx;
                        magicarrowy = playery - 1;
                    }
                    if (magicarrowdir == 3)
                    {
                        magicarrowx = playerx - 1;
                        magicarrowy = playery;
                    }
                    if (magicarrowdir == 4)
                    {
                        magicarrowx = playerx;
                        magicarrowy = playery + 1;
                    }

                    // The arrow is launched only onto a blank cell.
                    if (screenarray[magicarrowx, magicarrowy] == " ")
                    {
                        // The sound is gated, but the launch below happens either way.
                        PlayMagicArrowFire();

                        magicarrowfire = 1;
                        // The arrow appears on the cell next to the player; Tick moves it from
                        // there on later ticks.
                        screenarray[magicarrowx, magicarrowy] = "A";
                    }
                }
                else
                {
                    // Shows monstersalive with the timer paused, so the game does not advance
                    // while the box is open.
                    if (e.KeyCode == Keys.I)
                    {
                        myTimer.Stop();
                        MessageBox.Show("MonsteersAlive: " + monstersalive.ToString());
                        myTimer.Start();
                    }

                    // For keys that are not arrows, the position is unchanged. The target is then
                    // the player's own "P" cell, which is not blank, so the revert branch leaves
                    // everything as it was.
                    playerxold = playerx;
                    playeryold = playery;

                    if (e.KeyCode == Keys.Up)
                    {
                        playerlastmove = 2;
                        playerxold = playerx;
                        playeryold = playery;
                        playery = playery - 1;
                        keytest = 1;
                    }
                    if (e.KeyCode == Keys.Down)
                    {
                        playerlastmove = 4;
                        playerxold = playerx;
                        playeryold = playery;
                        playery = playery + 1;
                        keytest = 1;
                    }
                    if (e.KeyCode == Keys.Left)
                    {
                        playerlastmove = 3;
                        playerxold = playerx;
                        playeryold = playery;
                        playerx = playerx - 1;
                        keytest = 1;
                    }
                    if (e.KeyCode == Keys.Right)
                    {
                        playerlastmove = 1;
                        playerxold = playerx;
                        playeryold = playery;
                        playerx = playerx + 1;
                        keytest = 1;
                    }

                    //CHECK FOR MOVEMENT - NOT A WALL OR BOX
                    if (playerx > -1 && playerx < roommaxx && playery > -1 && playery < roommaxy)
                    {
                        // Only a blank cell takes a plain step, blanking the old cell. Chest and
                        // exit cells are handled below, and every other code, such as wall, pool,
                        // arrow or monster, sends the player back.
                        if (screenarray[playerx, playery] == " ")
                        {

                            screenarray[playerxold, playeryold] = " ";
                            screenarray[playerx, playery] = "P";
                        }
                        else if (playerx > -1 && playerx < roommaxx && playery > -1 && playery < roommaxy && screenarray[playerx, playery] == "L")
                        {
                            // One of five pickup sounds, all gated.
                            int playsound2 = rand.Next(5);
                            if (playsound2 == 0)
                            {
                                PlayTreasureChest();
                            }
                            if (playsound2 == 1)
                            {
                                PlayTreasure1();
                            }
                            if (playsound2 == 2)
                            {
                                PlayTreasure2();
                            }
                            if (playsound2 == 3)
                            {
                                PlayTreasure3();
                            }
                            if (playsound2 == 4)
                            {
                                PlayDLTaDa();
                            }


                            // The player moves onto the chest cell, replacing "L" with "P".
                            screenarray[playerxold, playeryold] = " ";
                            screenarray[playerx, playery] = " ";
                            screenarray[playerx, playery] = "P";
                            // Adds 5 to 49 gold.
                            int foundgold = rand.Next(5, 50);
                            playergold = playergold + foundgold;
                            updatetextBox.AppendText("Found " + foundgold.ToString() + " Gold!" + Environment.NewLine);

                            //random loot
                            int droploot = rand.Next(0, 100);
                            // droploot is 0..99, and only 51..99 pass, a 49% chance. The potion
                            // adds 1 to 49 hp, which can take hp above 100.
                            if (droploot > 50)
                            {
                                int dropv = rand.Next(1, 50);
                                playerhp = playerhp + dropv;
                                // Ten names for potionpick's range of 0 to 9; the name is only
                                // shown, since the effect is the same for all.
                                string[] potionnames = { "Elixir of Life", "Mana of Life", "Health Elixir", "Spirit of Elixir", "Health Potion", "Health Scroll", "Vial of Health", "Potion of Spirit", "Elixir of Health", "Scroll of Health" };
                                int potionpick = rand.Next(10);
                                updatetextBox.AppendText("Found " + potionnames[potionpick] + Environment.NewLine + "Plus " + dropv.ToString() + " Health!" + Environment.NewLine);
                            }

                            // Same y*40+x slot Paint used for this chest. Hiding it is enough,
                            // because the cell now holds "P" and Paint will not show the slot
                            // again.
                            int chestslot = playery * roommaxx + playerx;
                            pb[chestslot].Visible = false;

                            updateplayerstats = 1;
                        }
                        else if (screenarray[playerx, playery] == "E")
                        {
                            // One of six gated exit sounds.
                            int playsound3 = rand.Next(6);
                            if (playsound3 == 0)
                            {
                                PlayBetterLuckNextTime();
                            }
                            if (playsound3 == 1)
                            {
                                PlayThatWasAHeroicEffort();
                            }
                            if (playsound3 == 2)
                            {
                                PlayFooledYou();
                            }
                            if (playsound3 == 3)
                            {
                                PlayIveNotSeeSuchBravery();
                            }
                            if (playsound3 == 4)
                            {
                                PlayJustKidding();
                            }
                            if (playsound3 == 5)
                            {
                                PlayDLTaDa();
                            }
                            // The timer stays stopped while the room is saved and swapped, so no
                            // tick sees a half-changed grid or monster list.
                            myTimer.Stop();
                            // Any arrow in flight is dropped; its cell is saved as blank below.
                            magicarrowfire = 0;
                            magicarrowpictureBox.Visible = false;
                            oldcurrentroomx = currentroomx;
                            oldcurrentroomy = currentroomy;

                            //remove player from screen and save "room"
                            string savedroom = "";
                            // Saved row by row with x fastest, each cell followed by a comma, in
                            // the order Clear reads it back. The player and arrow cells are saved
                            // blank so the restored room has no stale player or arrow.
                            for (int yy = 0; yy < roommaxy; yy++)
                            {
                                for (int xx = 0; xx < roommaxx; xx++)
                                {
                                    if (screenarray[xx, yy] == "P" || screenarray[xx, yy] == "A")
                                    {
                                        savedroom = savedroom + " ,";
                                    }
                                    else
                                    {
                                        savedroom = savedroom + screenarray[xx, yy] + ",";
                                    }
                                }
                            }
                            // Stored under the room being left; Clear restores it from here if the
                            // player comes back.
                            roomsarray[oldcurrentroomx, oldcurrentroomy] = savedroom;

                            //find which exit door the player is trying to walk through
                            if (playerx == 0)
                            {
                                // A left exit at (0,12) in room (2,3) leads to room (1,3) with
                                // entry (38,12), beside that room's right exit. A top exit at
                                // (20,0) gives entry (20,23) in the room above. Only exit cells
                                // reach here, so exactly one edge test matches.
                                playerxnewroom = 38;
                                playerynewroom = playery;
                                currentroomx--;
                            }
                            if (playery == 0)
                            {
                                playerxnewroom = playerx;
                                playerynewroom = 23;
                                currentroomy--;
                            }
                            if (playerx == 39)
                            {
                                playerxnewroom = 1;
                                playerynewroom = playery;
                                currentroomx++;
                            }
                            if (playery == 24)
                            {
                                playerxnewroom = playerx;
                                playerynewroom = 1;
                                currentroomy++;
                            }
                            // Clear restores or builds the new room, then the status box shows the
                            // new room coordinates.
                            Clear();
                            UpdateStatus();
                            // Restarts the timer on both paths, including the generate path, where
                            // Clear itself does not restart it.
                            myTimer.Start();

                        }
                        else
                        {
                            // Blocked step: the player returns to the previous cell, and the grid
                            // was never changed.
                            playerx = playerxold;
                            playery = playeryold;
                        }
                    }
                    else
                    {
                        // A target outside the grid is never read; the player stays put.
                        playerx = playerxold;
                        playery = playeryold;
                    }
                }
            }
        }
        #endregion

    }
}
