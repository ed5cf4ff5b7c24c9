/*
 * Holds the view state for the receiver-validation screen. Question and Answer each have text, a
 * remaining-text string, an error message and a visibility flag for each of the last two. There
 * are also flags for the test-question section and for the valid-ID and test-question checkmarks,
 * plus a selection-required error message and its flag. Every property reads and writes its field
 * directly, with no validation or change notification. ResetErrorText is the only method that
 * changes state. All the tap, focus and text-change handlers have empty bodies.
 */
using System;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;
using RalreLia.Views.WesternUnion;
using RalreLia.WesternUnion.Views;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUReceiverValidationSelectionViewModel : BaseWesternUnionViewModel
    {

        #region "Variables"

        /// <summary>
        /// The question and answer fields run in parallel, five each: text, remaining text with its
        /// flag, and error text with its flag.
        /// </summary>
        string _Question;
        string _QuestionRemaing;
        bool _IsRemainingQuestionVisible;
        string _QuestionErrorText;
        bool _IsQuestionErrorTextVisible;

        string _Answer;
        string _AnswerRemaing;
        bool _IsRemainingAnswerVisible;
        string _AnswerErrorText;
        bool _IsAnswerErrorTextVisible;

        /// <summary>
        /// Visibility for the test-question section and for the selected and unselected checkmarks
        /// of both options. No method here keeps them consistent with each other.
        /// </summary>
        bool _IsTestQuestionStackVisible;
        bool _IsValidIdSelectedCheckmarkVisible;
        bool _IsValidIdCheckmarkVisible;
        bool _IsTestQuestionSelectedCheckmarkVisible;
        bool _IsTestQuestionCheckmarkVisible;

        /// <summary>
        /// Message and flag for the selection-required error. The flag is exposed under a different
        /// property name.
        /// </summary>
        string _SelectionRequiredErrorText;
        bool _IsSelectionRequiredTextVisible;

        #endregion


        #region "Public Properties"

        /// <summary>
        /// Assigning a value does not update the remaining text or any error value; those must be
        /// set separately.
        /// </summary>
        public string Question
        {
            get { return _Question; }
            set
            {
                    _Question = value;
            }
        }

        public string QuestionRemaing
        {
            get { return _QuestionRemaing; }
            set
            {
                    _QuestionRemaing = value;
            }
        }

        public bool IsRemainingQuestionVisible
        {
            get { return _IsRemainingQuestionVisible; }
            set
            {
                    _IsRemainingQuestionVisible = value;
            }
        }

        public string QuestionErrorText
        {
            get { return _QuestionErrorText; }
            set
            {
                    _QuestionErrorText = value;
            }
        }

        public bool IsQuestionErrorTextVisible
        {
            get { return _IsQuestionErrorTextVisible; }
            set
            {
                    _IsQuestionErrorTextVisible = value;
            }
        }

        public string Answer
        {
            get { return _Answer; }
            set
            {
                    _Answer = value;
            }
        }

        public string AnswerRemaing
        {
            get { return _AnswerRemaing; }
            set
            {
                    _AnswerRemaing = value;
            }
        }

        public bool IsRemainingAnswerVisible
        {
            get { return _IsRemainingAnswerVisible; }
            set
            {
                    _IsRemainingAnswerVisible = value;
            }
        }

        public string AnswerErrorText
        {
            get { return _AnswerErrorText; }
            set
            {
                    _AnswerErrorText = value;
            }
        }

        public bool IsAnswerErrorTextVisible
        {
            get { return _IsAnswerErrorTextVisible; }
            set
            {
                    _IsAnswerErrorTextVisible = value;
            }
        }



        public bool IsTestQuestionStackVisible
        {
            get { return _IsTestQuestionStackVisible; }
            set
            {
                    _IsTestQuestionStackVisible = value;
            }
        }

        public bool IsValidIdSelectedCheckmarkVisible
        {
            get { return _IsValidIdSelectedCheckmarkVisible; }
            set
            {
                    _IsValidIdSelectedCheckmarkVisible = value;
            }
        }
        public bool IsValidIdCheckmarkVisible
        {
            get { return _IsValidIdCheckmarkVisible; }
            set
            {
                    _IsValidIdCheckmarkVisible = value;
            }
        }
        public bool IsTestQuestionSelectedCheckmarkVisible
        {
            get { return _IsTestQuestionSelectedCheckmarkVisible; }
            set
            {
                    _IsTestQuestionSelectedCheckmarkVisible = value;
            }
        }

        public bool IsTestQuestionCheckmarkVisible
        {
            get { return _IsTestQuestionCheckmarkVisible; }
            set
            {
                    _IsTestQuestionCheckmarkVisible = value;
            }
        }

        public string SelectionRequiredErrorText
        {
            get { return _SelectionRequiredErrorText; }
            set
            {
                    _SelectionRequiredErrorText = value;
            }
        }
        /// <summary>
        /// The property name IsSelectionRequiredErrorTextVisible differs from its backing field
        /// _IsSelectionRequiredTextVisible. Bind to the property name.
        /// </summary>
        public bool IsSelectionRequiredErrorTextVisible
        {
            get { return _IsSelectionRequiredTextVisible; }
            set
            {
                    _IsSelectionRequiredTextVisible = value;
            }
        }


        #endregion


        #region "Methods"

        /// <summary>
        /// Hides only the question and answer errors. QuestionErrorText and AnswerErrorText keep
        /// their text, and IsSelectionRequiredErrorTextVisible is left unchanged, so that error
        /// stays as it was.
        /// </summary>
        public override void ResetErrorText()
        {
            IsQuestionErrorTextVisible = false;
            IsAnswerErrorTextVisible = false;
        }

        /// <summary>
        /// Empty body: a tap changes none of the checkmark flags or IsTestQuestionStackVisible.
        /// </summary>
        public void NavigateValidIdTap_Tapped(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Empty body, so the test-question section and checkmarks stay as they are.
        /// </summary>
        public void NavigateTestQuestionTap_Tapped(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Empty body: focusing the question field sets no remaining-text or error values.
        /// </summary>
        public void TxtQuestion_Focused(object sender, FocusEventArgs e)
        {
         
        }

        /// <summary>
        /// Empty body: Question is not updated from the typed text here.
        /// </summary>
        public void TxtQuestion_TextChanged(object sender, TextChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// Empty body, so leaving the field triggers no validation of Question.
        /// </summary>
        public void TxtQuestion_Unfocused(object sender, FocusEventArgs e)
        {
           
        }


        /// <summary>
        /// Empty body: focusing the answer field sets no remaining-text or error values.
        /// </summary>
        public void TxtAnswer_Focused(object sender, FocusEventArgs e)
        {
          
        }

        /// <summary>
        /// Empty body: Answer is not updated from the typed text here.
        /// </summary>
        public void TxtAnswer_TextChanged(object sender, TextChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// Empty body, so leaving the field triggers no validation of Answer.
        /// </summary>
        public void TxtAnswer_Unfocused(object sender, FocusEventArgs e)
        {
         
        }
        #endregion

    }
}
