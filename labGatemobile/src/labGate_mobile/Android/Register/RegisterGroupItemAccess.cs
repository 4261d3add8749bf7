/*
 * Supplies the texts that the alphabetic list adapter shows and indexes for an item type; the
 * patient version reads them from patient records.
 */
using fenlaNex.Core.Service.V1.Patient;
using fenlaNex.Mobile;

namespace labGate_mobile.Android.Register
{
    public abstract class RegisterGroupItemAccess<T>
    {
        public abstract bool HasDetailText
        {
            get;
        }
        /// <summary>
        /// Its first character picks the item's letter section, and the adapter's filter searches
        /// this text.
        /// </summary>
        public abstract string GetSectionText(T item);

        public abstract string GetItemText(T item);

        public abstract string GetItemDetailText(T item);

        protected RegisterGroupItemAccess()
        {}
    }
    public class PatientsGroupItemAccess : RegisterGroupItemAccess<GetByIdResponse.PatientInfo>
    {
        private GenderTranslate GenderTranslate;
        public PatientsGroupItemAccess(
            GenderTranslate genderTranslate)
        {
            this.GenderTranslate = genderTranslate;
        }

        /// <summary>
        /// Leaves GenderTranslate null, which GetItemText then passes on to DisplayUtils.
        /// </summary>
        public PatientsGroupItemAccess()
        {
        }
        public override bool HasDetailText
        {
            get
            {
                // True makes the adapter use the two-line row, filled with date of birth and age.
                return true;
            }
        }

        public override string GetSectionText(
            GetByIdResponse.PatientInfo item)
        {
            // A blank instead of an empty string keeps the item in the index, under a section
            // labelled with a space.
            if (string.IsNullOrEmpty(item.Lastname))
            {
                return " ";
            }
            return item.Lastname;
        }

        public override string GetItemText(
            GetByIdResponse.PatientInfo item)
        {
            return DisplayUtils.GetGenderAndName(
                item.Gender,
                GenderTranslate,
                item.Lastname,
                item.Firstname);
        }

        public override string GetItemDetailText(
            GetByIdResponse.PatientInfo item)
        {
            return DisplayUtils.GetDateOfBirthAndAge(
                item.DateOfBirth,
                item.Age);
        }
    }
}
