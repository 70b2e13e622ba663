/*
 * Returns one of eleven easing curves, chosen at random, for use in animations.
 */
using System;
using Xamarin.Forms;

namespace Sweeper.Helper
{
    public class AnimationHelper
    {
        public static Easing GetRandomEasing()
        {
            // The upper bound of Next is exclusive, so the number is 0 to 10 inclusive and every
            // case from 0 through 10 can be picked. Each case has roughly the same chance.
            int number = new Random().Next(0, 11);

            switch (number)
            {
                case 0:
                    return Easing.BounceIn;
                case 1:
                    return Easing.BounceOut;
                case 2:
                    return Easing.CubicIn;
                case 3:
                    return Easing.CubicOut;
                case 4:
                    return Easing.CubicInOut;
                case 5:
                    return Easing.Linear;
                case 6:
                    return Easing.SinIn;
                case 7:
                    return Easing.SinOut;
                case 8:
                    return Easing.SinInOut;
                case 9:
                    return Easing.SpringIn;
                case 10:
                    return Easing.SpringOut;
                // Never reached, because Next(0, 11) yields only values that a case above already
                // handles.
                default:
                    return null; // = Linear
            }
        }
    }
}
