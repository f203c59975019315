using System;
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardStateSave;
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using Microsoft.Win32;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class StateSaveTests
	{
		private class Scoreboard
		{
			public ScoreboardItemContainer Items = new ScoreboardItemContainer();
			public Clock ShotClock;
			public StringValue CreatedBy;
			public ScoreboardStateSaver Saver;

			public Scoreboard()
			{
				ShotClock = new Clock(TimeSpan.Zero, TimeSpan.FromSeconds(24), true, Items, "ShotClockTime");
				CreatedBy = new StringValue("", Items, "CreatedBy");
				Saver = new ScoreboardStateSaver(Items);
			}
		}

		private static Scoreboard SaveAndRestore(Scoreboard TheSaved)
		{
			string sKeyPath = @"Software\ShotClockStandardTests-State-" + Guid.NewGuid().ToString("N");
			var oStorage = new OptionStorageRegistry.ParentKeyKeyPath(Registry.CurrentUser, sKeyPath);
			try
			{
				Assert.True(oStorage.SaveOptions(TheSaved.Saver.SaveScoreboardState()));

				var oRestored = new Scoreboard();
				var oState = new ScoreboardStateMain(oRestored.Saver);
				Assert.True(oStorage.LoadOptions(oState));
				oRestored.Saver.LoadScoreboardState(oState);
				return oRestored;
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(sKeyPath, false);
			}
		}

		[Fact]
		public void SavedItemsComeBackFromTheRegistry()
		{
			var oSaved = new Scoreboard();
			oSaved.ShotClock.CurrentTime = TimeSpan.FromSeconds(14.5);
			oSaved.CreatedBy.Value = "Gym 2";

			Scoreboard oRestored = SaveAndRestore(oSaved);

			Assert.Equal(TimeSpan.FromSeconds(14.5), oRestored.ShotClock.CurrentTime);
			Assert.False(oRestored.ShotClock.IsEmpty);
			Assert.Equal("Gym 2", oRestored.CreatedBy.Value);
		}

		[Fact]
		public void AnEmptyClockComesBackEmpty()
		{
			var oSaved = new Scoreboard();
			oSaved.ShotClock.CurrentTime = TimeSpan.FromSeconds(9);
			oSaved.ShotClock.IsEmpty = true;

			Scoreboard oRestored = SaveAndRestore(oSaved);

			Assert.True(oRestored.ShotClock.IsEmpty);
			Assert.Equal(TimeSpan.Zero, oRestored.ShotClock.CurrentTime);
			Assert.False(oRestored.ShotClock.CanChangeRunning);
		}
	}
}
