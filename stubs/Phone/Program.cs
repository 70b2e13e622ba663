// The start program of the phone stand-in: it starts the real App on the stand-in and prints the
// texts of the page it shows.
using System;
using Sweeper;
using Sweeper.Phone;

PhonePlatform.Start();
var app = PhonePlatform.Launch(() => new App());
foreach (var text in PhonePlatform.Texts(PhonePlatform.ShownPage(app)))
    Console.WriteLine(text);
