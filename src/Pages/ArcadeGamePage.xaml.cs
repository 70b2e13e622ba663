/*
 * Runs one arcade mine-board game page. The constructor and the Again button start a fresh game at
 * the mode's base size. Next Level carries level, lives, points and bomb counter forward onto a
 * taller board with more mines. Every start reuses one view model, rebinds the page to it, puts
 * the board into gameView and awaits the board's canvas creation. The win and game-over animations
 * run on the main thread and reset their frames to invisible before growing and fading them in.
 */
using System;
using System.Threading.Tasks;

using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;

using Sweeper.Helper;
using Sweeper.ViewModels;

namespace Sweeper.Pages
{
	public partial class ArcadeGamePage : ContentPage
	{
		private GameModus currentModus;
		/// <summary>
		/// One view model lives for the whole page and serves every game started by StartNewGame.
		/// </summary>
		private GameVM viewModel = new GameVM();


		public ArcadeGamePage(GameModus gameModus)
		{
			InitializeComponent();

			currentModus = gameModus;
			StartNewGame(gameModus, true);

			NavigationPage.SetHasNavigationBar(this, false);
		}


		private void AgainButton_Clicked(object sender, EventArgs e)
		{
			StartNewGame(currentModus, true);
		}


		private void NextLevelButton_Clicked(object sender, EventArgs e)
		{
			StartNewGame(currentModus, false);
		}


		private async void BackButtonClicked(object sender, EventArgs e)
		{
			await Navigation.PopAsync();
		}


		private void ToggleBomb_ButtonClicked(object sender, EventArgs e)
		{
			viewModel.ToggleBombButton();
		}


		private void CloseOverlayButton_Clicked(object sender, EventArgs e)
		{
			// Closing the overlay only clears this flag on the current game and starts nothing
			// new.
			viewModel.Game.Again_btn_visibility = false;
		}


		private async void StartNewGame(GameModus modus, bool initGame)
		{
			// This counts every start, including next-level starts, not just fresh games.
			App.Settings.PlayedGames++;

			if (initGame)
			{
				switch (modus)
				{
					case GameModus.Mini:
						Analytics.TrackEvent("New Game (Mini)");
						viewModel.CreateNewGame(5, 5, 3, modus, 1, 3, 0, 1);
						break;
					case GameModus.Middle:
						Analytics.TrackEvent("New Game (Middle)");
						viewModel.CreateNewGame(6, 8, 9, modus, 1, 3, 0, 1);
						break;
					case GameModus.Mega:
						Analytics.TrackEvent("New Game (Mega)");
						viewModel.CreateNewGame(7, 11, 15, modus, 1, 3, 0, 1);
						break;
				}
			}
			else
			{
				// Example: a Mini game with a 5 by 5 board, 3 mines and level 1 leads to a board
				// of width 5, height 10, 8 mines and level 2. Width never changes, and the bomb
				// counter rises by one per level.
				int boardWidth = viewModel.Game.boardWidth;
				int boardHeight = viewModel.Game.boardHeight;
				int numberOfMines = viewModel.Game.numberOfMines;
				int level = viewModel.Game.Level + 1;
				int remainingLifes = viewModel.Game.RemainingLifes;
				int gamePoints = viewModel.Game.GamePoints;
				int bombCounter = viewModel.Game.BombCounter + 1;

				switch (modus)
				{
					case GameModus.Mini:
						viewModel.CreateNewGame(boardWidth, boardHeight + 5, numberOfMines + 5, modus, level, remainingLifes, gamePoints, bombCounter);
						break;
					case GameModus.Middle:
						viewModel.CreateNewGame(boardWidth, boardHeight + 5, numberOfMines + 6, modus, level, remainingLifes, gamePoints, bombCounter);
						break;
					case GameModus.Mega:
						viewModel.CreateNewGame(boardWidth, boardHeight + 5, numberOfMines + 7, modus, level, remainingLifes, gamePoints, bombCounter);
						break;
				}
			}

			// Binding is set only after the game is created, so the page picks up the new game's
			// values.
			BindingContext = viewModel;
			gameView.Content = viewModel.Game.board;
			// The board is placed in the view before its canvas is built.
			await viewModel.Game.board.CreateCanvas();
		}


		public async void HighscoreButtonClicked(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new HighscorePage(currentModus));
		}


		public async Task AnimateWinFrame()
		{
			await Device.InvokeOnMainThreadAsync(async () =>
			{
				WinFrame.Scale = 0;
				WinFrame.Opacity = 0;
				uint duration = 500;

				// WhenAny finishes when either animation ends. Both use the same duration.
				await Task.WhenAny(
					WinFrame.ScaleTo(1, duration, Easing.CubicInOut),
					WinFrame.FadeTo(1, duration, Easing.Linear));
			});
		}


		public void AnimateGameOverFrame()
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				GameOverFrame.Scale = 0;
				GameOverFrame.Opacity = 0;
				uint duration = 500;

				// The game-over frame waits 250 ms first. Callers never wait for this, because
				// BeginInvokeOnMainThread returns at once.
				await Task.Delay(250);
				await Task.WhenAny(
					GameOverFrame.ScaleTo(1, duration, Easing.CubicOut),
					GameOverFrame.FadeTo(1, duration, Easing.Linear));
			});
		}
	}
}
