using Android.Content;

using fenlaNex.Mobile;

namespace labGate_mobile.Android
{
    /// <summary>
    /// Translates the English gender names of DisplayUtils with the app's strings; the gender
    /// symbols and anything else are shown as they are.
    /// </summary>
    public class GenderTranslate : ITranslate<string>
    {
        private Context Context;

        public GenderTranslate(Context context)
        {
            Context = context;
        }

        public string Translate(string toTranslate)
        {
            switch (toTranslate)
            {
                case "Male":
                    return Context.Resources.GetString(Resource.String.gender_male);
                case "Female":
                    return Context.Resources.GetString(Resource.String.gender_female);
                case "Unknown":
                    return Context.Resources.GetString(Resource.String.gender_unknown);
                default:
                    return toTranslate;
            }
        }
    }
}
