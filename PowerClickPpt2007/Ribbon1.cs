/*
 * Edits quiz settings for each PowerPoint slide from a ribbon, and adds buttons that launch three
 * companion programs. Ribbon1_Load reads localized strings from an XML file beside the assembly,
 * fills the drop-downs, sets button titles and reads the companion program path from the registry.
 * It then subscribes to PowerPoint's NewPresentation, PresentationOpen and SlideSelectionChanged
 * events, and each of these calls ParseCurSlide. ParseCurSlide records the active slide number,
 * builds a fresh PptMetaOperation for that slide and lets DisplayCurSlideXML push the stored
 * values into the controls. In the other direction, each control handler changes op.questionItem
 * and then calls op.WriteToNotespage with CurSlideNum, so op and CurSlideNum are the state both
 * paths share.
 */
namespace PowerClickPpt2007
{
    using TorroLin.Generic.DataType;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Ribbon1 : OfficeRibbon
    {
        /// <summary>
        /// Folder of the companion programs, read from the registry Path value by LoadHiTeachPath;
        /// the three launch buttons join it with a file name.
        /// </summary>
        private string AppPath;
        internal RibbonButton btnHiTeach;
        internal RibbonButton btnPowerClick;
        internal RibbonButton btnReport;
        internal RibbonButton btnRoster;
        internal RibbonCheckBox chk1;
        internal RibbonCheckBox chk2;
        internal RibbonCheckBox chk3;
        internal RibbonCheckBox chk4;
        internal RibbonCheckBox chk5;
        internal RibbonCheckBox chk6;
        internal RibbonCheckBox chk7;
        internal RibbonCheckBox chk8;
        internal RibbonCheckBox chk9;
        internal RibbonDropDown cboAnswerType;
        internal RibbonDropDown cboDifficulty;
        internal RibbonDropDown cboOptions;
        internal RibbonDropDown cboPoint;
        internal RibbonDropDown cboQuestionType;
        internal RibbonDropDown cboTime;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Number of the slide shown in the active window, set by ParseCurSlide and passed to every
        /// WriteToNotespage call so edits go to the slide that was displayed.
        /// </summary>
        private int CurSlideNum;
        /// <summary>
        /// Executable name from the registry ExecuteName value, launched by btnHiTeach_Click.
        /// </summary>
        private string ExecuteName;
        internal RibbonGroup Evlaria;
        internal RibbonGroup EvlaRia2;
        internal RibbonLabel label2;
        internal RibbonLabel label3;
        internal RibbonEditBox lblBlock;
        internal RibbonLabel lblCorrectAnswer;
        internal RibbonEditBox lblStandard;
        internal RibbonEditBox lblSubject;
        /// <summary>
        /// Holds the question item for the current slide. ParseCurSlide replaces it on each slide
        /// or presentation event, and every control handler dereferences it, so the handlers depend
        /// on ParseCurSlide having run first.
        /// </summary>
        private PptMetaOperation op;
        /// <summary>
        /// PowerPoint application object created in Ribbon1_Load, used to subscribe to events and
        /// to reach the active presentation.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.ApplicationClass oPPT;
        /// <summary>
        /// Localized texts set by LoadString. The question and answer type strings become drop-down
        /// item labels and are compared with the selected label in
        /// cboQuestionType_SelectionChanged, so both uses must see the same values.
        /// </summary>
        private string strAnonymous;
        private string strBuzzin;
        private string strCompetition;
        private string strHiTeach;
        private string strMultiChoice;
        private string strPowerClick;
        private string strPresentation;
        private string strQuiz;
        private string strReport;
        private string strRoster;
        private string strSingleChoice;
        internal RibbonTab tab1;

        /// <summary>
        /// Only builds the controls; loading data waits for the Load event, which is wired at the
        /// end of InitializeComponent.
        /// </summary>
        public Ribbon1()
        {
            this.InitializeComponent();
        }

        private void btnHiTeach_Click(object sender, RibbonControlEventArgs e)
        {
            // Joins AppPath and ExecuteName with a backslash: a Path of C:\App and an ExecuteName
            // of X.exe give C:\App\X.exe.
            string fileName = this.AppPath + @"\" + this.ExecuteName;
            Process.Start(fileName);
        }

        private void btnReport_Click(object sender, RibbonControlEventArgs e)
        {
            // Looks for Report.exe in the AppPath folder taken from the registry.
            string fileName = this.AppPath + @"\Report.exe";
            Process.Start(fileName);
        }

        private void btnRoster_Click(object sender, RibbonControlEventArgs e)
        {
            // Looks for Roster.exe in the same AppPath folder.
            string fileName = this.AppPath + @"\Roster.exe";
            Process.Start(fileName);
        }

        private void cboAnswerType_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Index 0 is the single-choice item and index 1 the multiple-choice item, in the order
            // LoadComboBox adds them.
            if (this.cboAnswerType.SelectedItemIndex == 0)
            {
                this.op.questionItem.QuestionAnswerType = EQuestionAnswerType.SingleChoice;
                // Switching to single choice clears every checkbox and the stored answer, because
                // a set of several answers from before would no longer fit.
                this.ChkboxAllUncheck();
                this.op.questionItem.CorrectStringAnswer = "";
            }
            else if (this.cboAnswerType.SelectedItemIndex == 1)
            {
                this.op.questionItem.QuestionAnswerType = EQuestionAnswerType.MultipleChoice;
                // A multiple-choice question needs at least two options. With one option (index
                // 0), the count is raised to two, the answer is cleared, all checkboxes are
                // disabled and then chk1 and chk2 are enabled.
                if (this.cboOptions.SelectedItemIndex == 0)
                {
                    this.cboOptions.SelectedItemIndex = 1;
                    this.op.questionItem.QuestionOrder = this.cboOptions.SelectedItemIndex + 1;
                    this.ChkboxAllUncheck();
                    this.op.questionItem.CorrectStringAnswer = "";
                    this.ChkboxEnable(9, false);
                    this.ChkboxEnable(this.cboOptions.SelectedItemIndex + 1, true);
                }
            }
            // Written even when nothing above changed, for example when multiple choice is chosen
            // while two or more options are already set.
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        private void cboDifficulty_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Drop-down indexes 0–4 map to difficulty 1–5; index 2 stores level 3.
            this.op.questionItem.DifficultyLevel = this.cboDifficulty.SelectedItemIndex + 1;
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        private void cboOptions_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Any change of option count invalidates the checked answers, so they are cleared
            // before the checkboxes are re-enabled.
            this.ChkboxAllUncheck();
            this.op.questionItem.CorrectStringAnswer = "";
            // Disabling all nine and then enabling boxes 1 to N leaves exactly the first N usable.
            // For example, index 3 means four options, so chk1–chk4 are enabled and chk5–chk9 stay
            // disabled.
            this.ChkboxEnable(9, false);
            this.ChkboxEnable(this.cboOptions.SelectedItemIndex + 1, true);
            // QuestionOrder holds the option count, one more than the index.
            this.op.questionItem.QuestionOrder = this.cboOptions.SelectedItemIndex + 1;
            // One option cannot form a multiple-choice question, so the answer type falls back to
            // single choice.
            if (this.cboOptions.SelectedItemIndex == 0)
            {
                this.cboAnswerType.SelectedItemIndex = 0;
                this.op.questionItem.QuestionAnswerType = EQuestionAnswerType.SingleChoice;
            }
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        private void cboPoint_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Point items are labelled 0 to 10 in index order, so the index equals the point
            // value.
            this.op.questionItem.Point = this.cboPoint.SelectedItemIndex;
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        private void cboQuestionType_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // The selected label is compared with the localized strings from LoadString. A label
            // that matches none of them leaves ContentQuestionType unchanged, but the item is
            // still written.
            string selected = this.cboQuestionType.SelectedItem.Label;
            if (this.strQuiz == selected)
            {
                this.op.questionItem.ContentQuestionType = EContentQuestionType.Quiz;
            }
            else if (this.strPresentation == selected)
            {
                this.op.questionItem.ContentQuestionType = EContentQuestionType.Presentation;
            }
            else if (this.strCompetition == selected)
            {
                this.op.questionItem.ContentQuestionType = EContentQuestionType.Competition;
            }
            else if (this.strBuzzin == selected)
            {
                this.op.questionItem.ContentQuestionType = EContentQuestionType.Buzzin;
            }
            else if (this.strAnonymous == selected)
            {
                this.op.questionItem.ContentQuestionType = EContentQuestionType.Anonymous;
            }
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        private void cboTime_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Time labels are 30, 60, … 180, so the label parses straight to seconds; "90" gives a
            // 90-second duration.
            int seconds = Convert.ToInt32(this.cboTime.SelectedItem.Label);
            this.op.questionItem.QuestionDurationTime = TimeSpan.FromSeconds(seconds);
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        /// <summary>
        /// Only clears the check state. It leaves the enabled state as it is and does not touch the
        /// stored answer, so callers reset CorrectStringAnswer themselves.
        /// </summary>
        private void ChkboxAllUncheck()
        {
            this.chk1.Checked = false;
            this.chk2.Checked = false;
            this.chk3.Checked = false;
            this.chk4.Checked = false;
            this.chk5.Checked = false;
            this.chk6.Checked = false;
            this.chk7.Checked = false;
            this.chk8.Checked = false;
            this.chk9.Checked = false;
        }

        /// <summary>
        /// Shared Click handler of all nine checkboxes. It rebuilds the answer from scratch rather
        /// than adding or removing only the number that was clicked.
        /// </summary>
        private void chkCorrectAnswer_Click(object sender, RibbonControlEventArgs e)
        {
            this.op.questionItem.CorrectStringAnswer = "";
            // Numbers are appended in ascending order, each with a trailing comma; checking chk2
            // and chk5 gives "2,5,".
            if (this.chk1.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "1,";
            }
            if (this.chk2.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "2,";
            }
            if (this.chk3.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "3,";
            }
            if (this.chk4.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "4,";
            }
            if (this.chk5.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "5,";
            }
            if (this.chk6.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "6,";
            }
            if (this.chk7.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "7,";
            }
            if (this.chk8.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "8,";
            }
            if (this.chk9.Checked)
            {
                this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer + "9";
            }
            // Trimming turns "2,5," into "2,5", and a lone "4," becomes "4".
            this.op.questionItem.CorrectStringAnswer = this.op.questionItem.CorrectStringAnswer.TrimEnd(new char[] { ',' });
            // Each number is one character, so any length above 1 means at least two answers and
            // forces multiple choice; "2,5" has length 3.
            if (this.op.questionItem.CorrectStringAnswer.Length > 1)
            {
                this.cboAnswerType.SelectedItemIndex = 1;
                this.op.questionItem.QuestionAnswerType = EQuestionAnswerType.MultipleChoice;
            }
            else
            {
                this.cboAnswerType.SelectedItemIndex = 0;
                this.op.questionItem.QuestionAnswerType = EQuestionAnswerType.SingleChoice;
                // With no box checked, the point value and its drop-down are reset to 0.
                if (this.op.questionItem.CorrectStringAnswer == "")
                {
                    this.op.questionItem.Point = 0.0;
                    this.cboPoint.SelectedItemIndex = 0;
                }
            }
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        /// <summary>
        /// Sets the check state of one box by number 1–9; any other number changes nothing.
        /// </summary>
        private void ChkboxCheck(int index, bool flag)
        {
            switch (index)
            {
                case 1:
                    this.chk1.Checked = flag;
                    break;

                case 2:
                    this.chk2.Checked = flag;
                    break;

                case 3:
                    this.chk3.Checked = flag;
                    break;

                case 4:
                    this.chk4.Checked = flag;
                    break;

                case 5:
                    this.chk5.Checked = flag;
                    break;

                case 6:
                    this.chk6.Checked = flag;
                    break;

                case 7:
                    this.chk7.Checked = flag;
                    break;

                case 8:
                    this.chk8.Checked = flag;
                    break;

                case 9:
                    this.chk9.Checked = flag;
                    break;
            }
        }

        /// <summary>
        /// Sets the enabled state of boxes 1 through index together, not of a single box; index 3
        /// touches chk1–chk3 only. Numbers outside 1–9 change nothing. Callers disable all boxes
        /// with 9 and then enable the first N.
        /// </summary>
        private void ChkboxEnable(int index, bool flag)
        {
            switch (index)
            {
                case 1:
                    this.chk1.Enabled = flag;
                    break;

                case 2:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    break;

                case 3:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    break;

                case 4:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    this.chk4.Enabled = flag;
                    break;

                case 5:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    this.chk4.Enabled = flag;
                    this.chk5.Enabled = flag;
                    break;

                case 6:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    this.chk4.Enabled = flag;
                    this.chk5.Enabled = flag;
                    this.chk6.Enabled = flag;
                    break;

                case 7:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    this.chk4.Enabled = flag;
                    this.chk5.Enabled = flag;
                    this.chk6.Enabled = flag;
                    this.chk7.Enabled = flag;
                    break;

                case 8:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    this.chk4.Enabled = flag;
                    this.chk5.Enabled = flag;
                    this.chk6.Enabled = flag;
                    this.chk7.Enabled = flag;
                    this.chk8.Enabled = flag;
                    break;

                case 9:
                    this.chk1.Enabled = flag;
                    this.chk2.Enabled = flag;
                    this.chk3.Enabled = flag;
                    this.chk4.Enabled = flag;
                    this.chk5.Enabled = flag;
                    this.chk6.Enabled = flag;
                    this.chk7.Enabled = flag;
                    this.chk8.Enabled = flag;
                    this.chk9.Enabled = flag;
                    break;
            }
        }

        /// <summary>
        /// Empty body. Of the handlers in this class that carry a DispId attribute, Ribbon1_Load
        /// attaches NewPresentation, PresentationOpen and SlideSelectionChanged to application
        /// events.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x7e1)]
        public void ColorSchemeChanged(Microsoft.Office.Interop.PowerPoint.SlideRange SldRange)
        {
        }

        /// <summary>
        /// Resets the knowledge fields and the checkboxes first. It then fills the controls from
        /// op.questionItem when bIsNotesXMLLegal is set, or shows default values otherwise. It only
        /// sets controls and does not call WriteToNotespage itself.
        /// </summary>
        private void DisplayCurSlideXML()
        {
            this.lblSubject.Text = "";
            this.lblBlock.Text = "";
            this.lblStandard.Text = "";
            this.ChkboxAllUncheck();
            this.ChkboxEnable(9, false);
            if (this.op.bIsNotesXMLLegal)
            {
                // Index order matches the item order in LoadComboBox: Quiz, Presentation,
                // Competition, Buzzin, Anonymous. Any other value keeps the previous selection.
                switch (this.op.questionItem.ContentQuestionType)
                {
                    case EContentQuestionType.Quiz:
                        this.cboQuestionType.SelectedItemIndex = 0;
                        break;

                    case EContentQuestionType.Presentation:
                        this.cboQuestionType.SelectedItemIndex = 1;
                        break;

                    case EContentQuestionType.Competition:
                        this.cboQuestionType.SelectedItemIndex = 2;
                        break;

                    case EContentQuestionType.Buzzin:
                        this.cboQuestionType.SelectedItemIndex = 3;
                        break;

                    case EContentQuestionType.Anonymous:
                        this.cboQuestionType.SelectedItemIndex = 4;
                        break;
                }
                // QuestionOrder stores the option count, so a count of N selects index N-1 and
                // enables chk1 to chkN.
                this.cboOptions.SelectedItemIndex = this.op.questionItem.QuestionOrder - 1;
                this.ChkboxEnable(this.op.questionItem.QuestionOrder, true);
                // The point value is truncated to an int; the point items 0–10 sit at the index
                // equal to their value.
                this.cboPoint.SelectedItemIndex = (int) this.op.questionItem.Point;
                // Scale answers are shown as single choice, since the drop-down holds only two
                // items.
                if ((this.op.questionItem.QuestionAnswerType == EQuestionAnswerType.Scale) || (this.op.questionItem.QuestionAnswerType == EQuestionAnswerType.SingleChoice))
                {
                    this.cboAnswerType.SelectedItemIndex = 0;
                }
                else
                {
                    this.cboAnswerType.SelectedItemIndex = 1;
                }
                if (this.op.questionItem.CorrectStringAnswer != "")
                {
                    // A trailing comma is added so the loop finds a comma after every entry. "1,3"
                    // becomes "1,3,". The comma at 1 checks chk1 and moves start to 2, the comma
                    // at 3 checks chk3 and moves start to 4, then IndexOf returns -1 and the loop
                    // ends.
                    string correctStringAnswer = this.op.questionItem.CorrectStringAnswer + ",";
                    int startIndex = 0;
                    int index = 0;
                    while (index != -1)
                    {
                        index = correctStringAnswer.IndexOf(',', startIndex);
                        if (index != -1)
                        {
                            // Reads only the first character of each entry, matching the one-digit
                            // numbers 1–9 written by chkCorrectAnswer_Click.
                            this.ChkboxCheck(Convert.ToInt32(correctStringAnswer.Substring(startIndex, 1)), true);
                            startIndex = index + 1;
                        }
                    }
                }
                // Whole-second durations format without decimals, so 90 seconds gives "90". Any
                // duration other than the six items selects index 1, the 60-second item.
                string seconds = this.op.questionItem.QuestionDurationTime.TotalSeconds.ToString();
                if (seconds == "30")
                {
                    this.cboTime.SelectedItemIndex = 0;
                }
                else if (seconds == "60")
                {
                    this.cboTime.SelectedItemIndex = 1;
                }
                else if (seconds == "90")
                {
                    this.cboTime.SelectedItemIndex = 2;
                }
                else if (seconds == "120")
                {
                    this.cboTime.SelectedItemIndex = 3;
                }
                else if (seconds == "150")
                {
                    this.cboTime.SelectedItemIndex = 4;
                }
                else if (seconds == "180")
                {
                    this.cboTime.SelectedItemIndex = 5;
                }
                else
                {
                    this.cboTime.SelectedItemIndex = 1;
                }
                // Difficulty levels 1–5 map to indexes 0–4.
                this.cboDifficulty.SelectedItemIndex = this.op.questionItem.DifficultyLevel - 1;
                this.lblSubject.Text = this.op.questionItem.QuestionKnowledgePoint.UserDefinedGrp;
                this.lblBlock.Text = this.op.questionItem.QuestionKnowledgePoint.UserDefinedKnowledgeBlock;
                this.lblStandard.Text = this.op.questionItem.QuestionKnowledgePoint.UserDefinedKnowledge;
            }
            else
            {
                // Defaults for a slide without valid data: first question type, one option, 0
                // points, single choice, 60 seconds and difficulty 3. Nothing is written back
                // here.
                this.cboQuestionType.SelectedItemIndex = 0;
                this.cboOptions.SelectedItemIndex = 0;
                this.cboPoint.SelectedItemIndex = 0;
                this.cboAnswerType.SelectedItemIndex = 0;
                this.cboTime.SelectedItemIndex = 1;
                this.cboDifficulty.SelectedItemIndex = 2;
                this.lblSubject.Text = "";
                this.lblBlock.Text = "";
                this.lblStandard.Text = "";
            }
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, that is, not from
        /// a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with one tab and two groups. Office ribbon groups stack small controls
        /// three to a column. The answer labels and the checkboxes are added in the order 1,4,7 /
        /// 2,5,8 / 3,6,9, so the checkboxes show as a grid reading 1 2 3, 4 5 6, 7 8 9 across its
        /// rows. LoadString replaces the fixed labels set here when the ribbon loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.tab1 = new RibbonTab();
            this.Evlaria = new RibbonGroup();
            this.btnPowerClick = new RibbonButton();
            this.cboQuestionType = new RibbonDropDown();
            this.cboTime = new RibbonDropDown();
            this.cboDifficulty = new RibbonDropDown();
            this.cboAnswerType = new RibbonDropDown();
            this.cboOptions = new RibbonDropDown();
            this.cboPoint = new RibbonDropDown();
            this.lblCorrectAnswer = new RibbonLabel();
            this.label2 = new RibbonLabel();
            this.label3 = new RibbonLabel();
            this.chk1 = new RibbonCheckBox();
            this.chk4 = new RibbonCheckBox();
            this.chk7 = new RibbonCheckBox();
            this.chk2 = new RibbonCheckBox();
            this.chk5 = new RibbonCheckBox();
            this.chk8 = new RibbonCheckBox();
            this.chk3 = new RibbonCheckBox();
            this.chk6 = new RibbonCheckBox();
            this.chk9 = new RibbonCheckBox();
            this.lblSubject = new RibbonEditBox();
            this.lblBlock = new RibbonEditBox();
            this.lblStandard = new RibbonEditBox();
            this.EvlaRia2 = new RibbonGroup();
            this.btnRoster = new RibbonButton();
            this.btnReport = new RibbonButton();
            this.btnHiTeach = new RibbonButton();
            this.tab1.SuspendLayout();
            this.Evlaria.SuspendLayout();
            this.EvlaRia2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.Evlaria);
            this.tab1.Groups.Add(this.EvlaRia2);
            this.tab1.Label = "TabAddIns";
            this.tab1.Name = "tab1";
            // 
            // Evlaria
            // 
            this.Evlaria.Items.Add(this.btnPowerClick);
            this.Evlaria.Items.Add(this.cboQuestionType);
            this.Evlaria.Items.Add(this.cboTime);
            this.Evlaria.Items.Add(this.cboDifficulty);
            this.Evlaria.Items.Add(this.cboAnswerType);
            this.Evlaria.Items.Add(this.cboOptions);
            this.Evlaria.Items.Add(this.cboPoint);
            this.Evlaria.Items.Add(this.lblCorrectAnswer);
            this.Evlaria.Items.Add(this.label2);
            this.Evlaria.Items.Add(this.label3);
            this.Evlaria.Items.Add(this.chk1);
            this.Evlaria.Items.Add(this.chk4);
            this.Evlaria.Items.Add(this.chk7);
            this.Evlaria.Items.Add(this.chk2);
            this.Evlaria.Items.Add(this.chk5);
            this.Evlaria.Items.Add(this.chk8);
            this.Evlaria.Items.Add(this.chk3);
            this.Evlaria.Items.Add(this.chk6);
            this.Evlaria.Items.Add(this.chk9);
            this.Evlaria.Items.Add(this.lblSubject);
            this.Evlaria.Items.Add(this.lblBlock);
            this.Evlaria.Items.Add(this.lblStandard);
            this.Evlaria.Label = "TorroLin";
            this.Evlaria.Name = "Evlaria";
            // 
            // btnPowerClick
            // 
            this.btnPowerClick.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnPowerClick.Image = (System.Drawing.Image) resources.GetObject("btnPowerClick.Image");
            this.btnPowerClick.Label = "PowerClick";
            this.btnPowerClick.Name = "btnPowerClick";
            this.btnPowerClick.ShowImage = true;
            // 
            // cboQuestionType
            // 
            this.cboQuestionType.Label = "題型";
            this.cboQuestionType.Name = "cboQuestionType";
            this.cboQuestionType.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboQuestionType_SelectionChanged);
            // 
            // cboTime
            // 
            this.cboTime.Label = "時間";
            this.cboTime.Name = "cboTime";
            // 
            // cboDifficulty
            // 
            this.cboDifficulty.Label = "難易度";
            this.cboDifficulty.Name = "cboDifficulty";
            // 
            // cboAnswerType
            // 
            this.cboAnswerType.Label = "答案類型";
            this.cboAnswerType.Name = "cboAnswerType";
            this.cboAnswerType.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboAnswerType_SelectionChanged);
            // 
            // cboOptions
            // 
            this.cboOptions.Label = "選項數";
            this.cboOptions.Name = "cboOptions";
            this.cboOptions.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboOptions_SelectionChanged);
            // 
            // cboPoint
            // 
            this.cboPoint.Label = "配分";
            this.cboPoint.Name = "cboPoint";
            this.cboPoint.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboPoint_SelectionChanged);
            // 
            // lblCorrectAnswer
            // 
            this.lblCorrectAnswer.Label = "正確答案";
            this.lblCorrectAnswer.Name = "lblCorrectAnswer";
            // 
            // label2
            // 
            this.label2.Label = " ";
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.Label = " ";
            this.label3.Name = "label3";
            // 
            // chk1
            // 
            this.chk1.Label = "1";
            this.chk1.Name = "chk1";
            this.chk1.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk4
            // 
            this.chk4.Label = "4";
            this.chk4.Name = "chk4";
            this.chk4.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk7
            // 
            this.chk7.Label = "7";
            this.chk7.Name = "chk7";
            this.chk7.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk2
            // 
            this.chk2.Label = "2";
            this.chk2.Name = "chk2";
            this.chk2.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk5
            // 
            this.chk5.Label = "5";
            this.chk5.Name = "chk5";
            this.chk5.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk8
            // 
            this.chk8.Label = "8";
            this.chk8.Name = "chk8";
            this.chk8.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk3
            // 
            this.chk3.Label = "3";
            this.chk3.Name = "chk3";
            this.chk3.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk6
            // 
            this.chk6.Label = "6";
            this.chk6.Name = "chk6";
            this.chk6.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // chk9
            // 
            this.chk9.Label = "9";
            this.chk9.Name = "chk9";
            this.chk9.Click += new EventHandler<RibbonControlEventArgs>(this.chkCorrectAnswer_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.Label = "科目";
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = null;
            this.lblSubject.TextChanged += new EventHandler<RibbonControlEventArgs>(this.lblSubject_TextChanged);
            // 
            // lblBlock
            // 
            this.lblBlock.Label = "知識塊";
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Text = null;
            this.lblBlock.TextChanged += new EventHandler<RibbonControlEventArgs>(this.lblBlock_TextChanged);
            // 
            // lblStandard
            // 
            this.lblStandard.Label = "知識點";
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Text = null;
            this.lblStandard.TextChanged += new EventHandler<RibbonControlEventArgs>(this.lblStandard_TextChanged);
            // 
            // EvlaRia2
            // 
            this.EvlaRia2.Items.Add(this.btnRoster);
            this.EvlaRia2.Items.Add(this.btnReport);
            this.EvlaRia2.Items.Add(this.btnHiTeach);
            this.EvlaRia2.Label = "TorroLin";
            this.EvlaRia2.Name = "EvlaRia2";
            // 
            // btnRoster
            // 
            this.btnRoster.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnRoster.Image = (System.Drawing.Image) resources.GetObject("btnRoster.Image");
            this.btnRoster.Label = "Roster";
            this.btnRoster.Name = "btnRoster";
            this.btnRoster.ShowImage = true;
            this.btnRoster.Click += new EventHandler<RibbonControlEventArgs>(this.btnRoster_Click);
            // 
            // btnReport
            // 
            this.btnReport.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnReport.Image = (System.Drawing.Image) resources.GetObject("btnReport.Image");
            this.btnReport.Label = "Report";
            this.btnReport.Name = "btnReport";
            this.btnReport.ShowImage = true;
            this.btnReport.Click += new EventHandler<RibbonControlEventArgs>(this.btnReport_Click);
            // 
            // btnHiTeach
            // 
            this.btnHiTeach.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHiTeach.Image = (System.Drawing.Image) resources.GetObject("btnHiTeach.Image");
            this.btnHiTeach.Label = "HiTeach";
            this.btnHiTeach.Name = "btnHiTeach";
            this.btnHiTeach.ShowImage = true;
            this.btnHiTeach.Click += new EventHandler<RibbonControlEventArgs>(this.btnHiTeach_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(this.tab1);
            this.Load += new EventHandler<RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.Evlaria.ResumeLayout(false);
            this.Evlaria.PerformLayout();
            this.EvlaRia2.ResumeLayout(false);
            this.EvlaRia2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Copies the block text into the question's knowledge point and writes the item for the
        /// current slide.
        /// </summary>
        private void lblBlock_TextChanged(object sender, RibbonControlEventArgs e)
        {
            this.op.questionItem.QuestionKnowledgePoint.UserDefinedKnowledgeBlock = this.lblBlock.Text;
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        /// <summary>
        /// Copies the standard text into the knowledge point and writes the item.
        /// </summary>
        private void lblStandard_TextChanged(object sender, RibbonControlEventArgs e)
        {
            this.op.questionItem.QuestionKnowledgePoint.UserDefinedKnowledge = this.lblStandard.Text;
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        /// <summary>
        /// Copies the subject text into the knowledge point's group field and writes the item.
        /// </summary>
        private void lblSubject_TextChanged(object sender, RibbonControlEventArgs e)
        {
            this.op.questionItem.QuestionKnowledgePoint.UserDefinedGrp = this.lblSubject.Text;
            this.op.WriteToNotespage(this.CurSlideNum);
        }

        /// <summary>
        /// Must run after LoadString, because the labels of the question type and answer type items
        /// come from the strings it loads.
        /// </summary>
        private void LoadComboBox()
        {
            string[] questionTypes = new string[] { this.strQuiz, this.strPresentation, this.strCompetition, this.strBuzzin, this.strAnonymous };
            foreach (string label in questionTypes)
            {
                RibbonDropDownItem item = new RibbonDropDownItem();
                item.Label = label;
                this.cboQuestionType.Items.Add(item);
            }
            this.cboQuestionType.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboQuestionType_SelectionChanged);

            // Options 1–9 sit at indexes 0–8; the handlers add 1 to the index to get the count.
            for (int option = 1; option <= 9; option++)
            {
                RibbonDropDownItem item = new RibbonDropDownItem();
                item.Label = Convert.ToString(option);
                this.cboOptions.Items.Add(item);
            }
            this.cboOptions.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboOptions_SelectionChanged);

            // Points 0–10, so each index equals its value.
            for (int point = 0; point <= 10; point++)
            {
                RibbonDropDownItem item = new RibbonDropDownItem();
                item.Label = Convert.ToString(point);
                this.cboPoint.Items.Add(item);
            }
            this.cboPoint.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboPoint_SelectionChanged);

            // Levels 1–5 at indexes 0–4.
            for (int level = 0; level < 5; level++)
            {
                RibbonDropDownItem item = new RibbonDropDownItem();
                item.Label = Convert.ToString(level + 1);
                this.cboDifficulty.Items.Add(item);
            }
            this.cboDifficulty.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboDifficulty_SelectionChanged);

            // Labels are step*30+30: step 0 gives 30 and step 5 gives 180, so six items from 30 to
            // 180 seconds.
            for (int step = 0; step < 6; step++)
            {
                RibbonDropDownItem item = new RibbonDropDownItem();
                item.Label = Convert.ToString((step * 30) + 30);
                this.cboTime.Items.Add(item);
            }
            this.cboTime.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboTime_SelectionChanged);

            // Single choice is added first (index 0) and multiple choice second (index 1); the
            // handlers and DisplayCurSlideXML rely on this order.
            RibbonDropDownItem singleItem = new RibbonDropDownItem();
            RibbonDropDownItem multipleItem = new RibbonDropDownItem();
            singleItem.Label = this.strSingleChoice;
            multipleItem.Label = this.strMultiChoice;
            this.cboAnswerType.Items.Add(singleItem);
            this.cboAnswerType.Items.Add(multipleItem);
            this.cboAnswerType.SelectionChanged += new EventHandler<RibbonControlEventArgs>(this.cboAnswerType_SelectionChanged);
        }

        /// <summary>
        /// Reads Path and ExecuteName from the HiTeach key. It tries the key under the Wow6432Node
        /// registry node first and then the key without it.
        /// </summary>
        private void LoadHiTeachPath()
        {
            RegistryKey localMachine = Registry.LocalMachine;
            try
            {
                RegistryKey key = localMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\TorroLin\HiTeach\");
                if (key == null)
                {
                    key = localMachine.OpenSubKey(@"SOFTWARE\TorroLin\HiTeach\");
                }
                // If neither key exists, key is null and this line throws, so the catch hides the
                // launch group. A missing value instead leaves its field null without an
                // exception.
                this.AppPath = (string) key.GetValue("Path");
                this.ExecuteName = (string) key.GetValue("ExecuteName");
            }
            catch
            {
                this.EvlaRia2.Visible = false;
            }
        }

        private void LoadString()
        {
            try
            {
                string url = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
                url = url.Substring(8);
                url = url.Replace('/', '\\');
                int count = url.LastIndexOf('\\');
                url = url.Substring(0, count);
                XmlDocument document = new XmlDocument();
                // With no resolver set, the document does not fetch external DTDs or entities
                // while loading.
                document.XmlResolver = null;
                document.Load(url + @"\PPTAddInString07.xml");

                const string basic = "PPTADDIN_STRINGTABLE/POWERCLICK/BASIC/";
                const string knowledge = "PPTADDIN_STRINGTABLE/POWERCLICK/KNOWLEDGE/";
                // Each lookup throws if its node is absent. The catch then shows the message, and
                // every string not read by that point stays null.
                this.cboQuestionType.Label = document.SelectSingleNode(basic + "TYPE").InnerText;
                this.cboOptions.Label = document.SelectSingleNode(basic + "OPTION").InnerText;
                this.cboPoint.Label = document.SelectSingleNode(basic + "POINT").InnerText;
                this.lblCorrectAnswer.Label = document.SelectSingleNode(basic + "ANSWER").InnerText;
                this.cboAnswerType.Label = document.SelectSingleNode(basic + "ANSWERTYPE").InnerText;
                this.cboDifficulty.Label = document.SelectSingleNode(basic + "DIFFICULTY").InnerText;
                this.cboTime.Label = document.SelectSingleNode(basic + "TIME").InnerText;
                this.strQuiz = document.SelectSingleNode(basic + "QUESTYPE/QUIZ").InnerText;
                this.strPresentation = document.SelectSingleNode(basic + "QUESTYPE/PRESENTATION").InnerText;
                this.strCompetition = document.SelectSingleNode(basic + "QUESTYPE/COMPETITION").InnerText;
                this.strBuzzin = document.SelectSingleNode(basic + "QUESTYPE/BUZZIN").InnerText;
                this.strAnonymous = document.SelectSingleNode(basic + "QUESTYPE/ANONYMOUS").InnerText;
                this.strSingleChoice = document.SelectSingleNode(basic + "ANSTYPE/SINGLE").InnerText;
                this.strMultiChoice = document.SelectSingleNode(basic + "ANSTYPE/MULTIPLE").InnerText;
                this.strPowerClick = document.SelectSingleNode(basic + "TITLE").InnerText;
                this.strRoster = document.SelectSingleNode("PPTADDIN_STRINGTABLE/ROSTER/TITLE").InnerText;
                this.strReport = document.SelectSingleNode("PPTADDIN_STRINGTABLE/REPORT/TITLE").InnerText;
                this.strHiTeach = document.SelectSingleNode("PPTADDIN_STRINGTABLE/HITEACH/TITLE").InnerText;
                this.lblSubject.Label = document.SelectSingleNode(knowledge + "SUBJECT").InnerText;
                this.lblBlock.Label = document.SelectSingleNode(knowledge + "BLOCK").InnerText;
                this.lblStandard.Label = document.SelectSingleNode(knowledge + "STANDARD").InnerText;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Refreshes the ribbon for the active slide when a presentation is created.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x7d7)]
        public void NewPresentation(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            this.ParseCurSlide();
        }

        [System.Runtime.InteropServices.DispId(0x7e2)]
        public void PresentationBeforeSave(Microsoft.Office.Interop.PowerPoint.Presentation Pres, bool Cancel)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d4)]
        public void PresentationClose(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d8)]
        public void PresentationNewSlide(Microsoft.Office.Interop.PowerPoint.Slide Sld)
        {
        }

        /// <summary>
        /// Refreshes the ribbon for the active slide when a presentation is opened.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x7d6)]
        public void PresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            this.ParseCurSlide();
        }

        [System.Runtime.InteropServices.DispId(0x7df)]
        public void PresentationPrint(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d5)]
        public void PresentationSave(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
        }

        /// <summary>
        /// Needs an active presentation whose window view shows a slide. The slide number is stored
        /// and op is built before DisplayCurSlideXML runs, because the display reads
        /// op.questionItem.
        /// </summary>
        private void ParseCurSlide()
        {
            Microsoft.Office.Interop.PowerPoint.Presentation activePresentation = this.oPPT.ActivePresentation;
            Microsoft.Office.Interop.PowerPoint.Slide slide = (Microsoft.Office.Interop.PowerPoint.Slide) activePresentation.Application.ActiveWindow.View.Slide;
            this.CurSlideNum = slide.SlideNumber;
            this.op = new PptMetaOperation(activePresentation, this.CurSlideNum);
            this.DisplayCurSlideXML();
        }

        /// <summary>
        /// Binds the ribbon to the running PowerPoint: strings, drop-down items, button titles and
        /// the companion program path, then the events that show the current slide's settings.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            // LoadString runs first because LoadComboBox and SetButtonTitle use its strings.
            // Events are subscribed last, after the controls they update have been filled.
            this.oPPT = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
            this.LoadString();
            this.LoadComboBox();
            this.SetButtonTitle();
            this.LoadHiTeachPath();
            this.oPPT.NewPresentation += new Microsoft.Office.Interop.PowerPoint.EApplication_NewPresentationEventHandler(this.NewPresentation);
            this.oPPT.PresentationOpen += new Microsoft.Office.Interop.PowerPoint.EApplication_PresentationOpenEventHandler(this.PresentationOpen);
            this.oPPT.SlideSelectionChanged += new Microsoft.Office.Interop.PowerPoint.EApplication_SlideSelectionChangedEventHandler(this.SlideSelectionChanged);
        }

        /// <summary>
        /// Uses the titles read by LoadString; if loading failed before a title was read, that
        /// title is null.
        /// </summary>
        private void SetButtonTitle()
        {
            this.btnPowerClick.Label = this.strPowerClick;
            this.btnHiTeach.Label = this.strHiTeach;
            this.btnReport.Label = this.strReport;
            this.btnRoster.Label = this.strRoster;
        }

        /// <summary>
        /// Re-reads the slide on every selection change and replaces op. Edits made earlier were
        /// already written by each handler as they happened.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x7e0)]
        public void SlideSelectionChanged(Microsoft.Office.Interop.PowerPoint.SlideRange SldRange)
        {
            this.ParseCurSlide();
        }

        [System.Runtime.InteropServices.DispId(0x7db)]
        public void SlideShowBegin(Microsoft.Office.Interop.PowerPoint.SlideShowWindow Wn)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7de)]
        public void SlideShowEnd(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7dc)]
        public void SlideShowNextBuild(Microsoft.Office.Interop.PowerPoint.SlideShowWindow Wn)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7e3)]
        public void SlideShowNextClick(Microsoft.Office.Interop.PowerPoint.SlideShowWindow Wn, Microsoft.Office.Interop.PowerPoint.Effect nEffect)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7dd)]
        public void SlideShowNextSlide(Microsoft.Office.Interop.PowerPoint.SlideShowWindow Wn)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d9)]
        public void WindowActivate(Microsoft.Office.Interop.PowerPoint.Presentation Pres, Microsoft.Office.Interop.PowerPoint.DocumentWindow Wn)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d3)]
        public void WindowBeforeDoubleClick(Microsoft.Office.Interop.PowerPoint.Selection Sel, bool Cancel)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d2)]
        public void WindowBeforeRightClick(Microsoft.Office.Interop.PowerPoint.Selection Sel, bool Cancel)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7da)]
        public void WindowDeactivate(Microsoft.Office.Interop.PowerPoint.Presentation Pres, Microsoft.Office.Interop.PowerPoint.DocumentWindow Wn)
        {
        }

        [System.Runtime.InteropServices.DispId(0x7d1)]
        public void WindowSelectionChange(Microsoft.Office.Interop.PowerPoint.Selection Sel)
        {
        }
    }
}
