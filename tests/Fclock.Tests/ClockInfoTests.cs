/*
 * Checks that ClockInfo's settings file round-trips, and how ReadConfigFile treats a missing file,
 * values that do not parse, and XML that is not well formed. Each test puts its XML under a random
 * name in Clock.Folder, so no two tests share a file.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace Ralvanex.Product.Fclock.Tests
{
	/// <summary>
	/// The settings file: ClockInfo's write and read, and the rules its reading rests on.
	/// </summary>
	public class ClockInfoTests
	{
		public ClockInfoTests()
		{
			// Sets LocalApplicationData before the first ClockInfo is made.
			Assert.True(Directory.Exists(Clock.Folder));
		}

		static string TempFile(string xml)
		{
			string path = Path.Combine(Clock.Folder, Path.GetRandomFileName());
			File.WriteAllText(path, xml);
			return path;
		}

		[Fact]
		public void WrittenSettingsReadBackTheSame()
		{
			ClockInfo written = new ClockInfo();
			written.Position = new Point(12, -34);
			written.PositionLocked = true;
			written.UseOpacity = true;
			written.Opacity = 200;
			written.EventTransparent = true;
			written.TopMost = false;
			written.ForceTopMost = false;
			written.ShowLogo = false;
			written.ShowDate = true;
			written.LaunchAppPath = "/usr/bin/true";
			// The empty content is overwritten by WriteToConfigFile; TempFile only supplies a
			// unique path.
			string path = TempFile("");
			Assert.True(written.WriteToConfigFile(path));

			ClockInfo read = new ClockInfo();
			Assert.True(read.ReadConfigFile(path));
			Assert.True(read.CompareTo(written));
			// The root element name is pinned as well; the hand-written XML in the later tests
			// uses it.
			Assert.Equal("Fclock", new System.Xml.XmlDocument() { InnerXml = File.ReadAllText(path) }.DocumentElement.Name);
		}

		[Fact]
		public void MissingFileReturnsFalseAndKeepsTheDefaults()
		{
			ClockInfo info = new ClockInfo();
			Assert.False(info.ReadConfigFile(Path.Combine(Clock.Folder, "missing.config")));
			// A failed read leaves every field as a fresh ClockInfo has it.
			Assert.True(info.CompareTo(new ClockInfo()));
			Assert.Equal(127, info.Opacity);
			Assert.True(info.TopMost);
			Assert.Equal(ClockInfo.DefaultLaunchAppPath, info.LaunchAppPath);
		}

		[Fact]
		public void ValuesThatDoNotParseKeepTheirDefaultsOrReadAsFalse()
		{
			ClockInfo info = new ClockInfo();
			Assert.True(info.ReadConfigFile(TempFile(
				"<Fclock><Position X=\"abc\" Y=\"20\" /><Opacity>300</Opacity><TopMost>yes</TopMost>" +
				"<ShowDate>TRUE</ShowDate><LaunchAppPath></LaunchAppPath></Fclock>")));
			// X fails to parse and stays 0 while Y still reads 20, so the attributes are parsed
			// one by one. 300 does not fit the byte, so 127 stays. "yes" reads as false, but
			// "TRUE" reads as true.
			Assert.Equal(new Point(0, 20), info.Position);
			Assert.Equal(127, info.Opacity);
			Assert.False(info.TopMost);
			Assert.True(info.ShowDate);
			Assert.Equal(ClockInfo.DefaultLaunchAppPath, info.LaunchAppPath);
		}

		[Fact]
		public void BrokenXmlReturnsFalse()
		{
			Assert.False(new ClockInfo().ReadConfigFile(TempFile("<Fclock><Opacity>12</Opacity>")));
		}
	}
}
