/*
 * Builds short display strings: a reference-range text, gender names and symbols, and patient
 * headers made of gender symbol, name, age and birth date. GetGenderIcon falls back to
 * GetGenderFriendlyName for values without a symbol, and the header builders call GetGenderIcon,
 * so every symbol they show has first passed through the caller's ITranslate<string>.
 */
using System;
using Telvenor.Core.Utilities;
using fenlaNex.Core;
using fenlaNex.Core.Components;
using fenlaNex.Core.Api.V2.Common;

namespace fenlaNex.Mobile
{
    public static class DisplayUtils
    {
        /// <summary>
        /// Returns the trimmed normalText when it holds more than whitespace. Otherwise it returns
        /// the first line of notes, passed through StringUtils.Truncate with a length of 30. If
        /// notes is also empty, alternateText comes back unchanged and may be null.
        /// </summary>
        public static string CalculateRefernceRangeNormalText(double? normalLow, double? normalHigh, string normalText, string alternateText, string notes)
        {

            if (normalText?.Trim() is string normalText_trimmed && !String.IsNullOrEmpty(normalText_trimmed))
            {
                return normalText_trimmed;
            }

            if (!string.IsNullOrEmpty(notes))
            {
                alternateText = notes;
                // Cuts at the first line feed, then at a carriage return left before it. For
                // "Fasting\r\nsample" the text becomes "Fasting\r", then "Fasting", and with no
                // '\r' left the loop ends. A line feed at index 0 fails idx >= 1, so that text is
                // not cut at all.
                int idx = alternateText.IndexOf('\n');
                while (idx >= 1)
                {
                    alternateText = alternateText.Substring(0, idx);
                    idx = alternateText.IndexOf('\r');
                }

                alternateText = Telvenor.Core.Utilities.StringUtils.Truncate(alternateText, 30);
            }
            return (alternateText);
        }
        /// <summary>
        /// Only Male and Female get a name; every other value, Diverse included, yields "Unknown".
        /// </summary>
        public static string GetGenderFriendlyName(this Gender Gender)
        {
            if (Gender == Gender.Male)
                return "Male";
            else if (Gender == Gender.Female)
                return "Female";
            else
                return "Unknown";
        }

        public static string GetGenderFriendlyName(this Gender Gender, ITranslate<string> genderTranslate)
        {
            string name = Gender.GetGenderFriendlyName();
            return (genderTranslate.Translate(name));
        }

        /// <summary>
        /// Male, Female and Diverse get a symbol, and other values fall back to the friendly name
        /// "Unknown". The result is translated in every case, so the symbols themselves serve as
        /// translation keys.
        /// </summary>
        public static string GetGenderIcon(this Gender Gender, ITranslate<string> genderTranslate)
        {
            string genderIcon;
            switch (Gender)
            {
                case Gender.Male:
                    genderIcon = "♂";
                    break;
                case Gender.Female:
                    genderIcon = "♀";
                    break;
                case Gender.Diverse:
                    genderIcon = "⚥";
                    break;
                default:
                    genderIcon = Gender.GetGenderFriendlyName();
                    break;
            }
            genderIcon = (genderTranslate.Translate(genderIcon));
            return genderIcon;
        }

        public static string GetGenderAndAge(DateZero dateOfBirth, Gender gender, ITranslate<string> genderTranslate, int age)
        {
            string genderIcon = GetGenderIcon(gender, genderTranslate);
            // Any negative age hides the number, while 0 is still shown. With icon X and age 34
            // the result is "X, 34"; with age -1 it is just "X".
            if (age > -1)
                return string.Format("{0}, {1}", genderIcon, age);
            else
                return genderIcon;
        }

        public static string GetGenderNameAgeDateOfBirth(Gender gender, ITranslate<string> genderTranslate, DateZero dateOfBirth, string lastname, string firstname, int age)
        {
            string name = "";
            string genderIcon = GetGenderIcon(gender, genderTranslate);
            if (!string.IsNullOrEmpty(genderIcon))
                name = genderIcon + " ";
            name += lastname;
            if (!string.IsNullOrEmpty(firstname))
                name += ", " + firstname;
            // Whenever a birth date exists, the age is written as given, with no check of its
            // value, for example "X Doe, Jane (41), " followed by the short date.
            if (dateOfBirth != null)
                name += string.Format(" ({0}), {1}", age, dateOfBirth.ToShortDateString());
            return name;
        }

        public static string GetGenderAndName(Gender gender, ITranslate<string> genderTranslate, string lastname, string firstname)
        {
            string name = "";
            string genderIcon = GetGenderIcon(gender, genderTranslate);
            if (!string.IsNullOrEmpty(genderIcon))
                name = genderIcon + " ";
            name += lastname;
            if (!string.IsNullOrEmpty(firstname))
                name += ", " + firstname;
            return name;
        }

        public static string GetDateOfBirthAndAge(DateZero dateOfBirth, int? age)
        {
            // Returns null, not an empty string, when there is no birth date.
            if (dateOfBirth != null)
            {
                string retVal = dateOfBirth.ToShortDateString();
                if (age != null)
                    retVal += string.Format(" ({0})", age);
                return retVal;
            }
            return null;
        }
    }
}
