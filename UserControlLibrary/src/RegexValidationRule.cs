/*
 * Validates WPF binding input by requiring the whole value to match a configured regular
 * expression. When no pattern is set, every value passes.
 */
using System;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using System.Globalization;

namespace UserControlLibrary
{
    public class RegexValidationRule : ValidationRule
    {
        private string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        private string regexText;
        public string RegexText
        {
            get { return regexText; }
            set { regexText = value; }
        }

        private RegexOptions regexOptions = RegexOptions.None;
        public RegexOptions RegexOptions
        {
            get { return regexOptions; }
            set { regexOptions = value; }
        }

        public RegexValidationRule() : base() { }

        public RegexValidationRule(string regexText)
        {
            RegexText = regexText;
            // This constructor sets a default message; the parameterless constructor leaves
            // ErrorMessage null.
            ErrorMessage = "Invadate input";
        }

        public RegexValidationRule(string regexText, string errorMessage)
            : this(regexText)
        {
            ErrorMessage = errorMessage;
            RegexOptions = regexOptions;
        }

        public RegexValidationRule(string regexText, string errorMessage, RegexOptions regexOptions)
            : this(regexText, errorMessage)
        {
            RegexOptions = regexOptions;
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {

            // Starts as valid, so an empty or null RegexText skips the match and accepts anything.
            ValidationResult vr = ValidationResult.ValidResult;

            if (!string.IsNullOrEmpty(RegexText))
            {
                // Anchoring makes the pattern match the whole input. The pattern is grouped
                // so the anchors apply to every alternative.
                string pattern = "^(?:" + RegexText + ")$";

                // A null or non-string value is tested as the empty string, so it passes only if
                // the pattern accepts empty input.
                string text = value as string ?? string.Empty;

                // With RegexText "\d+", the input "12" passes, while "12x" fails because the
                // anchors demand a match of the entire text.
                if (!Regex.IsMatch(text, pattern, RegexOptions))
                {
                    vr = new ValidationResult(false, ErrorMessage);
                }
            }
            return vr;
        }

    }
}
