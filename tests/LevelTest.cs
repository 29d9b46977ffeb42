/*
 * Starts the built program with dotnet once per case, passing scene and plane arguments and
 * feeding the events as input, then checks that each expected piece turns up in its output in
 * order.
 */
using System.Diagnostics;
using Xunit;

public class LevelTest {
	[Theory]
	[InlineData("Level1 1", "", "plane 1 flies | camera follows True")]
	[InlineData("", "frame 0 10 5 0;frame 30 10 5 0", "plane 0 flies;02:00 | 100.00 m | needle -20;01:30")]
	[InlineData("", "frame 4 401 0 0;frame 5 99 0 0.2;frame 6 99 0 0", "Warning: Too High!;Impact Warning!;throttle 0 |  |")]
	[InlineData("", "frame 1 10 0 0;gear on;frame 2 50 0 0", "Lower the landing gear;Raise the landing gear")]
	[InlineData("", "touch;frame 1 0 0 0;throttle 0.8;brake on;frame 2 0 0 0;lift;frame 3 0 0 0", "brakes True;throttle 0.8;throttle 0 |;brakes False")]
	[InlineData("", "frame 119 10 0 0;frame 120 10 0 0", "00:01;fail -;00:00;fail 0")]
	[InlineData("Endless", "frame 200 10 0 0", "00:00;fail -")]
	[InlineData("", "complete 100 50;fail 30", "complete 150 | fail - | coins 150;fail 30 | coins 180")]
	[InlineData("", "frame 1 10 0 0;click pause;frame 2 50 0 0;click presume;click pretry;click home;click next",
		"pause True;100.00 m;pause False;scene Loading then Level1;then Menu;then Upgrade")]
	public void PlaysLevel (string arguments, string events, string expected) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "AeroplaneGTA.dll " + arguments) {
			RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = System.AppContext.BaseDirectory
		};
		using Process level = Process.Start(start);
		// Each event becomes one input line.
		level.StandardInput.Write(events.Replace(';', '\n'));
		// Closing input lets the program's ReadLine return null, ending it so that ReadToEnd can
		// finish.
		level.StandardInput.Close();
		string hud = level.StandardOutput.ReadToEnd();
		int at = 0;
		foreach (string piece in expected.Split(';')) {
			// Searching from the previous match's start keeps the pieces in order but lets two of
			// them match at one place; the assertion message shows the whole output.
			at = hud.IndexOf(piece, at);
			Assert.True(at >= 0, hud);
		}
	}
}
