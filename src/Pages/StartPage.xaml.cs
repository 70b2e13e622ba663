/*
 * Builds the start screen: a StartVM becomes the page's binding context, and the handlers push the
 * arcade, imprints, highscore, settings and tutorial pages onto the navigation stack. The arcade
 * entries are told apart by the StyleId of the tapped StackLayout, which ShowArcadeGame maps to a
 * GameModus. The tutorial is a SimpleAppIntro whose last slide offers a share button that calls
 * ShowSharePopup. Tapping or swiping the page drops a flag image from a random horizontal position
 * through AnimateShield.
 */
using System;
using System.Collections.Generic;
using Sweeper.Helper;
using Sweeper.ViewModels;
using Sweeper.Resources;
using Xamarin.Forms;
using Xam.Plugin.SimpleAppIntro;
using Xamarin.Essentials;
using System.Threading.Tasks;
using System.Reflection;

namespace Sweeper.Pages
{
    public partial class StartPage : ContentPage
    {
        StartVM viewModel;
        Zone demoZone;

        /// <summary>
        /// Sets up the view model, then hides the navigation bar for this page only.
        /// </summary>
        public StartPage()
        {
            InitializeComponent();

            viewModel = new StartVM();
            // Assigned after InitializeComponent, so the bindings declared in the layout resolve
            // against this StartVM.
            this.BindingContext = viewModel;

            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// The handler is shared by several StackLayouts, and each one identifies its game mode
        /// through its StyleId string.
        /// </summary>
        private void StartArcadeGameStack_Clicked(object sender, EventArgs e)
        {
            var stackLayout = (StackLayout)sender;
            var gameMode = stackLayout.StyleId;
            ShowArcadeGame(gameMode);
        }

        private async void ShowArcadeGame(string styleId)
        {
            // Only "1" to "4" open a game, as Mini, Middle, Mega and Dev. Any other StyleId,
            // including null, falls through and nothing happens.
            switch (styleId)
            {
                case "1":
                    await Navigation.PushAsync(new ArcadeGamePage(GameModus.Mini));
                    break;
                case "2":
                    await Navigation.PushAsync(new ArcadeGamePage(GameModus.Middle));
                    break;
                case "3":
                    await Navigation.PushAsync(new ArcadeGamePage(GameModus.Mega));
                    break;
                case "4":
                    await Navigation.PushAsync(new ArcadeGamePage(GameModus.Dev));
                    break;
            }
        }

        private async void ImprintsButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ImprintsPage());
        }

        private async void HighscoreButton_Clicked(object sender, EventArgs e)
        {
            // The highscore page always opens on the Mini mode.
            await Navigation.PushAsync(new HighscorePage(GameModus.Mini));
        }

        public async void SettingsButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SettingsPage());
        }

        /// <summary>
        /// Colours are hex strings and sizes are font sizes shared by every slide. The last slide
        /// is a ButtonSlide whose gold button opens the share sheet.
        /// </summary>
        private async void Tutorial_ButtonClicked(object sender, EventArgs e)
        {
            var black = "#000000";
            var white = "#FFFFFF";
            var gold = "#FFD700";
            var headerSize = 30;
            var detailSize = 20;
            SimpleAppIntro tutorialIntro = new SimpleAppIntro(new List<object>
            {
                new Slide(new SlideConfig(AppResources.Header1TutorialText,
                 AppResources.Detail1TutorialText,
                 "appicon.png",
                 black, white, white, FontAttributes.Bold, FontAttributes.None, headerSize, detailSize)),
                new Slide(new SlideConfig(AppResources.Header2TutorialText,
                 AppResources.Detail2TutorialText,
                 "gameimage.jpg",
                 black, white, white, FontAttributes.Bold, FontAttributes.None,headerSize, detailSize)),
                new Slide(new SlideConfig(AppResources.Header5TutorialText,
                 AppResources.Detail5TutorialText,
                 "flag.png",
                 black, white, white, FontAttributes.Bold,  FontAttributes.None,headerSize, detailSize)),
                new Slide(new SlideConfig(AppResources.Header7TutorialText,
                 AppResources.Detail7TutorialText,
                 "bomb_image.PNG",
                 black, white, white, FontAttributes.Bold, FontAttributes.None, headerSize, detailSize)),
                new Slide(new SlideConfig(AppResources.Header3TutorialText,
                 AppResources.Detail3TutorialText,
                 "rightarrowheads.png",
                 black, white, white, FontAttributes.Bold,  FontAttributes.None,headerSize, detailSize)),
                new Slide(new SlideConfig(AppResources.Header6TutorialText,
                 AppResources.Detail6TutorialText,
                 "protip.jpg",
                 black, white, white, FontAttributes.Bold, FontAttributes.None, headerSize, detailSize)),
                new ButtonSlide(
                    new ButtonSlideConfig(AppResources.Header4TutorialText,
                 AppResources.Detail4TutorialText,
                 "geniusman.png",
                 gold,
                 AppResources.ShareText,
                 black,
                 white,
                 new Command(()=> {
                        ShowSharePopup();
                    }), 
                 black, black, FontAttributes.Bold, FontAttributes.None, headerSize, detailSize))
            }
            );
            tutorialIntro.DoneButtonImage = "checked.png";
            tutorialIntro.SkipButtonImage = "fastforwardarrows.png";
            tutorialIntro.NextButtonImage = "rightarrow.png";
            tutorialIntro.DoneButtonBackgroundColor = black;
            tutorialIntro.SkipButtonBackgroundColor = black;
            tutorialIntro.NextButtonBackgroundColor = black;
            // Shown modally, so the intro sits above the navigation stack rather than being pushed
            // onto it.
            await Navigation.PushModalAsync(tutorialIntro);
        }

        /// <summary>
        /// Passes a fixed recommendation text and the title "Monster Sweeper" to the platform share
        /// sheet from Xamarin.Essentials. The returned task is not awaited.
        /// </summary>
        private void ShowSharePopup()
        {
            Share.RequestAsync("Ich muss dir eine Monster-Hammer-App empfehlen!" +
                "\n" +
                "\niPhone:\n"
                + "https://apps.example/ios/monster-sweeper"
                + "\n"
                + "\nAndroid:\n"
                + "https://apps.example/android/monster-sweeper",
                "Monster Sweeper");
        }

        public async void Handle_Tapped(object sender, EventArgs e)
        {
            await AnimateShield();
        }

        public async void Handle_Swiped(object sender, SwipedEventArgs e)
        {
            await AnimateShield();
        }

        /// <summary>
        /// Each call adds its own image, so rapid taps animate several flags at once, and each one
        /// is removed once its own fall ends.
        /// </summary>
        private async Task AnimateShield()
        {
            var random = new Random();
            // Random.Next excludes the upper bound, so the offset is between -250 and 249 from the
            // horizontal centre.
            var translationX = random.Next(-250, 250);
            var shieldImage = new Image
            {
                Source = ImageSource.FromResource("Sweeper.ImagesPCL.flag.png", (Assembly)null),
                WidthRequest = 50,
                TranslationX = translationX,
                TranslationY = -50,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            pageGrid.Children.Add(shieldImage);
            // X stays at the starting offset, so the flag falls straight down from Y = -50 to Y =
            // 1500 over 1500 milliseconds. SinIn makes it start slowly and speed up.
            await shieldImage.TranslateTo(translationX, 1500, 1500, Easing.SinIn);
            // Removing the image after the await keeps pageGrid from collecting finished flags.
            pageGrid.Children.Remove(shieldImage);
        }
    }
}
