using System;
using System.Data; //DataSet
using System.Windows.Forms; //PictureBox
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EvleRia.CramXMLObj
{
	[GuidAttribute("FA917D2E-6FF3-4cfa-B197-907BECA2AFBB")]
	public class ExamObj
	{
		[XmlIgnore]
		public string[,] colorarray; //ansbank use this variable
		[XmlIgnore]
		public int[,] answerColorTable; //ansbank use this variable
		[XmlIgnore]
		public PictureBox[] AnswerTable;

		public string CurrentSubject;
		public string CurrentExamCode;
		public int CurrentExamIndex; 
		public int NumOfQuestion; 

		public int BeginIndex; 
		public int EndIndex;
		public int CurrentExamSet;
		public int[] delimitor;
		
		public int CurrentExamType;
		[XmlIgnore] 
		public DataSet CurrentExamDS;
		public string Title;
		public bool finished = false;

		public bool Modified = false; // indicate savemode
		public int[] AnswerArray;
		public int[] UserAnswerArray;
		[XmlIgnore] 
		public string[] QuestionArray; //ansbank use this variable
		public string[] UserNotes;
		public bool[] CheckBox;
		public bool[] Marked; //marked array is used to store question in in-complete status.

		public int NumOfChoice;

		public bool InReviewPage;		
		public int UserScore;
		public int colorindex;
		public bool StartExam = false;
		public int TimeLeft = 0;
		public string SavedFileName = string.Empty;

		public bool IsExamFinished()
		{
			// True only on the last question; with zero questions this compares against -1.
			return (CurrentExamIndex == (NumOfQuestion-1));
        }
		public bool IsAnswerRight(int examindex)
		{
			int curanswer = AnswerArray[examindex];
			int curuseranswer = UserAnswerArray[examindex];
                       
			// An answer above 9 also accepts a user answer equal to a tenth of it, e.g. stored 30
			// matches user answer 3.
			return (curuseranswer == curanswer || (curanswer > 9 && curuseranswer*10 == curanswer) );        
		}
		/// <summary>
		/// Relies on NumOfQuestion already being set; AnswerArray, UserAnswerArray, Marked and
		/// UserNotes are not allocated here.
		/// </summary>
		public void InitalExamObj()//for ansbank type use
		{
			AnswerTable = new PictureBox[NumOfQuestion];
			answerColorTable = new int[NumOfQuestion, 9];
			QuestionArray = new string[NumOfQuestion];

			InternalConstruct();
		}
		/// <summary>
		/// Sizes every per-question array to TotalQuestion, so callers must call this before
		/// indexing any of them.
		/// </summary>
		public void InitalExamObj(int TotalQuestion)
		{	
			NumOfQuestion = TotalQuestion;
			AnswerArray = new int[TotalQuestion];
			QuestionArray = new string[TotalQuestion];			
			UserAnswerArray = new int[TotalQuestion];
			UserNotes = new string[TotalQuestion];
			CheckBox = new bool[9];	//9 if select questions
			
			AnswerTable = new PictureBox[TotalQuestion];
			Marked = new bool[TotalQuestion]; //init value is false
			// Nine columns per question; column 0 is not used.
			answerColorTable = new int[TotalQuestion, 9];	//item 0 not use.
			
			InternalConstruct();
		}
		private void InternalConstruct()
		{
			colorarray = new string[2, 3] ;

			colorarray[0,0] = "<br><font class=\"tahoma10\">";
			colorarray[1,0] = "<br><font class=\"tahoma10\">";
			colorarray[1,1] = "<br><font class=\"tahoma10_boldred\">";
			colorarray[1,2] = "<br><font class=\"tahoma10_boldgreen\">";
		}
		/// <summary>
		/// Builds up to 30 tiles, five per column pass across six passes; questions past 30 get no
		/// tile. Each tile's Tag holds its question index for the click handler.
		/// </summary>
		public void PopulatePicBox(EventHandler e) //for build picbox
		{
			int i = 0, row = 0,col = 0;

			for(col=0; col!=6; col++)
			{
				for(row=0; row != 5 ; row++)
					if(NumOfQuestion > i)
					{
						AnswerTable[i] = new PictureBox() ; 
						AnswerTable[i].Size = new System.Drawing.Size(50, 30);
						AnswerTable[i].Cursor = System.Windows.Forms.Cursors.Hand;
						// Each pass is a line of five tiles, e.g. row 2 of pass 1 gives Left 160, Top 40.
						AnswerTable[i].Left = 40 + row*60;
						AnswerTable[i].Top = col*40;
						AnswerTable[i].Tag = i;					
						AnswerTable[i].Click += e;
						AnswerTable[i++].Show();
					}
			}
		}
		/// <summary>
		/// Frees the tiles that PopulatePicBox built; questions past 30 have none.
		/// </summary>
		public void Dispose()
		{
			for (int i = 0; i<NumOfQuestion ;i++)
			{
				if (AnswerTable[i] != null)
					AnswerTable[i].Dispose();
				// This is GC'ing memory for questions we are going to 
				// populate the next time the user takes an exam
				QuestionArray[i] = null;
			}
		}
		/// <summary>
		/// Finds the first unanswered question (answer 0); true when none comes before the current
		/// index.
		/// </summary>
		public bool LastItemIncomplete()
		{
			int i = 0;
			for(; i < this.NumOfQuestion; i++)
				if (this.UserAnswerArray[i] == 0)
					break;
			
			return i >= this.CurrentExamIndex;
		}
		/// <summary>
		/// Same rule as LastItemIncomplete but for the first marked question.
		/// </summary>
		public bool LastItemMarked()
		{
			int i = 0;
			for(; i < this.NumOfQuestion; i++)
				if (this.Marked[i])
					break;
			
			return i >= this.CurrentExamIndex;
		}
		public bool NoIncompleteQuestions()
		{
			for(int i = 0; i < this.NumOfQuestion; i++)
				if (this.UserAnswerArray[i] == 0)
					return false;

			return true;
		}
		public bool NoMarkedQuestions()
		{
			for(int i = 0; i < this.NumOfQuestion; i++)
				if (this.Marked[i])
					return false;

			return true;
		}
	    
	}
}
