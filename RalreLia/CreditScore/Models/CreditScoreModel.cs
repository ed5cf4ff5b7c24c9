/*
 * Plain data holders for credit score results: an image file paired with a score, a monthly score
 * with its date, and a model that combines a list of images with error text. Each property has
 * only a setter that writes a private field.
 */
using System;
using System.Collections.Generic;

namespace RalreLia.CreditScore.Models
{
    public class CreditScoreImage
    {        
        private double _score;
        private string _imageFile;

        public double Score { set => _score = value; }        
        public string ImageFile { set => _imageFile = value; }
    }

    public class ScoreValue  
    {
        private string _monthName;
        private DateTime _dataValue;
        private double _value;


        
        public string MonthName { set => _monthName = value; }
        public DateTime DateValue { set => _dataValue = value; }
        public double  Value { set =>  _value = value ; }

    }

    public class CreditScoreModel
    {
        
        /// <summary>
        /// Nothing initialises this field, so it stays null until a caller assigns a list.
        /// </summary>
        public List<CreditScoreImage> CSImages;
        private string _errorText;

        public string ErrorText { set => _errorText = value; }
    }

    }
