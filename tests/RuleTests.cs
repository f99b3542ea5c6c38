/*
 * Checks two rules directly: how Message breaks text into pages, and how a clear raises ClearPt or
 * ClearPt2 by stage number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The rules the jobs rest on, where a job's test does not already take their path.
public class RuleTests : Play
{
	[Fact]
	public void Message_pages_end_at_38_characters_or_3_lines_and_a_tap_fills_the_page()
	{
		Start();
		Transform canvas = GameObject.Find("Canvas").transform;
		Message.Add(0f, -3.5f, 0f, new string('あ', 40), canvas, 2);
		Run("wait 1", "tap MessageUIB(Clone)");
		Assert.Equal(new string('あ', 38), Text("MessageText"));
		Run("tap MessageUIB(Clone)");
		Assert.Equal("ああ", Text("MessageText"));
		Run("tap MessageUIB(Clone)");
		Assert.Null(Find("MessageUIB(Clone)"));

		Message.Add(0f, -3.5f, 0f, "一\n二\n三\n四", canvas, 2);
		Run("wait 1", "tap MessageUIB(Clone)");
		Assert.Equal("一\n二\n三\n", Text("MessageText"));
		Run("tap MessageUIB(Clone)");
		Assert.Equal("四", Text("MessageText"));
	}

	[Fact]
	public void Clear_progress_only_rises_and_back_stages_count_on_their_own()
	{
		Start("ClearPt", 5, "ClearPt2", 3);
		// Each row holds a stage, the expected ClearPt and the expected ClearPt2. Starting from 5
		// and 3: stage 3 changes nothing, 25 raises ClearPt2 to 5, 21 keeps it at 5, and 6 raises
		// ClearPt to 6.
		foreach (int[] row in new[] { new[] { 3, 5, 3 }, new[] { 25, 5, 5 }, new[] { 21, 5, 5 }, new[] { 6, 6, 5 } })
		{
			ClearMgr.Stage = row[0];
			SceneManager.LoadScene("CLEAR");
			Run("wait 2");
			Assert.Equal(row[1], PlayerPrefs.GetInt("ClearPt", 0));
			Assert.Equal(row[2], PlayerPrefs.GetInt("ClearPt2", 0));
		}
	}
}
