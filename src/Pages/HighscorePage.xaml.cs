/*
 * Shows high scores per game mode: the constructor binds a new HighscoreVM for the starting mode,
 * and each segment handler stores the picked index on it and then awaits a reload of the list.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Segmented.Event;
using Sweeper.Helper;
using Sweeper.ViewModels;

namespace Sweeper.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HighscorePage : ContentPage
    {
        HighscoreVM viewModel;

        public HighscorePage(GameModus currentModus = GameModus.Mini)
        {
            InitializeComponent();
            viewModel = new HighscoreVM(currentModus);
            BindingContext = viewModel;
            // Hides the navigation bar, so BackButton_Clicked gives the page its own way back.
            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void Handle_OnModusSelected(object sender, SegmentSelectEventArgs e)
        {
            viewModel.ModusIndex = e.NewValue;
            await viewModel.RefreshHighscoreList();
        }

        async void Handle_OnLocationSelected(object sender, SegmentSelectEventArgs e)
        {
            viewModel.LocationIndex = e.NewValue;
            await viewModel.RefreshHighscoreList();
        }

        async void BackButton_Clicked(object sender, EventArgs e)
        {
            // Pops this page off the navigation stack, returning to the page that pushed it.
            await Navigation.PopAsync();
        }
    }
}
