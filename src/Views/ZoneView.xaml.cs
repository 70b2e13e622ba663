/*
 * Displays one board zone bound to a Zone view model and keeps its grid square. A tap passes to
 * the model, and if the model's state is then true, the monster image spins. When the model raises
 * a change for block_mc_visible, the grid flips on the main thread. An up or down swipe locks the
 * zone.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sweeper.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoneView : ContentView
    {
        Zone viewModel;

        public ZoneView(Zone zone)
        {
            InitializeComponent();
            viewModel = zone;
            BindingContext = viewModel;
            // One subscription per view; the handler ignores every property except
            // block_mc_visible.
            viewModel.PropertyChanged += OnViewModelPropertyChanged;

            zoneGrid.SizeChanged += (s, e) =>
            {
                // The requested height follows the laid-out width, so a width of 80 requests a
                // height of 80 and the grid stays square.
                zoneGrid.HeightRequest = this.zoneGrid.Width;
            };
            // Opacity 0 hides the overlay but leaves it in the layout.
            DevBombVisualizer.Opacity = 0;
        }
        async void ZoneTapped(object sender, EventArgs e)
        {
            // Stores this view's height in a static App field before the model handles the tap.
            App.viewZoneHeight = Height;
            await viewModel.ZoneTapped();
            if(viewModel.state)
            {
                  await AnimateMonster();
            }
          
            
        }
           
        void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "block_mc_visible")
            {
                return;
            }

            // The change may be raised off the UI thread, so the animation is marshalled to the
            // main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                 await AnimateZone(); 
            });
        }

        public async Task AnimateMonster()
        {
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                    monsterImage.Rotation = 0;
                    uint duration = 1000;
                    // WhenAny resumes at the 500 ms scale-up, so the shrink-back runs during the
                    // second half of the 1000 ms rotation.
                    await Task.WhenAny<bool>(
                      monsterImage.RotateTo(360, duration, Easing.BounceIn),
                monsterImage.ScaleTo(1.7, duration / 2, Easing.SinIn)
                      );
                    await monsterImage.ScaleTo(1, duration / 2, Easing.SinIn);
            });
        }

        public async Task AnimateZone()
        {
            await Device.InvokeOnMainThreadAsync(async() =>
            {
                        zoneGrid.RotationX = 0;
                        // The label and monster start at 180 so the grid's 180 flip shows them
                        // upright.
                        numLabel.RotationX = 180;
                        numLabel.Opacity = 0;
                        monsterImage.RotationX = 180;
                        uint duration = 250;
                         await Task.WhenAny<bool>(
                              zoneGrid.RotateXTo(180, duration, Easing.CubicInOut),
                              numLabel.FadeTo(1, duration, Easing.Linear),
                              BlockMcFrame.FadeTo(0, duration, Easing.Linear)
                    );
            });
        }
        
        void  OnSwiped(object sender, SwipedEventArgs e)
        {
            // Other swipe directions do nothing.
            switch (e.Direction)
            {
                case SwipeDirection.Up:
                    viewModel.LockZone();
                    break;
                case SwipeDirection.Down:
                    viewModel.LockZone();
                    break;
            }
        }
    }

}
