using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Sweeper.Pages;
using Sweeper.Phone;
using Sweeper.ViewModels;
using Sweeper.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sweeper.Tests
{
    /// <summary>
    /// Starts the app on the phone stand-in with fresh app data and drives it as a player does.
    /// </summary>
    public class Player
    {
        static readonly StringWriter output = new StringWriter();
        readonly int outputStart;

        static Player()
        {
            Console.SetOut(TextWriter.Synchronized(output));
        }

        public Player()
        {
            PhonePlatform.Start();
            Preferences.Clear();
            App = PhonePlatform.Launch(() => new App());
            outputStart = output.ToString().Length;
        }

        public App App { get; }

        public Page Page => PhonePlatform.ShownPage(App);

        /// <summary>
        /// What the stand-ins wrote since the app started.
        /// </summary>
        public string Output => output.ToString().Substring(outputStart);

        public List<T> All<T>(Element root = null) where T : Element
        {
            return PhonePlatform.Invoke(() => PhonePlatform.Descendants(root ?? Page).OfType<T>().ToList());
        }

        public Label Label(string text) => All<Label>().First(l => l.Text == text);

        public void Tap(View view) => PhonePlatform.Invoke(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view));

        /// <summary>
        /// Taps the text where the player sees it: the nearest view around it, or beside it, that
        /// takes taps, such as the icon above a caption.
        /// </summary>
        public void Tap(string text)
        {
            bool TakesTaps(Element e) => e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            Element view = Label(text);
            while (!TakesTaps(view))
                view = ((IElementController)view.Parent).LogicalChildren.FirstOrDefault(TakesTaps) ?? view.Parent;
            Tap((View)view);
        }

        public void Swipe(View view, SwipeDirection direction)
        {
            PhonePlatform.Invoke(() => view.GestureRecognizers.OfType<SwipeGestureRecognizer>().First(s => s.Direction == direction).SendSwiped(view, direction));
        }

        public void Click(string text) => PhonePlatform.Invoke(() => All<Button>().First(b => b.Text == text).SendClicked());

        public List<Cell> Cells => PhonePlatform.Invoke(() => All<TableView>().Single().Root.SelectMany(section => section).ToList());

        public T Cell<T>(string text) where T : Cell => Cells.OfType<T>().First(c => (c as TextCell)?.Text == text || (c as SwitchCell)?.Text == text || (c as EntryCell)?.Label == text);

        /// <summary>
        /// Taps a cell of the page's table, as the phone's table does.
        /// </summary>
        public void TapCell(string text)
        {
            var cell = Cell<TextCell>(text);
            PhonePlatform.Invoke(() => ((ITableViewController)All<TableView>().Single()).Model.RowSelected(cell));
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!PhonePlatform.Invoke(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        // ---------- the game

        public ArcadeGamePage StartGame(string row)
        {
            Tap(row);
            WaitUntil(() => Page is ArcadeGamePage && ZoneViews.Count > 0);
            return (ArcadeGamePage)Page;
        }

        public SweeperGame Game => PhonePlatform.Invoke(() => ((GameVM)Page.BindingContext).Game);

        public List<ZoneView> ZoneViews => All<ZoneView>(Game.board);

        public IEnumerable<Zone> Zones => Game.zones.SelectMany(row => row);

        /// <summary>
        /// The view of the zone, once the board shows it.
        /// </summary>
        public ZoneView ViewOf(Zone zone)
        {
            ZoneView view = null;
            WaitUntil(() => (view = ZoneViews.FirstOrDefault(v => v.BindingContext == zone)) != null);
            return view;
        }

        public void TapZone(Zone zone) => Tap(ViewOf(zone).FindByName<Frame>("BlockMcFrame"));

        public void SwipeZone(Zone zone, SwipeDirection direction) => Swipe(ViewOf(zone).FindByName<Frame>("BlockMcFrame"), direction);

        /// <summary>
        /// Taps covered zones without a monster, from the bottom up, until all are uncovered.
        /// </summary>
        public void ClearLevel()
        {
            Zone next;
            while ((next = Zones.FirstOrDefault(z => !z.state && z.block_mc_visible)) != null)
                TapZone(next);
        }

        /// <summary>
        /// Taps monsters until the game is over.
        /// </summary>
        public void LoseGame()
        {
            while (Game.RemainingLifes > 0)
                TapZone(Zones.First(z => z.state && z.block_mc_visible));
        }
    }
}
