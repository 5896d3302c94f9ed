/*
 * Checks that GlobalVariables converts a stored value when it is read as another type: a second
 * Set replaces "42" with "43", the float 2.5 reads back as "2.5" and as the int 2, and a missing
 * key returns the default that is passed in.
 */
using Cyvatix.Settings;
using Xunit;

namespace Cyvatix.Settings.Tests
{
	public class GlobalVariablesTests
	{
		[Fact]
		public void ValuesConvertOnReadAndKeysCanBeDeleted()
		{
			GlobalVariables.Set("score", "42");
			GlobalVariables.Set("ratio", 2.5f);
			GlobalVariables.Set("score", "43");

			Assert.Equal(43, GlobalVariables.GetInt("score"));
			Assert.Equal(43f, GlobalVariables.GetFloat("score"));
			Assert.Equal("2.5", GlobalVariables.GetString("ratio"));
			Assert.Equal(2, GlobalVariables.GetInt("ratio"));
			Assert.Equal(7, GlobalVariables.GetInt("missing", 7));
			Assert.True(GlobalVariables.GetBool("score", true));

			Assert.True(GlobalVariables.HasKey("score"));
			GlobalVariables.DeleteKey("score");
			Assert.False(GlobalVariables.HasKey("score"));
			// DeleteAll clears the keys still stored, so later tests start with no global
			// variables.
			GlobalVariables.DeleteAll();
			Assert.False(GlobalVariables.HasKey("ratio"));
		}
	}
}
