/*
 * xUnit tests drive Program.Frame with short frame scripts and check for substrings of the last
 * printed state. Each test gets a new instance, and its constructor rebuilds the scene, so the
 * objects start fresh.
 */
using UnityEngine;
using Xunit;
public class JobTests {
	public JobTests() => Program.Load();
	static string Play(string frames) {
		var shown = "";
		foreach (var frame in frames.Split('|')) {
			var line = frame.Split('*');
			for (int i = 0; i < (line.Length > 1 ? int.Parse(line[1]) : 1); i++) shown = Program.Frame(line[0]);
		}
		return shown;
	}
	[Theory]
	[InlineData("Vertical=1*21", "wheel (96.00, 0.00, 0.00)")]
	[InlineData("hit 2*31", "buffer 0.158")]
	[InlineData("hit 2*31|*200", "buffer -0.142")]
	[InlineData("tilt 45", "joints  |")]
	[InlineData("tilt 20|tilt 120", "joints HingeJoint SpringJoint |")]
	[InlineData("Horizontal2=90", "camera (-10.00, 1.00, 0.00)")]
	[InlineData("Vertical2=-30", "camera (0.00, 6.00, -8.66)")]
	[InlineData("key e*30", "camera (0.00, 1.00, -1.00)")]
	[InlineData("key r*45", "camera (0.00, 1.00, -30.00)")]
	[InlineData("Mouse ScrollWheel=1*2", "orbit (0.00, 2.00, -1.73)")]
	[InlineData("Mouse ScrollWheel=-10", "orbit (0.00, 41.00, -69.28)")]
	[InlineData("mouse 1; Mouse X=2; Mouse Y=-1*2", "orbit (-2.64, 10.64, -14.97)")]
	[InlineData("mouse 1; Mouse Y=-100*2", "orbit (0.00, 18.73, -3.13)")]
	[InlineData("mouse 1; Mouse Y=100*2", "orbit (0.00, 2.57, -17.93)")]
	[InlineData("", "sun True | gui RealZD Simulator, [Новая игры], [ВКЛ/ВЫКЛ Солнце], [Настройки], [Выход]")]
	[InlineData("click 30 90", "sun False")]
	[InlineData("Vertical=1|click 30 50|", "wheel (0.00, 0.00, 0.00)")]
	[InlineData("click 30 130|click 300 105|click 50 155", "gui Options, Bullet Impulse, 355, Shoot Delay, 0.1,")]
	[InlineData("click 30 130|click 700 500", "Impulse, 300, Shoot Delay, 1,")]
	[InlineData("click 30 130|click 30 200|", "[Выход]")]
	public void FramesShow(string frames, string shown) => Assert.Contains(shown, Play(frames));
	[Fact]
	public void TrainStartSetsItsLayers() => Assert.Equal(new[] { (0, 8) }, Physics.ignoredLayers);
	[Fact]
	public void BufferOfACarTurned180MovesTheOtherWay() {
		Play("hit 2*5");
		var car = GameObject.Find("FlatCar").transform;
		// Turns the car around and then calls Start again, so whatever the buffer script reads
		// from the car's pose in Start is read after the turn.
		car.localRotation = Quaternion.Euler(0, 180, 0);
		car.GetComponent<FlatCar_Buffer_Move_Script>().Start();
		Assert.Contains("buffer -0.140", Play("hit 2*9"));
	}
	[Fact]
	public void QuitEnds() {
		// The point (30, 170) lies inside quitRect, which spans x 20 to 220 and y 160 to 190.
		Play("click 30 170");
		Assert.True(Application.quitting);
	}
}
