/*
 * Every test shares one BootScene fixture, which xUnit builds once before the first test of the
 * class. The assertions therefore read the static state of Edition and GlobalConstants that the
 * played scene left behind, and the liveness of its objects. BootScene turns off test
 * parallelization for the whole assembly so that no other test changes that static state while
 * these tests run.
 */
using System;
using System.IO;
using Cyvatix.Settings;
using Cyvatix.Settings.Example;
using UnityEngine;
using Xunit;

namespace Cyvatix.Settings.Tests
{
	public class SceneTests : IClassFixture<BootScene>
	{
		private readonly BootScene scene;

		public SceneTests(BootScene scene)
		{
			this.scene = scene;
		}

		[Fact]
		public void EditionInitialiserChoosesTheDefaultEditionAndIsGone()
		{
			Assert.True(Edition.IsInitialized);
			// The fixture passes default index 1, which picks "Pro" from the two editions.
			Assert.Equal("Pro", Edition.Name);
			// The implicit bool conversion gives false once an object has been destroyed.
			Assert.False(scene.EditionObject);
		}

		[Fact]
		public void EditionGettersReadEveryTypeAndGiveDefaultsWithAnError()
		{
			Assert.Equal(2.5f, Edition.GetFloat("speed"));
			Assert.Equal(5, Edition.GetInt("lives"));
			Assert.Equal("Pro", Edition.GetString("title"));
			// The empty middle entry stays in the list.
			Assert.Equal(new[] { "a", "", "c" }, Edition.GetStringList("levels"));
			Assert.True(Edition.GetBool("noAds"));
			Assert.Equal(new Vector2(1.5f, -2f), Edition.GetVector2("start"));
			Assert.Equal(new Vector3(1f, 2f, 3f), Edition.GetVector3("spawn"));
			Assert.Equal(new Rect(1f, 2f, 3f, 4f), Edition.GetRect("area"));
			Assert.Equal(new Color(1f, 0.5f, 0f, 1f), Edition.GetColor("tint"));
			Assert.Equal(new Color32(255, 128, 0, 255), Edition.GetColor32("tint32"));

			// The stub's Debug.LogError writes to Console.Error, so redirecting that stream
			// captures the messages. The finally block restores the stream even if an assertion
			// throws.
			StringWriter errors = new StringWriter();
			TextWriter standardError = Console.Error;
			Console.SetError(errors);
			try
			{
				Assert.Equal(0f, Edition.GetFloat("missing"));
				// "title" holds a string, so reading it as Color32 is a type mismatch and returns
				// opaque black.
				Assert.Equal(new Color32(0, 0, 0, 255), Edition.GetColor32("title"));
			}
			finally
			{
				Console.SetError(standardError);
			}

			// Each of the two failed reads must log its own message.
			Assert.Contains("Константа не существует.", errors.ToString());
			Assert.Contains("Константа не соответствует требуемому типу.", errors.ToString());
		}

		[Fact]
		public void GlobalConstantsInitialiserInitialisesGlobalConstants()
		{
			Assert.True(GlobalConstants.IsInit());
			Assert.Equal(9.8f, GlobalConstants.GetFloat("gravity"));
			Assert.Equal("Pro", GlobalConstants.GetString("edition"));
			int seed = GlobalConstants.GetInt("seed");
			// 16777217 is 2^24 + 1, which no float can hold exactly, so a read that went through
			// float would give 16777216.
			Assert.Equal(16777217, seed);
		}

		[Fact]
		public void SpecificInitializerWakesTheCurrentEditionsInitialiserAndLeavesWithNoChildren()
		{
			Assert.Equal("Pro", GlobalConstants.GetString("edition"));
			Assert.False(scene.FreeObject);
			Assert.False(scene.ProObject);
			// The SpecificInitializer survives the first frame with no children left. It is gone
			// after the second frame, so the loop in BootScene ran once.
			Assert.True(scene.SpecificAliveAfterFirstFrame);
			Assert.Equal(0, scene.ChildrenAfterFirstFrame);
			Assert.Equal(2, scene.Frames);
			Assert.False(scene.SpecificObject);
		}

		[Fact]
		public void ASecondInitialiserLeavesTheFirstChoice()
		{
			GameObject edition = SceneObjects.EditionInitialiser(0);
			// A null parent makes this a root object.
			GameObject global = SceneObjects.GlobalConstantsInitialiser("Free", null).gameObject;
			edition.SetActive(true);
			global.SetActive(true);
			PlayerLoop.PlayFrame(1f);

			// A later EditionInitialiser set to "Free" and a "Free" GlobalConstantsInitialiser
			// leave the first choice unchanged, yet both objects are still destroyed after one
			// frame.
			Assert.Equal("Pro", Edition.Name);
			Assert.Equal("Pro", Edition.GetString("title"));
			Assert.Equal("Pro", GlobalConstants.GetString("edition"));
			Assert.False(edition);
			Assert.False(global);
		}
	}
}
