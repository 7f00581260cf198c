/*
 * Exercises an exam's scoring, completion and marking checks, and the answer sheet of clickable
 * tiles.
 */
using System;
using EvleRia.CramXMLObj;
using Xunit;

public class ExamTests
{
	[Fact]
	public void ScoringFollowsAnswersAndMarks()
	{
		ExamObj exam = new ExamObj();
		exam.InitalExamObj(3);
		// These arrays replace those set by InitalExamObj; a user answer of 0 counts as
		// unanswered, as NoIncompleteQuestions turns true only once slot 2 becomes 1.
		exam.AnswerArray = new int[] { 30, 2, 30 };
		exam.UserAnswerArray = new int[] { 3, 2, 0 };

		// Against key 30 the test expects user answers 3 and 30 to count as right and 4 as wrong.
		Assert.True(exam.IsAnswerRight(0));
		Assert.True(exam.IsAnswerRight(1));
		exam.UserAnswerArray[0] = 30;
		Assert.True(exam.IsAnswerRight(0));
		exam.UserAnswerArray[0] = 4;
		Assert.False(exam.IsAnswerRight(0));
		Assert.False(exam.IsAnswerRight(2));

		Assert.False(exam.IsExamFinished());
		Assert.False(exam.NoIncompleteQuestions());
		Assert.True(exam.NoMarkedQuestions());
		exam.CurrentExamIndex = 2;
		Assert.True(exam.IsExamFinished());
		Assert.True(exam.LastItemIncomplete());
		Assert.True(exam.LastItemMarked());
		exam.Marked[1] = true;
		Assert.False(exam.NoMarkedQuestions());
		Assert.False(exam.LastItemMarked());
		exam.UserAnswerArray[2] = 1;
		Assert.True(exam.NoIncompleteQuestions());
	}

	[Fact]
	public void AnswerSheetHasThirtyClickableTiles()
	{
		ExamObj exam = new ExamObj();
		exam.InitalExamObj(32);
		object clicked = null;
		exam.PopulatePicBox(delegate(object sender, EventArgs e) { clicked = sender; });

		// With 32 questions only indices 0 to 29 get a tile, each tagged with its index; invoking
		// the protected OnClick on tile 7 must reach the handler with that tile as sender.
		Assert.Equal(29, exam.AnswerTable[29].Tag);
		Assert.Null(exam.AnswerTable[30]);
		exam.AnswerTable[7].GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(exam.AnswerTable[7], new object[] { EventArgs.Empty });
		Assert.Same(exam.AnswerTable[7], clicked);
		Assert.False(exam.AnswerTable[0].Bounds.IntersectsWith(exam.AnswerTable[5].Bounds));
		exam.Dispose();
		Assert.True(exam.AnswerTable[29].IsDisposed);
	}
}
