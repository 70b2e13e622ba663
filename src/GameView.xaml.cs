/*
 * Builds the board view of the sweeper game by filling a grid with zone views for the first rows,
 * adding one row at a time as the game climbs, and scrolling the board upward. It keeps the
 * visible row count and the last scroll offset between calls, so CreateCanvas must run before
 * ExtendCanvasOneRow.
 */
using System;
using System.Threading.Tasks;

using Sweeper.Pages;

using Xamarin.Forms;

namespace Sweeper {
	public partial class GameView : ContentView {

		int visibleGameHeight;
		SweeperGame viewModel;
		int oldHeight;
		public GameView(SweeperGame parentVM) {
			InitializeComponent();
			viewModel = parentVM;
		}
		public async Task CreateCanvas() {
			// delay weil manchmal ausshclaggebende werte noch 0 sind
			await Task.Delay(300);
			// Visible rows are capped at twice the width, e.g. width 8 and height 30 gives 16
			// rows, while height 10 gives 10.
			visibleGameHeight = viewModel.boardHeight >= viewModel.boardWidth * 2 ? viewModel.boardWidth * 2 : viewModel.boardHeight;
			Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
				for (int x = 0; x < visibleGameHeight; x++) {
					for (int y = 0; y < viewModel.boardWidth; y++) {
						try {
							if (x < viewModel.boardHeight && y < viewModel.boardWidth) {
								gameGrid.Children.Add(new Views.ZoneView(viewModel.zones[x][y]), y, x);
							}
						} catch (Exception) { }
					}
				}
			});
			BindingContext = viewModel;
		}
		public void ExtendCanvasOneRow() {
			// The next row to add, e.g. 16 visible rows and RowClimber 1 gives row 16, the first
			// one not yet added.
			int row = visibleGameHeight + viewModel.RowClimber - 1;
			if (row < viewModel.boardHeight && !viewModel.Again_btn_visibility) // letzte reihe noch nicht aufgedeckt
			{
				Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
					// neue ensteht reihe
					for (int i = 0; i < viewModel.boardWidth; i++) {
						try {
							gameGrid.Children.Add(new Views.ZoneView(viewModel.zones[row][i]), i, row);
						} catch (Exception) { break; };
					}
				});
			}
		}
		public void FadeAnimationChestImage() {

			Task.Run(async () => {
				uint duration = 500;
				// WhenAny lets the shrink start once the 250 ms grow ends, while the fade may
				// still run.
				await Task.WhenAny
				(
					ChestImage.FadeTo(1, duration, Easing.BounceIn),
					ChestImage.ScaleTo(1.2, duration / 2, Easing.SinIn)
				);
				await ChestImage.ScaleTo(1, duration / 2, Easing.SinIn);
			});
		}
		public async void ChestButton_Clicked(object sender, EventArgs e) {
			viewModel.showAllBombs();
			viewModel.NextLevelButtonVisibility = true;
			await ((ArcadeGamePage)(this.Parent.Parent.Parent)).AnimateWinFrame();
		}
		public async Task MoveBoardVertical() {
			// der oldheight assistent hilft mir einfacher zu merken wo es hinscrollen muss um zu verhindern dass die checkliste in der mitte stehenbleibt
			int height = (int)App.viewZoneHeight;
			int idx = (viewModel.RowClimber - 2);

			// Scrolls only forward, e.g. zone height 40 and RowClimber 5 give offset 120, which is
			// skipped if oldHeight is 160.
			if (height * idx >= oldHeight) {
				oldHeight = height * idx;
				await customScrollView.ScrollToAsync(0, (height) * idx, true);
			}
		}
		void ShowHeightIndicator(int heightIdx) {

		}
	}
}
